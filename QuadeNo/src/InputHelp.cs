/*
 * Copies Unity's touches into UITouchInner values, one per touch, each with its finger id,
 * position and phase. With no touches it builds at most one from the mouse. A press is checked
 * before a release and a release before a hold. No button activity gives an empty array, never
 * null.
 */
using UnityEngine;

/// <summary>
/// The touches of this frame: those of the touch screen, or, with none, the left mouse button as
/// finger 0.
/// </summary>
public static class InputHelp
{
    public static UITouchInner[] MockTouches()
    {
        if (Input.touchCount > 0)
        {
            Touch[] touches = Input.touches;
            UITouchInner[] result = new UITouchInner[touches.Length];
            for (int i = 0; i < touches.Length; i++)
            {
                result[i] = new UITouchInner();
                result[i].fingerId = touches[i].fingerId;
                result[i].position = touches[i].position;
                result[i].phase = touches[i].phase;
            }
            return result;
        }

        UITouchInner mouse = new UITouchInner();
        mouse.fingerId = 0;
        mouse.position = Input.mousePosition;
        if (Input.GetMouseButtonDown(0))
        {
            mouse.phase = TouchPhase.Began;
        }
        else if (Input.GetMouseButtonUp(0))
        {
            mouse.phase = TouchPhase.Ended;
        }
        else if (Input.GetMouseButton(0))
        {
            // A held button counts as Moved even when the mouse stays still.
            mouse.phase = TouchPhase.Moved;
        }
        else
        {
            return new UITouchInner[0];
        }
        return new UITouchInner[] { mouse };
    }
}
