/*
 * Displays an averaged frame rate in an on-screen GUI label, refreshing the text whenever the
 * timeLeft countdown runs out.
 */
using UnityEngine;

public class FPS : MonoBehaviour
{
    private float accum = 0f;
    private int frames = 0;
    private float timeleft = 0f;
    private string m_strFps;
    protected float timeLeft;
    protected int count;
    public float updateInterval = 1.0f;

    void Awake()
    {
    }

    void Start()
    {
        timeleft = updateInterval;
    }

    void Update()
    {
        timeLeft -= Time.deltaTime;
        // Each frame adds timeScale/deltaTime; over 60 frames of 1/60 s at timeScale 1,
        // accum/frames gives 60.
        accum += Time.timeScale / Time.deltaTime;
        ++frames;
        if (timeLeft <= 0.0f)
        {
            m_strFps = "FPS:"+(accum / frames).ToString();
            frames = 0;
            accum = 0;
            timeLeft = updateInterval;
        }
    }
    void OnGUI()
    {
        GUI.Label(new Rect(10, 300, 200, 30), m_strFps);
    }
}
