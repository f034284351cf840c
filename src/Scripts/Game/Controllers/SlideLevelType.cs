/// <summary>
/// Steering levels; the menu names HIGH and LOW, and shows the default name for anything else.
/// </summary>
public enum SlideLevelType {
    DEFAULT, HIGH, LOW
}
