/// <summary>
/// The tools on the wheel; nothing is 0, so an unset tool is nothing.
/// </summary>
public enum toolr
{
    nothing,
    pickaxe,
    hoe,
    flintSteel,
    sword,
    shovel,
    axe,
    bow,
    place
}
