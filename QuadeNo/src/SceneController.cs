/*
 * Sets up the NGUI scene root: it fixes the UI height from the screen aspect, lays out each UI
 * camera and its child anchors in depth, and then adds error, block and animation anchors behind
 * the last camera. Awake builds the per-camera anchor lists, Start measures each camera's screen
 * rect, and subclasses finish setup through OnAwake and OnStart and place objects through ShowGO
 * and DestroyGO. A single error popup and a single full-screen blocker are created on first use,
 * then reused by toggling them active. Popup animations are tweens whose finish callbacks, like
 * the error timer, name methods on this object by string.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Holds one UI camera and its anchors; nowMaxDepth is the largest anchorDepthStart added so far,
/// which the next anchor builds on.
/// </summary>
public class CameraAnchorInfo
{
    public UICamera camera;
    /// <summary>
    /// 当前最大的深度值
    /// </summary>
    public int nowMaxDepth = 0;

    public List<AnchorDepth> allAnchors = new List<AnchorDepth>();


    public void AddAnchor(AnchorDepth anchor)
    {
        allAnchors.Add(anchor);
        if (nowMaxDepth < anchor.anchorDepthStart)
            nowMaxDepth = anchor.anchorDepthStart;

        // The anchor's local z is its negated depth, e.g. depth 300 gives z = -300.
        anchor.transform.localPosition = new Vector3(0, 0, 0 - anchor.anchorDepthStart);
    }
}

public abstract class ISceneController : MonoBehaviour
{
	public enum ANIM_TYPE
	{
		ANIM_NO_ANIM,
		ANIM_SCALE_LARGE, //弹出时的动画
		ANIM_SCALE_SMALL, //关闭时的动画
		ANIM_POSITION, //位置变化的 暂时用于健康游戏忠告的回调
	}
	
	/// <summary>
	/// Static instance set in Awake and cleared in OnDestroy only when it still points to this
	/// object.
	/// </summary>
	protected static ISceneController iSceneInstance;

    //最大的摄像机距离
    private const int CAMERA_DISTANCE = 8192;
    private const float FIXED_WIDTH = 960;
    private const float FIXED_HEIGHT = 640;
    private const float FIXED_WIDTH_HEIGHT_RATIO = 1.5f;

    //摄像机列表
    List<CameraAnchorInfo> allCameras = new List<CameraAnchorInfo>();
    //摄像机对应的屏幕区域
    List<Rect> screenSizeOfCameras = new List<Rect>();


    public static ISceneController Instance
	{
		get{ return iSceneInstance;}
	}

    /// <summary>
    /// 从上到下 摄像机深度 越大 离摄像机越远
    /// </summary>
    public int ANCHOR_DEPTH_DIFF = 100;

    protected UIRoot mRoot;

	
	void Awake()
	{
		iSceneInstance = this;

        if (SoundManager.Instance() == null)
        {
            GameObject soundGO = new GameObject("SoundManager");
            soundGO.AddComponent<SoundManager>();
        }

        #region 调整界面大小来控制摄像机
        mRoot =  NGUITools.FindInParents<UIRoot>(gameObject);
        // Width the screen would have at a 640-unit height; e.g. 1024x768 gives 853.3, which is
        // below 960, so the root height becomes 768*960/1024 = 720 and the full 960 width fits;
        // 1920x1080 gives 1137.8, so the height stays 640.
        var orthoSize = (FIXED_HEIGHT * Screen.width) / Screen.height;

        if ( orthoSize < FIXED_WIDTH)
        {
            mRoot.minimumHeight = (int)((Screen.height * FIXED_WIDTH) / Screen.width);
            mRoot.maximumHeight = mRoot.minimumHeight;
        }
        else
        {
            mRoot.minimumHeight = 640;
            mRoot.maximumHeight = mRoot.minimumHeight;
        }
        #endregion 

        #region 根据摄像机来加载锚点
        // The true argument includes inactive cameras, so each camera gets an index whether or not
        // it is enabled.
        var ucameras = GetComponentsInChildren<UICamera>(true);

        for (int idx = 0; idx < ucameras.Length; ++idx)
        {
            CameraAnchorInfo info = new CameraAnchorInfo();
            var cam = ucameras[idx];
            info.camera = cam;

            List<AnchorDepth> allChildren = new List<AnchorDepth>();
            for (int childCtr = 0; childCtr < cam.transform.childCount; childCtr++)
            {
                // Every direct child of a camera becomes an anchor.
                AnchorDepth childAnchor = cam.transform.GetChild(childCtr).gameObject.AddComponent<AnchorDepth>();

                allChildren.Add(childAnchor);

            }

            // Sorting by name fixes depth order: e.g. children sorted as A, B, C get depths 0, 100
            // and 200.
            allChildren.Sort(SortByName);

            for ( int i = 0 ; i < allChildren.Count; i ++ )
            {
                allChildren[i].anchorDepthStart = i * ANCHOR_DEPTH_DIFF;         
                info.AddAnchor(allChildren[i]);

            }

            Camera realCamera = info.camera.GetComponent<Camera>();

            // Cameras are spaced 8192 units apart on x so their UI trees do not overlap, and each
            // camera's render depth is its index.
            realCamera.transform.localPosition = new Vector3(CAMERA_DISTANCE * idx , 0, -idx *100);
            realCamera.depth = idx;


            allCameras.Add(info);

        }
        #endregion

        //最深的UI是 是错误tips 和阻挡场景丢失
        CameraAnchorInfo info1 = allCameras[allCameras.Count - 1];

        AnchorDepth anchor = null;

        GameObject go1 = new GameObject("ErrorGO");
        UIHelper.AddGO2ExistPanel(info1.camera.gameObject, go1);
        anchor = go1.AddComponent<AnchorDepth>();
        anchor.anchorDepthStart = info1.nowMaxDepth + ANCHOR_DEPTH_DIFF;
        info1.AddAnchor(anchor);
        this.errorAnchor = anchor;

        GameObject go = new GameObject("BlockGO");
        UIHelper.AddGO2ExistPanel(info1.camera.gameObject, go);
        anchor = go.AddComponent<AnchorDepth>();
        anchor.anchorDepthStart = info1.nowMaxDepth + ANCHOR_DEPTH_DIFF;
        info1.AddAnchor(anchor);
        this.blockAnchor = anchor;
		
		GameObject go2 = new GameObject("animatGO");
        UIHelper.AddGO2ExistPanel(info1.camera.gameObject, go2);
        anchor = go2.AddComponent<AnchorDepth>();
        anchor.anchorDepthStart = info1.nowMaxDepth + ANCHOR_DEPTH_DIFF;
        info1.AddAnchor(anchor);
		
		// The screen animation prefab is parented under the animation anchor, which is the last
		// anchor assigned here.
		GameObject screenFaceLight = GameObject.Instantiate(Resources.Load(Consts.ScreenAnimations)) as GameObject;
        UIHelper.AddGO2ExistPanel(anchor.gameObject, screenFaceLight);
        
        OnAwake();
	}

    public static int SortByName(AnchorDepth a, AnchorDepth b)
    {
        // Ordinal-insensitive ordering from string.Compare, which uses the current culture.
        return string.Compare(a.gameObject.name, b.gameObject.name); 
    }

    public abstract void OnAwake();

    #region 阻挡层代码
    AnchorDepth blockAnchor;
    AnchorDepth errorAnchor;

    #region 全屏透明阻挡
    GameObject blockGO;
    private UILabel blockLabel;

    #endregion
    #endregion



	// Use this for initialization
	void Start () 
	{
        #region 计算所有摄像机的矩形
        for (int i = 0; i < allCameras.Count; ++i)
        {
            Rect screenRect = new Rect();

            // Screen size in UI units scaled by orthographic size; e.g. 1024x768, active height
            // 720 and size 1 give 960x720; Screen.width*activeHeight/Screen.height is integer
            // math, so the quotient is truncated before the float multiply.
            Camera cam = allCameras[i].camera.camera;

            screenRect.height = mRoot.activeHeight * cam.orthographicSize;
            screenRect.width = Screen.width * mRoot.activeHeight / Screen.height * cam.orthographicSize;

            screenSizeOfCameras.Add(screenRect);
        }
        #endregion

        OnStart();
	}

    protected abstract void OnStart();

	void OnDestroy()
	{
		OnDestroyCallBack();
		if (iSceneInstance == this)
			iSceneInstance = null;
	}

    protected virtual void OnDestroyCallBack()
    {

    }

    #region 获得屏幕的分辨率大小
    /// <summary>
    /// 通过当前相机 获得对应的画面大小
    /// </summary>
    /// <param name="cameraIndex"></param>
    /// <returns></returns>
    public Rect GetScreenSizeOfCamera(int cameraIndex)
    {
        // An index at or beyond the measured count returns a 1x1 rect at (1,1) instead of
        // throwing.
        if (cameraIndex >= screenSizeOfCameras.Count)
            return new Rect(1, 1, 1, 1);

        return screenSizeOfCameras[cameraIndex];
    }
    #endregion

   

    public float GetCameraSize(int idx)
    {
        var com = allCameras[idx].camera;

        var comr = com.GetComponent<Camera>();

        return comr.orthographicSize;
    }

    public List<CameraAnchorInfo> AllCameras
    {
        get 
        {
            return allCameras;
        }

    }

    public void AddColliderToGO( GameObject go)
    {
        Rect rect = new Rect();
        rect.xMin = -Screen.width;
        rect.yMin = -Screen.height;
        // The rect spans minus to plus the screen size, so the collider is twice the screen in
        // each direction, e.g. 2048x1536 on a 1024x768 screen, which covers the whole view at any
        // anchor offset.
        rect.xMax = -rect.xMin;
        rect.yMax = -rect.yMin;

        go.AddComponent<BoxCollider>();
        BoxCollider col = go.GetComponent<BoxCollider>();
        col.size = new Vector3(rect.width, rect.height, 1);
        col.center = new Vector3(0, 0, 1);

        go.AddComponent<UIWidget>();
    }

    #region block method

    /// <summary>
    /// show screen so browly and no anim
    /// </summary>
    public void ShowBlockWithoutAnim()
    {
        // The blocker is created once and reused; later calls only reactivate it, and each call
        // hides its "content" child so only the bare blocker shows.
        if (null == blockGO)
        {
            blockGO = GameObject.Instantiate(Resources.Load(Consts.PublicPrefabPath +Consts.PB_01Blocker)) as GameObject;

            if (null == blockAnchor)
            {
                Debug.LogError("Block anchor is null!!");
                return;
            }

            UIHelper.AddGO2ExistPanel(this.blockAnchor.gameObject, blockGO);
            AddColliderToGO(blockGO);

        }
        else if (!blockGO.activeSelf)
        {
            blockGO.SetActive(true);
        }

        SpriteLink sl = blockGO.GetComponent<SpriteLink>();
        Transform content = sl.GetTransform("content");
        content.gameObject.SetActive(false);

    }

    /// <summary>
    /// show screen so browly anim text
    /// </summary>
    /// <param name="text"></param>
    public void ShowBlockContent(string text)
    {
        // Does nothing until ShowBlockWithoutAnim has created the blocker.
        if (null == blockGO) 
        {
            return;
        }

        SpriteLink sl = blockGO.GetComponent<SpriteLink>();
        Transform content = sl.GetTransform("content");
        content.gameObject.SetActive(true);

        UILabel label = sl.GetSpriteText("text");
        if (label != null)
        {
            LanguageManager.Instance.SetSpriteText(label, text);
        }

    }

    /// <summary>
    /// hide the screen so browly anim text
    /// </summary>
    public void HideBlock()
    {
        if (null != blockGO && blockGO.activeSelf)
        {
            blockGO.SetActive(false);
        }
    }

    /// <summary>
    /// show game object on block anchor
    /// </summary>
    /// <param name="go"></param>
    public void ShowGOOnBlockAnchor(GameObject go)
    {
        if (go == null)
            return;

        // The object gets the same full-screen collider as the blocker, so it swallows clicks
        // behind it.
        UIHelper.AddGO2ExistPanel(blockAnchor.gameObject, go);
        AddColliderToGO(go);
    }
    #endregion

   
	public void RemoveTweens(GameObject go)
	{
		UITweener[] oldTweens = go.GetComponents<UITweener>();
		for (int i=0; i<oldTweens.Length; i++)
		{
			Destroy(oldTweens[i]);
		}
	}
	
	public float moveStep
	{
		get{ return 2 * Screen.height; }
	}

	public void AttachAnim(ANIM_TYPE anim, GameObject go, string callBackWhenFinish, object data, object animParam )
	{

        // Old tweens are removed first so a new animation does not run against a leftover one on
        // the same object.
        RemoveTweens(go); 
		
		switch (anim)
		{
		case ANIM_TYPE.ANIM_NO_ANIM:
			go.transform.localScale = Vector3.one;
			// The callback is invoked by name on this controller after 0.1 seconds, not on the
			// animated object.
			Invoke(callBackWhenFinish, 0.1f);
            break;
		case ANIM_TYPE.ANIM_SCALE_LARGE:
			TweenScale twen = go.AddComponent<TweenScale>();
			twen.from = new Vector3(0.5f, 0.5f, 1);
			twen.to = new Vector3(1, 1, 1);
			twen.duration = 0.2f;
			twen.method = UITweener.Method.BounceIn;
			twen.eventReceiver = this.gameObject;
			// The tween reports completion to this controller's GameObject, calling the method
			// named by callBackWhenFinish with data.
			twen.callWhenFinished = callBackWhenFinish;
			twen.data = data;

			var clip = GameObject.Instantiate(Resources.Load( Consts.AudioPath + Consts.Audio_Ani + Consts.AU_OpenModal )) as AudioClip;
			SoundManager.Instance().PlayEffect( clip );

			break;
		case ANIM_TYPE.ANIM_SCALE_SMALL:
			// Closing fades alpha from 1 to 0 over 0.05 seconds and leaves scale unchanged.
			TweenAlpha tweenAlpha = go.AddComponent<TweenAlpha>();
			tweenAlpha.from = 1;
			tweenAlpha.to = 0;
			tweenAlpha.duration = 0.05f; 
			tweenAlpha.eventReceiver = this.gameObject;
			tweenAlpha.callWhenFinished = callBackWhenFinish;
			tweenAlpha.data = data;
                  
			break;
		case ANIM_TYPE.ANIM_POSITION:
			// animParam must be a boxed float here; any other boxed type throws
			// InvalidCastException on unboxing.
			float tempY = (float)animParam;
			go.transform.localPosition = new Vector3(go.transform.localPosition.x, tempY, go.transform.localPosition.z);
			Invoke(callBackWhenFinish, 0.1f);
			break;
		default:
			break;
		}


	}

    #region Error Tips

    public UnityEngine.Vector3 InverseErrorAnchorPoint(UnityEngine.Vector3 worldPos)
    {
        if (errorAnchor != null)
        {
            // Converts a world position into the error anchor's local space; a missing anchor
            // gives the zero vector.
            return errorAnchor.transform.InverseTransformPoint(worldPos);
        }

        return UnityEngine.Vector3.zero;
        
    }

    public UnityEngine.Vector3 TransformPoint(UnityEngine.Vector3 localPos)
    {
         if (errorAnchor != null)
         {
            return errorAnchor.transform.TransformPoint(localPos);
         }

         return UnityEngine.Vector3.zero;
    }


    /// <summary>
    /// Returns false only when the code has no config entry; a found entry returns true, though
    /// only errorType 1 shows a popup.
    /// </summary>
    public bool ShowError(uint errorCode)
    {
        ErrorConfig config = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Error) as ErrorConfig;
        ErrorBase info = config.GetErrorById(errorCode);

        if ( info == null )
        {
            return false;
        }

        if (info.errorType == 1)
        {
            ShowErrorGO( LanguageManager.Instance.GetTextById(info.stringId));
        }
        return true;
    }

    public GameObject AddGO2ErrorGO(string prafebPath)
    {       
        GameObject go = UIHelper.AddChild(errorAnchor.gameObject,ResourceLoader.GetPrefab(prafebPath));
        return go;
    }

    public void ShowErrorGO(string text, string audioPath = "")
    {
        // The popup is built once, its label cached and a click handler attached; later calls
        // reuse it.
        if (null == errorGO)
        {
            errorGO = GameObject.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_ErrorGO)) as GameObject;
            
            if (null == errorAnchor)
            {
                Debug.LogError("Error anchor is null!!");
                return;
            }

            SpriteLink sl = errorGO.GetComponent<SpriteLink>();

            this.errorLabel = sl.GetSpriteText("errortext");
            LanguageManager.Instance.SetSpriteText(errorLabel, string.Empty);

            UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(this.errorGO);
            msg.target = this.gameObject;
            msg.functionName = "OnClickErrorGO";

            UIHelper.AddGO2ExistPanel(this.errorAnchor.gameObject, errorGO);

            // Sound plays only when the popup is created or reactivated, through PlayEffect on
            // creation and PlaySound on reactivation; a popup that is already visible plays none.
            if (!string.IsNullOrEmpty(audioPath))
            {
                SoundManager.Instance().PlayEffect(audioPath);
            }

        }
        else if (!errorGO.activeSelf)
        {
            errorGO.SetActive(true);
            if (!string.IsNullOrEmpty(audioPath))
            {
                SoundManager.Instance().PlaySound(audioPath);
            }
        }

        if (null != errorLabel)
        {
            // Cancelling first restarts the hide timer, so the popup stays 1.5 seconds (the value
            // of FIXED_WIDTH_HEIGHT_RATIO) after the latest message.
            CancelInvoke("HideErrorGO");
            LanguageManager.Instance.SetSpriteText(errorLabel, text);
            Invoke("HideErrorGO", FIXED_WIDTH_HEIGHT_RATIO);
        }
        else
        {
            Debug.LogError("Error label not found!!");
        }
    }

    void OnClickErrorGO()
    {
        // Clicking hides the popup before the timer; the pending HideErrorGO then finds it
        // inactive and does nothing.
        if (errorGO != null && errorGO.activeSelf)
        {
            errorGO.SetActive(false);
        }
    }


    void HideErrorGO()
    {
        if (errorGO != null && errorGO.activeSelf)
        {
            errorGO.SetActive(false);
        }

    }

    GameObject errorGO;
    private UILabel errorLabel;
    #endregion

    #region 场景并入或并出相关API
    /// <summary>
    /// The int camera and anchor layers index the cameras and anchors built in Awake.
    /// </summary>
    public abstract void ShowGO(int cameraLayer, int anchorLayer, GameObject go);
    public abstract void DestroyGO(int cameraLayer, int anchorLayer);
    #endregion




}
