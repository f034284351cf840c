/// <summary>
/// Declaration order fixes the underlying values 0 to 4, so inserting or reordering members shifts
/// every later value.
/// </summary>
public enum ObjectType {
    NORMAL, UNBREAK, COIN, COIN_BIG, ITEM
}
