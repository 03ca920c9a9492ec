using UnityEngine;

/// <summary>
/// One touch of a frame, made alike for a finger and for the mouse.
/// </summary>
public class UITouchInner
{
    public int fingerId;
    public Vector2 position;
    public TouchPhase phase;
}
