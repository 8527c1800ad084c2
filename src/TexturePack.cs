/// <summary>
/// Tool art sets; each name is a folder under Resources.
/// </summary>
public enum TexturePack
{
    Initial,
    Ozo
}
