/// <summary>
/// Same names as GoogleGender with reversed values: Female 0, Male 1, Unknown 2.
/// </summary>
public enum GoogleGenger
{
    Unknown = 2,
    Male	= 1,
    Female	= 0
}
