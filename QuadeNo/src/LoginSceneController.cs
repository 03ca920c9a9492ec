using UnityEngine;
using System.Collections;
using data;
using protocol;

/// <summary>
/// Scene root of the login scene. Runs the login steps in order: each step's helper calls
/// SwitchState when it is done, which starts the next one. The player picks the server and starts
/// on the login screen; the steps after that end with the login request, whose reply LSNetManager
/// handles.
/// </summary>
public class LoginSceneController : ISceneController
{
    public enum CAMERA_LAYER
    {
        LG_CAMERA = 0,
    }
    public enum ANCHOR_LAYER
    {
        UI_ANCHOR = 0,
        POP_ANCHOR,
    }

    /// <summary>
    /// The steps, in the order SwitchState runs them.
    /// </summary>
    public enum LoginState
    {
        State_Init = 0,
        State_CheckUrl,         // ServerUrlChecker
        State_CheckUpdate,      // UpdateChecker
        State_GetServerList,    // ServerManager
        State_ChooseServer,     // the login screen: the player picks a server and starts
        State_CheckServerState, // ServerStateChecker
        State_LoadScript,       // LuaScriptWrapper
        State_LoadConfig,       // ConfigInstance, from the tables shipped with the client
        State_LoadResource,     // WWWResourceLoader
        State_Notice,           // EnterNotice
        State_SignIn,           // the channel's SDK
        State_Connect,          // the game server's socket
        State_Login,            // CGLoginReq sent; LSNetManager handles the reply
    }

    static LoginSceneController instance;
    public static LoginSceneController Instance
    {
        get { return instance; }
    }

    CameraAnchorInfo cameraInfo;
    LoginState nowState = LoginState.State_Init;

    GameObject loginGO;
    SpriteLink loginLink;
    GameObject serversGO;

    /// <summary>
    /// Index in ServerManager's list of the server the login screen shows.
    /// </summary>
    int selectedIndex = 0;

    /// <summary>
    /// The scene's step helpers live on this object; ServerManager, LuaScriptWrapper and
    /// WWWResourceLoader make their own persistent objects.
    /// </summary>
    public override void OnAwake()
    {
        instance = this;
        gameObject.AddComponent<ServerUrlChecker>();
        gameObject.AddComponent<UpdateChecker>();
        gameObject.AddComponent<ServerStateChecker>();
        gameObject.AddComponent<EnterNotice>();
    }

    protected override void OnStart()
    {
        BlockManager.Instance().HideLoading();
        cameraInfo = AllCameras[0];

        SwitchState();
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        if (instance == this)
            instance = null;
    }

    public override void ShowGO(int cameraLayer, int layer, GameObject go)
    {
        UIHelper.AddGO2ExistPanel(cameraInfo.allAnchors[layer].gameObject, go);
    }

    public override void DestroyGO(int cameraLayer, int anchorLayer)
    {
        Transform parent = cameraInfo.allAnchors[anchorLayer].gameObject.transform;
        for (int i = 0; i < parent.childCount; i++)
        {
            GameObject.Destroy(parent.GetChild(i).gameObject);
        }
    }

    #region 状态
    /// <summary>
    /// The step now running is done: runs the next one.
    /// </summary>
    public void SwitchState()
    {
        nowState = nowState + 1;
        Debug.Log("Login state: " + nowState);

        switch (nowState)
        {
            case LoginState.State_CheckUrl:
                ServerUrlChecker.Instance.StartCheckUrl();
                break;
            case LoginState.State_CheckUpdate:
                UpdateChecker.Instance.StartCheckUpdate();
                break;
            case LoginState.State_GetServerList:
                ServerManager.Instance().GetServerList();
                break;
            case LoginState.State_ChooseServer:
                ShowLogin();
                break;
            case LoginState.State_CheckServerState:
                ServerStateChecker.Instance().StartCheckServerState();
                break;
            case LoginState.State_LoadScript:
                LuaScriptWrapper.Instance.CheckLuaScriptZip();
                break;
            case LoginState.State_LoadConfig:
                LoadConfig();
                break;
            case LoginState.State_LoadResource:
                WWWResourceLoader.Instance.StartCheckU3dPack();
                break;
            case LoginState.State_Notice:
                EnterNotice.Instance.GetNotice();
                break;
            case LoginState.State_SignIn:
                SignIn();
                break;
            case LoginState.State_Connect:
                Connect();
                break;
            case LoginState.State_Login:
                SendLoginReq();
                break;
            default:
                Debug.LogError("No login state after " + (nowState - 1));
                break;
        }
    }

    /// <summary>
    /// A step after the server choice failed or was cancelled: back to the login screen, where
    /// the player starts again. The connection, if any, is dropped so the next start connects anew.
    /// </summary>
    public void ResetState()
    {
        if (CSocket.Instance.IsConnect())
        {
            CSocket.Instance.Close(true);
        }

        nowState = LoginState.State_ChooseServer;
        HideProgress();
        ShowLogin();
    }

    /// <summary>
    /// Login done: nothing runs any more, so a later reset has no step to go back from.
    /// </summary>
    public void ResetStateToInitState()
    {
        nowState = LoginState.State_Init;
    }

    /// <summary>
    /// The connection closed: a step after the server choice cannot go on without it.
    /// </summary>
    public void DealWithNowStateOnReset()
    {
        if (nowState > LoginState.State_ChooseServer)
        {
            ResetState();
        }
    }
    #endregion

    #region 登录界面
    /// <summary>
    /// The login screen: the chosen server (the last one used, else the recommended one), a button
    /// opening the server list and the start button.
    /// </summary>
    void ShowLogin()
    {
        if (null == loginGO)
        {
            loginGO = (GameObject)Object.Instantiate(LanguageManager.Instance.ResourceLoad(Consts.LoginPrefabPath + Consts.LG_01Login));
            loginLink = loginGO.GetComponent<SpriteLink>();

            UIButtonMessage btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(loginLink.GetButton("startBtn").gameObject);
            btnMsg.target = gameObject;
            btnMsg.functionName = "OnClickStart";

            btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(loginLink.GetButton("serverBtn").gameObject);
            btnMsg.target = gameObject;
            btnMsg.functionName = "OnClickServers";

            ShowGO((int)CAMERA_LAYER.LG_CAMERA, (int)ANCHOR_LAYER.UI_ANCHOR, loginGO);

            DistrictSetting setting = ServerManager.Instance().GetLastLoginDistrictSetting();
            if (null != setting)
            {
                selectedIndex = setting.index;
            }
            HideProgress();
        }

        ShowSelectedServer();
        loginLink.GetButton("startBtn").isEnabled = true;
    }

    void ShowSelectedServer()
    {
        DistrictSetting setting = ServerManager.Instance().ServerList.Count > selectedIndex ? ServerManager.Instance().ServerList[selectedIndex] as DistrictSetting : null;
        LanguageManager.Instance.SetSpriteText(loginLink.GetSpriteText("serverName"), null == setting ? string.Empty : setting.serverName);
    }

    void OnClickStart()
    {
        if (nowState != LoginState.State_ChooseServer)
            return;

        loginLink.GetButton("startBtn").isEnabled = false;
        ServerManager.Instance().ConnectOneServer(selectedIndex);
        SwitchState();
    }

    /// <summary>
    /// The server list: one button per server; a tap chooses it and closes the list.
    /// </summary>
    void OnClickServers()
    {
        if (nowState != LoginState.State_ChooseServer)
            return;

        DestroyGO((int)CAMERA_LAYER.LG_CAMERA, (int)ANCHOR_LAYER.POP_ANCHOR);

        serversGO = (GameObject)Object.Instantiate(LanguageManager.Instance.ResourceLoad(Consts.LoginPrefabPath + Consts.LG_02Servers));
        SpriteLink link = serversGO.GetComponent<SpriteLink>();
        ScrollList scroll = link.GetScroll("serverList");

        UIButtonMessage btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(link.GetButton("closeBtn").gameObject);
        btnMsg.target = gameObject;
        btnMsg.functionName = "OnClickCloseServers";

        foreach (DistrictSetting setting in ServerManager.Instance().ServerList)
        {
            GameObject item = NGUITools.AddChild(scroll.grid.gameObject, (GameObject)LanguageManager.Instance.ResourceLoad(Consts.LoginPrefabPath + Consts.LG_03ServerBtn));
            item.name = "server" + setting.index;
            SpriteLink itemLink = item.GetComponent<SpriteLink>();
            LanguageManager.Instance.SetSpriteText(itemLink.GetSpriteText("name"), setting.serverName);

            btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(item);
            btnMsg.data = setting.index;
            btnMsg.target = gameObject;
            btnMsg.functionName = "OnClickOneServer";
        }
        scroll.grid.Reposition();

        ShowGO((int)CAMERA_LAYER.LG_CAMERA, (int)ANCHOR_LAYER.POP_ANCHOR, serversGO);
    }

    void OnClickOneServer(GameObject go)
    {
        selectedIndex = (int)go.GetComponent<UIButtonMessage>().data;
        ShowSelectedServer();
        OnClickCloseServers();
    }

    void OnClickCloseServers()
    {
        if (null != serversGO)
        {
            GameObject.Destroy(serversGO);
            serversGO = null;
        }
    }
    #endregion

    #region 进度
    /// <summary>
    /// Shows the progress line with this text.
    /// </summary>
    public void SetProgressText(string text)
    {
        loginLink.GetTransform("progress").gameObject.SetActive(true);
        LanguageManager.Instance.SetSpriteText(loginLink.GetSpriteText("progressText"), text);
    }

    /// <summary>
    /// Moves the progress bar, 0 to 1.
    /// </summary>
    public void ChangeProgress(float percent)
    {
        loginLink.GetTransform("progress").gameObject.SetActive(true);
        loginLink.GetSlider("progressBar").value = percent;
    }

    public void HideProgress()
    {
        loginLink.GetTransform("progress").gameObject.SetActive(false);
    }
    #endregion

    #region 登录
    /// <summary>
    /// Fills server.db from the tables shipped with the client, when their version changed.
    /// </summary>
    void LoadConfig()
    {
        SetProgressText(LanguageManager.Instance.GetTextById("login.loadingConfig"));
        if (!ConfigInstance.Instance().LoadAllConfig())
        {
            Debug.LogError("Load config failed!");
            ResetState();
            return;
        }
        SwitchState();
    }

    /// <summary>
    /// Signs in through the channel's SDK. The UC SDK keeps its signed-in user once started; the
    /// account is this device's. What relogin reads later is stored here: the platform type and
    /// the platform id (the role scene's relogin reads the test platform id key whatever the
    /// platform).
    /// </summary>
    void SignIn()
    {
        if (Consts.CLIENTTYPE != EClientType.ClientType_UC_Android || null == UCInit.Instance())
        {
            Debug.LogError("No sign-in for client type: " + Consts.CLIENTTYPE);
            ResetState();
            return;
        }

        string uin = NativeInterface.GetDeviceUDID_Wrapper();
        StoredData.Instance().StoreKeyValue(Consts.Store_PlatformType, "" + (uint)EPlatformType.PT_UC);
        StoredData.Instance().StoreKeyValue(Consts.Store_UC_Uin, uin);
        StoredData.Instance().StoreKeyValue(Consts.Store_TestPlatformId, uin);

        SwitchState();
    }

    /// <summary>
    /// Connects to the chosen server; LSNetManager.OnConnect unblocks and runs the next step.
    /// </summary>
    void Connect()
    {
        BlockManager.Instance().Block(LanguageManager.Instance.GetTextById("login.connecting"));
        CSocket.Instance.Connect(ServerManager.Instance().ServerIP, ServerManager.Instance().ServerPort);
    }

    /// <summary>
    /// The login request: the server knows the account by platform, platform id and client type,
    /// packed as JSON into info, with the device's details beside it.
    /// </summary>
    void SendLoginReq()
    {
        Hashtable info_ht = new Hashtable();
        info_ht["Platform"] = uint.Parse(StoredData.Instance().GetValueByKey(Consts.Store_PlatformType));
        info_ht["uin"] = StoredData.Instance().GetValueByKey(Consts.Store_UC_Uin);
        info_ht["ClientType"] = (uint)Consts.CLIENTTYPE;

        CGLoginReq req = new CGLoginReq();
        req.info = MiniJSON.jsonEncode(info_ht);
        req.device = NativeInterface.GetDeviceType_Wrapper();
        req.mac = NativeInterface.GetMacAddr_Wrapper();
        req.imei = NativeInterface.GetIMEI_Wrapper();
        req.imsi = NativeInterface.GetIMSI_Wrapper();
        req.tc = NativeInterface.GetTC_Wrapper();
        req.network = NativeInterface.GetNetWork_Wrapper();

        LSNetManager.Instance.SendData("protocol.CGLoginReq", req, false);
    }
    #endregion
}
