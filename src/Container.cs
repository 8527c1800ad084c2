/// <summary>
/// Holds one static integer, resetlevel, shared program-wide and starting at 0.
/// </summary>
public static class Container
{
	public static int resetlevel;
}
