/// <summary>
/// Heads in HeadSpriteData's tooltip order after nothing at 0; the names are also PlayerPrefs keys.
/// </summary>
public enum headr
{
    nothing,
    endeman,
    wolf,
    chicken,
    blaze,
    cow,
    creper,
    ghast,
    pigman,
    zombie,
    guardian,
    spider,
    sheep,
    skeleton,
    testifican,
    pig,
    giant,
    steve
}
