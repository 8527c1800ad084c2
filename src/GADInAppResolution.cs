/// <summary>
/// Four resolution outcomes, with success as 0 and cancelled as 3.
/// </summary>
public enum GADInAppResolution
{
    RESOLUTION_SUCCESS,
    RESOLUTION_FAILURE,
    RESOLUTION_INVALID_PRODUCT,
    RESOLUTION_CANCELLED,
}
