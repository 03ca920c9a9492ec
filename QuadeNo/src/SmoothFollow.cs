using UnityEngine;
/// <summary>
/// (exceed to the player smoothly),For character camera
/// </summary>
[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollow : MonoBehaviour
{
    /// <summary>
    /// Last SmoothFollow to run Awake; only one is expected.
    /// </summary>
    private static SmoothFollow instance;

    public Transform target;//target player
    public bool reset;//reset camera
    //All vector3 is set by-self in complier.
    public Vector3 CameraInitPos = new Vector3(0.0f, 4.0f, 16.0f);//camera init posion
    public Vector3 PlayerCameraPos = new Vector3(0.0f,4.0f,12.0f);//player camera posion
    public Vector3 MoveCameraRotation = new Vector3(6.0f,180.0f,0.0f);//moving angle
    public Vector3 StandCameraPos = new Vector3(0.0f,4.0f,12.0f);//static state of camera position
    public Vector3 StandCameraRotation = new Vector3(6.0f, 180.0f, 0.0f);//static state of camera angle
    public  bool useStandCamera = false;//state of camera
    private Vector3 wantedPos;//track the target position
    private Vector3 wantedRot;//target rotation;

    /// <summary>
    /// When did distance to surpass dis, dis on the player gap
    /// </summary>
    #region dis-param
    private float xDamping = 100f;//smoothing speed of track(x axis)
    private float yDamping = 100f;//smoothing speed of track(y axis)
    private float zDamping = 5f;//smoothing speed of track(z axis)
    private float minDistance = 0.1f;//the min distance between position misplaced
    #endregion
    /// <summary>
    /// rotation is completed camera to turn to the target code,
    /// </summary>
    #region rot-param
    private float xRotDamping = 10f;//smoothing speed of rotation(x axis)
    private float yRotDamping = 10f;//smoothing speed of rotation(y axis)
    private float zRotDamping = 5f;//smoothing speed of rotation(z axis)

    private bool bLookat = true;
    #endregion
    public static SmoothFollow Instance
    {
        get { return instance; }
    }

    void Awake()
    {
        instance = this;
        // Starts with the moving-camera offset and rotation.
        SetCameraPos(false);
    }

    /// <summary>
    /// init camera posion
    /// </summary>
    public void SetToInitPos()
    {
        // Snaps immediately to target plus CameraInitPos with no smoothing; target must be set.
        float posX = target.position.x + CameraInitPos.x;
        float posY = target.position.y + CameraInitPos.y;
        float posZ = target.position.z + CameraInitPos.z;

        transform.position = new Vector3(posX, posY, posZ);
    }

    /// <summary>
    /// set camre pos/Rotation
    /// </summary>
    public void SetCameraPos(bool standCamera = false)
    {
        // Stand and move setups can differ only by editor values, since both defaults are equal.
        useStandCamera = standCamera;
        if (useStandCamera)
        {
            wantedPos = StandCameraPos;
            wantedRot = StandCameraRotation;
        }
        else
        {
            wantedPos = PlayerCameraPos;
            wantedRot = MoveCameraRotation;
        }
    }

    /// <summary>
    /// camera mobile or rotation
    /// </summary>
    void LateUpdate()
    {
        if (!target)
            return;

        // Setting reset in the inspector reapplies the current mode's offset and rotation once.
        if (reset)
        {
            SetCameraPos(useStandCamera);
            reset = false;
        }

        // Position is followed before rotation is eased, each frame after all Update calls.
        PosChange();
        RotChange();
    }
    private void PosChange()
    {
        float x = target.position.x + wantedPos.x;
        float y = target.position.y + wantedPos.y;
        float z = target.position.z + wantedPos.z;

        float oldX = transform.position.x;
        float oldY = transform.position.y;
        float oldZ = transform.position.z;      
        

        if (Equals(x, oldX) && Equals(y, oldY) && Equals(z,oldZ))
        {
            return;
        }

        // Within 0.1 on all axes the camera snaps to the goal, ending the endless approach of
        // Lerp.
        if (Mathf.Abs(x - oldX) < minDistance 
            && Mathf.Abs(y - oldY) < minDistance 
            && Mathf.Abs(z - oldZ) < minDistance)
        {
            oldX = x;
            oldY = y;
            oldZ = z;
        }
        else 
        {
            float time = Time.deltaTime;
            // Lerp factor is damping times frame time, clamped to 1; at 100 and 0.016 s x and y
            // snap at once while z moves 8 percent.
            oldX =Mathf.Lerp(oldX, x, xDamping * time);
            oldY = Mathf.Lerp(oldY, y, yDamping * time);
            oldZ = Mathf.Lerp(oldZ, z, zDamping * time);
        }        

        transform.position = new Vector3(oldX, oldY, oldZ);
    }

    private void RotChange() 
    {
        // Euler angles read back in 0 to 360, so a goal like -10 would be approached the long way
        // round.
        float x = transform.localEulerAngles.x;
        float y = transform.localEulerAngles.y;
        float z = transform.localEulerAngles.z;


        if (Equals(wantedRot.x, x) && Equals(wantedRot.y, y) && Equals(wantedRot.z, z))
        {
            return;
        }

        if (Mathf.Abs(wantedRot.x - x) < minDistance
            && Mathf.Abs(wantedRot.y - y) < minDistance
            && Mathf.Abs(wantedRot.z - z) < minDistance)
        {
            x = wantedRot.x;
            y = wantedRot.y;
            z = wantedRot.z;
        }
        else
        {
            float time = Time.deltaTime;
            // At damping 10 and 0.016 s each step closes 16 percent of the remaining angle.
            x = Mathf.Lerp(x, wantedRot.x, xRotDamping * time);
            y = Mathf.Lerp(y, wantedRot.y, yRotDamping * time);
            z = Mathf.Lerp(z, wantedRot.z, zRotDamping * time);
        }

        transform.localEulerAngles = new Vector3(x, y, z);
    }
}
