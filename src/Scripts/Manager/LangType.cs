/// <summary>
/// NONE must stay first; the language button cycles from NONE + 1 and wraps back there.
/// </summary>
public enum LangType {
    NONE, English, French, Italian, German, Spanish, Russian, ChineseSimplified, ChineseTraditional, Japanese, Korean
}
