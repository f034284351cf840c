/// <summary>
/// Building kinds; BreakObject passes whether it is WOOD to the particle material choice.
/// </summary>
public enum BuilType {
    NOMAL, WOOD
}
