/*
 * Turns touch input into map commands for the MapController on the same object. Each frame it
 * reads the touches from InputHelp.MockTouches and follows the single finger that began inside the
 * screen bounds. It forwards begin, ongoing and end events for that finger through the handler.
 */
using UnityEngine;

public class MapInputManager : MonoBehaviour
{
    protected int m_FingerId;

    protected Vector2 m_TouchPosition;

    private IMessageHander m_handler;

    void Start()
    {
        // MapController is stored through the IMessageHander interface; if it is missing, the
        // error is logged and SendEvent drops every event.
        m_handler = gameObject.GetComponent<MapController>(); //多态处理，可以自己

        if (null == m_handler)
        {
            Debug.LogError("Map controller not found!");
        }
    }

    private bool PtInRect(Vector2 pt)
    {
        // A point passes when y < Screen.height and x < Screen.width.
        if (pt.y < Screen.height && pt.x < Screen.width)
        {
            return true;
        }

        return false;
    }

    void HandleInput(UITouchInner touch)
    {
        if (touch.phase == TouchPhase.Began)
        {
            if (PtInRect(touch.position))
            {
                // A new Began replaces whichever finger was tracked before.
                m_FingerId = touch.fingerId;
                m_TouchPosition = touch.position;
                SendEvent(TouchCommand.TouchBegin, m_TouchPosition);
            }
        }
        else if (touch.phase == TouchPhase.Moved)
        {
            if (m_FingerId == touch.fingerId)
            {
                m_TouchPosition = touch.position;
                SendEvent(TouchCommand.Touching, m_TouchPosition);
            }
        }
        else if (touch.phase == TouchPhase.Stationary)
        {
            if (m_FingerId == touch.fingerId)
            {
                // A stationary finger resends the last stored position, so the handler keeps
                // receiving Touching.
                SendEvent(TouchCommand.Touching, m_TouchPosition);
            }
        }
        else if (touch.phase == TouchPhase.Ended)
        {
            if (m_FingerId == touch.fingerId)
            {
                // -1 keeps the Moved, Stationary and Ended branches from matching until a new
                // Began; the end event carries (0, 0).
                m_FingerId = -1;
                m_TouchPosition = new Vector2(0, 0);
                SendEvent(TouchCommand.TouchEnd, m_TouchPosition);
            }
        }
    }

    private void SendEvent(TouchCommand cmd, Vector2 touchPos)
    {
        if(null != m_handler)
        {
            m_handler.SendEvent(cmd, touchPos);
        }
    }

    void Update () 
    {
        foreach (UITouchInner touch in InputHelp.MockTouches())
        {  
			HandleInput(touch);
        }
    }
}
