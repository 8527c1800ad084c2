/// <summary>
/// The way the tool wheel turns.
/// </summary>
public enum direction
{
    left,
    right
}
