/// <summary>
/// Blocks in BlockSpriteData's tooltip order after nothing at 0; the names are also PlayerPrefs keys.
/// </summary>
public enum blockr
{
    nothing,
    stone_cobblestone,
    stone_coal,
    stone_diamond,
    stone_emereald,
    stone_gold,
    stone_ice,
    stone_iron,
    stone_lapis,
    stone_obsidian,
    stone_redstone,
    wood_acacia,
    wood_britch,
    wood_dark_oak,
    wood_jungle,
    wood_oak,
    wood_spruce,
    grass_clay,
    grass_dirt,
    grass_gravel,
    grass_sand,
    grass_snow,
    hoe_grass,
    flintsteel
}
