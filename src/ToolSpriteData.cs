/*
 * Holds tool and bow sprites in lists that ModifierManager fills by name from Resources, and maps
 * each toolr value to its slot in the tool list.
 */
using UnityEngine;
using System.Collections.Generic;


    [System.Serializable]
    public class ToolSpriteData
    {

        /// <summary>
        /// The order must match CreateTexturePack's. flintSteel reads slot 5 and place reads slot
        /// 7, so eight entries are needed.
        /// </summary>
        [Tooltip("pickaxe,hoe,sword,shovel,axe,flintsteel,bow,place")]
        public List<Sprite> ToolSprites;
        public List<Sprite> BowSprites;
       public Sprite GetToolSprite(toolr tool)
            {

            switch (tool)
            {

                case toolr.nothing:
                    return null;
                case toolr.pickaxe:
                    return ToolSprites[0];

                case toolr.hoe:
                    return ToolSprites[1];

                case toolr.flintSteel:
                    return ToolSprites[5];

                case toolr.sword:
                    return ToolSprites[2];

                case toolr.shovel:
                    return ToolSprites[3];

                case toolr.axe:
                    return ToolSprites[4];

                case toolr.bow:
                    return ToolSprites[6];

                case toolr.place:
                    return ToolSprites[7];

                // Unlisted tools log an error and return null instead of throwing.
                default:
                    Debug.LogError("Nemam sprite pre " + tool);
                    return null;

            }
        }
    }
