/*
 * Plain data holder pairing a RectTransform with a default position and a hide position.
 */
using UnityEngine;

public class UISlideObject
{
    public RectTransform rectTrans;
    public Vector3 defPos;
    public Vector3 hidePos;
}
