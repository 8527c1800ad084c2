/// <summary>
/// Four states: Idle is 0, then Low, Medium and Hard are 1 to 3.
/// </summary>
public enum BowState
{
	Idle,
	Low,
	Medium,
	Hard
}
