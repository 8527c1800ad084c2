/*
 * Maps each blockr value to a sprite in an inspector-filled array, using fixed positions that
 * follow the tooltip's order. ModifierManager and the block buttons call it to get a block's
 * picture.
 */
using UnityEngine;

[System.Serializable]
public class BlockSpriteData
{
    /// <summary>
    /// The array must follow this order, because each case below reads a fixed slot. For example,
    /// stone_gold reads slot 4, and flintsteel reads slot 22, so the array needs at least 23
    /// entries.
    /// </summary>
    [Tooltip("stone_cobblestone,stone_coal,stone_diamond,stone_emereald,stone_gold,stone_ice,stone_iron,stone_lapis,stone_obsidian,stone_redstone,wood_acacia,wood_britch,wood_dark_oak,wood_jungle,wood_oak,wood_spruce,grass_clay,grass_dirt,grass_gravel,grass_sand,grass_snow,hoe_grass,flintsteel")]
    public Sprite[] BlockSprites;

    public Sprite GetBlockSprite(blockr block)
    {
        switch (block)
        {
            // blockr.nothing returns null without logging, unlike the default case below, so a
            // cleared block selection passes through quietly.
            case blockr.nothing:
                return null;
            case blockr.stone_cobblestone:
                return BlockSprites[0];
            case blockr.stone_coal:
                return BlockSprites[1];
            case blockr.stone_diamond:
                return BlockSprites[2];
            case blockr.stone_emereald:
                return BlockSprites[3];
            case blockr.stone_gold:
                return BlockSprites[4];
            case blockr.stone_ice:
                return BlockSprites[5];
            case blockr.stone_iron:
                return BlockSprites[6];
            case blockr.stone_lapis:
                return BlockSprites[7];
            case blockr.stone_obsidian:
                return BlockSprites[8];
            case blockr.stone_redstone:
                return BlockSprites[9];

            case blockr.wood_acacia:
                return BlockSprites[10];
            case blockr.wood_britch:
                return BlockSprites[11];
            case blockr.wood_dark_oak:
                return BlockSprites[12];
            case blockr.wood_jungle:
                return BlockSprites[13];
            case blockr.wood_oak:
                return BlockSprites[14];
            case blockr.wood_spruce:
                return BlockSprites[15];

            case blockr.grass_clay:
                return BlockSprites[16];
            case blockr.grass_dirt:
                return BlockSprites[17];
            case blockr.grass_gravel:
                return BlockSprites[18];
            case blockr.grass_sand:
                return BlockSprites[19];
            case blockr.grass_snow:
                return BlockSprites[20];

            case blockr.hoe_grass:
                return BlockSprites[21];

            case blockr.flintsteel:
                return BlockSprites[22];

            // Any blockr value not listed logs an error and returns null instead of throwing, so
            // callers must accept a null sprite.
            default:
                Debug.LogError("Could Get" + block + "Sprite from Modifier Manager");
                return null;

        }
    }

}
