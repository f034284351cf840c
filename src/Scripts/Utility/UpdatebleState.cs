/// <summary>
/// Four states marking stages of adding, updating and removing an entry.
/// </summary>
public enum UpdatebleState {
    NONE, STANDBY_ADD, UPDATE, STANDBY_REMOVE
}
