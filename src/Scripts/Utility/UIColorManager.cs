/*
 * Inspector-assigned UI colours; HARD and ZEN return the RED and PINK_VIVIT colours.
 */
using UnityEngine;

public class UIColorManager : MonoBehaviour {

    public Color BLACK;
    public Color WHITE;
    public Color PINK;
    public Color PINK_VIVIT;
    public Color MAZENTA;
    public Color BLUE;
    public Color SKY;
    public Color ORANGE;
    public Color RED;
    public Color PERPLE;

    public Color HARD { get { return RED; } }
    public Color ZEN { get { return PINK_VIVIT; } }
}
