/// <summary>
/// Activity result codes: OK is -1, so CANCELED follows as 0 and FIRST_USER as 1.
/// </summary>
public enum AdroidActivityResultCodes
{
    RESULT_OK = -1,
    RESULT_CANCELED,
    RESULT_FIRST_USER
}
