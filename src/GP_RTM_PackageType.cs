/// <summary>
/// Uppercase pair with the same values: RELIABLE 0 and UNRELIABLE 1.
/// </summary>
public enum GP_RTM_PackageType
{
    RELIABLE,
    UNRELIABLE
}
