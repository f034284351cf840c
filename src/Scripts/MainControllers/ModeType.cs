public enum ModeType {
    NORMAL, NOMAL = NORMAL, COMMON = NORMAL, HARD, ZEN
}
