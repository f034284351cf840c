/// <summary>
/// This declares no members, so fields of this type hold 0 by default.
/// </summary>
public enum SpGiftType {
}
