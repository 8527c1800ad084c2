/// <summary>
/// Four channel names, Free, Dig, Pop and Ambient, valued 0 through 3.
/// </summary>
public enum Chanel
{
    Free,
    Dig,
    Pop,
    Ambient
}
