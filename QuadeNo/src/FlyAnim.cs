using UnityEngine;

/// <summary>
/// Fly animation. it will broadcast event when event's done.
/// </summary>
public class FlyAnim : MonoBehaviour {

    /// <summary>
    /// The is left. true is left.
    /// true will fly to left.
    /// false will fly to right.
    /// </summary>
    public bool isLeft = true;

    /// <summary>
    /// The event receiver. when animation is done, use this gameobject to broadcast event.
    /// </summary>
	public GameObject eventReceiver;
    /// <summary>
    /// The function name. event's name.
    /// </summary>
	public string functionName = string.Empty;

    /// <summary>
    /// The gravitational acceleration. gravity-force of the Earth.
    /// </summary>
	public float gravitationalAcceleration = 3500f;
    /// <summary>
    /// The speed of the y axis. the speed of going up.
    /// </summary>
	public float ySpeed = 1100f;
    private Vector3 primiPos = Vector3.zero;
    private float primiYSpeed;
	private bool mMoved;

    /// <summary>
    /// The speed of the x axis.the speed of walking left or right.
    /// </summary>
    public float xSpeed = 800f;

    /// <summary>
    /// Resets now used this script immediately, it will reset the state.
    /// </summary>
	public bool resetNow;
    void Reset()
    {
        // Puts the object back at the height recorded in Start and restarts the flight. ySpeed is
        // restored to the value recorded in Start, so every flight starts with the same speed.
        transform.localPosition = primiPos;
        ySpeed = primiYSpeed;
        mMoved = true;
    }
    void Start()
    {
        // The start height is captured once. The flight ends as soon as the object drops below it.
        primiPos = transform.localPosition;
        primiYSpeed = ySpeed;

        AudioClip clip = ResourceLoader.LoadResourceByName(Consts.AudioPath + Consts.Audio_Ani + "Sou", typeof(AudioClip)) as AudioClip;
        SoundManager.Instance().PlayEffect(clip);

        mMoved = true;
    }
    void Update()
    {
        if (mMoved)
		{
            // RealTime.deltaTime keeps the flight moving while Time.timeScale is 0 or scaled.
            float delta = RealTime.deltaTime;
			float tempX=0f;
            if (isLeft)
            {
                tempX = -xSpeed * delta;
            }
            else
            {
                tempX = xSpeed * delta;
            }

			// Gravity is applied before the step. With 1100 up and 3500 down, the object rises for
			// about 0.31 s and returns near 0.63 s.
			ySpeed -= gravitationalAcceleration * delta;
			float tempY = ySpeed * delta;

			// The move happens only while at or above the start height, so the object ends the
			// flight slightly below primiPos.
			if (transform.localPosition.y >= primiPos.y)
			{
                transform.localPosition += new Vector3(tempX, tempY, 0);
			}
			else
			{
                if (eventReceiver != null && !string.IsNullOrEmpty(functionName))
				{
					// The message is sent once per flight because mMoved is cleared right after.
					// SendMessage still calls its handler even if the receiver is inactive.
					eventReceiver.SendMessage(functionName,gameObject,SendMessageOptions.DontRequireReceiver);
				}
				
				mMoved = false;
			}
		}
		if(resetNow)
		{
			Reset();
			resetNow = false;
		}
	}
}
