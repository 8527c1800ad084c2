/// <summary>
/// Five banner sizes numbered from 1, so no member has value 0.
/// </summary>
public enum GADBannerSize
{
    BANNER = 1,
    SMART_BANNER = 2,
    FULL_BANNER = 3,
    LEADERBOARD	= 4,
    MEDIUM_RECTANGLE = 5,
}
