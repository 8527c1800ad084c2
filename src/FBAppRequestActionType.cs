/// <summary>
/// Request action kinds Send, AskFor and Turn, with Undefined last as 3.
/// </summary>
public enum FBAppRequestActionType
{
    Send,
    AskFor,
    Turn,
    Undefined
}
