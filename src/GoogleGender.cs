/// <summary>
/// Gender values in order: Unknown 0, Male 1, Female 2.
/// </summary>
public enum GoogleGender
{
    Unknown,
    Male,
    Female
}
