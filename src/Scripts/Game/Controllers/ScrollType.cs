/// <summary>
/// Enum of scroll kinds NONE, HEIGHT and WIDTH, with NONE as the default.
/// </summary>
public enum ScrollType {
    NONE, HEIGHT, WIDTH
}
