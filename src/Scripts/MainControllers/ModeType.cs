/// <summary>
/// Declaration order fixes the underlying values NORMAL = 0, HARD = 1 and ZEN = 2, so reordering
/// changes any stored or compared int.
/// </summary>
public enum ModeType {
    NORMAL, HARD, ZEN
}
