/*
 * Maps each headr value to a sprite in an inspector-filled array, using fixed positions that
 * follow the tooltip's order. The head buttons and ModifierManager use it to show a head's
 * picture.
 */
using UnityEngine;

[System.Serializable]
public class HeadSpriteData
{
    /// <summary>
    /// Needs at least 17 entries in the tooltip's order, because steve reads slot 16.
    /// </summary>
    [Tooltip("endeman,wolf,chicken,blaze,cow,creper,ghast,pigman,zombie,guardian,spider,sheep,skeleton,testifican,pig,giant,steve")]
    public Sprite[] HeadSprites;
    
    public Sprite GetHeadSprite(headr head)
    {
        switch (head)
        {
            // headr.nothing returns null, so clearing the head selection gives no sprite instead
            // of an exception.
            case headr.nothing:
                return null;
            case headr.endeman:
                return HeadSprites[0];
            case headr.wolf:
                return HeadSprites[1];
            case headr.chicken:
                return HeadSprites[2];
            case headr.blaze:
                return HeadSprites[3];
            case headr.cow:
                return HeadSprites[4];
            case headr.creper:
                return HeadSprites[5];
            case headr.ghast:
                return HeadSprites[6];
            case headr.pigman:
                return HeadSprites[7];
            case headr.zombie:
                return HeadSprites[8];
            case headr.guardian:
                return HeadSprites[9];
            case headr.spider:
                return HeadSprites[10];
            case headr.sheep:
                return HeadSprites[11];
            case headr.skeleton:
                return HeadSprites[12];
            case headr.testifican:
                return HeadSprites[13];
            case headr.pig:
                return HeadSprites[14];
            case headr.giant:
                return HeadSprites[15];
            case headr.steve:
                return HeadSprites[16];


            // Unlike the block and tool lookups, an unlisted head throws
            // ArgumentOutOfRangeException instead of returning null.
            default:
                throw new System.ArgumentOutOfRangeException("head");
        }
    }

}
