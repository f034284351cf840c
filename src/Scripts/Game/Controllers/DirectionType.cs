/// <summary>
/// Movement directions; PlayerController maps UP and DOWN to z, RIGHT and LEFT to x, and NONE to
/// standing still.
/// </summary>
public enum DirectionType {
    NONE, UP, DOWN, RIGHT, LEFT
}
