/// <summary>
/// Whether the modifier menu is open (up) or closed (down); Null before it is first set.
/// </summary>
public enum ModifierState
{
    Null,
    up,
    down
}
