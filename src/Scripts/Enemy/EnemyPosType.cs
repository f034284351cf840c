/// <summary>
/// Enum of three enemy position kinds, with FREE as the default zero.
/// </summary>
public enum EnemyPosType {
    FREE, WIDTH, HEIGHT
}
