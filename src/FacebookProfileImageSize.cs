/// <summary>
/// Four lowercase image size names, valued 0 to 3 in declared order.
/// </summary>
public enum FacebookProfileImageSize
{
    large,
    normal,
    small,
    square
}
