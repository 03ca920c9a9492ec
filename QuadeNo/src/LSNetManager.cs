/*
 * Drives the login phase. Awake creates the singleton, starts the platform SDK for the configured
 * client type, and registers the login-phase handlers. It also makes this object the socket's net
 * handler. A successful login stores the relogin session and platform user data, then asks for the
 * role list. A single role is chosen automatically and its acceptance loads the game scene. The
 * connection callbacks lift the blocker and hand state changes to LoginSceneController.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using protocol;
using data;

public class LSNetManager : INetManager
{
    // Singleton
    private static LSNetManager m_instance = null;
    /// <summary>
    /// The getter logs an error but still returns null before Awake has run or after the object is
    /// destroyed.
    /// </summary>
    public static LSNetManager Instance
    {
        get
        {
            if (m_instance == null)
            {
                Debug.LogError("LSNetManager has not init");
            }
            return m_instance;
        }
    }

    #region UnityFunc
    void Awake()
    {
        // Later instances return early: they register no handlers, do not become the net handler,
        // and are not destroyed here.
        if (m_instance != null)
        {
            return;
        }
        m_instance = this;
		if (Consts.CLIENTTYPE == EClientType.ClientType_25PP_IOS)  // init pp SDK
		{
			PPInit.Instance ();
		}
        else if(Consts.CLIENTTYPE == EClientType.ClientType_UC_Android)
		{
			UCInit.Instance();
        }
        // This makes sure the NetDriver object exists, because its Update is what calls
        // CSocket.Run.
        NetDriver.Instance();
		NdInterface.Instance ();
		
        PacketDealer Dealer;
        Dealer = new PacketDealer(_ProccessGCLoginAck);
        // Instance is this object at this point. Hashtable.Add throws if the same message name is
        // added twice to one table.
        Instance.AllDealers.Add("protocol.GCLoginAck", Dealer);

        Dealer = new PacketDealer(_ProccessGCGetRoleListAck);
        Instance.AllDealers.Add("protocol.GCGetRoleListAck", Dealer);

        Dealer = new PacketDealer(_ProccessGCChooseRoleAck);
        Instance.AllDealers.Add("protocol.GCChooseRoleAck", Dealer);

        Dealer = new PacketDealer(_ProccessGCSyncInstanceDailyResetNtf);
        Instance.AllDealers.Add("protocol.GCSyncInstanceDailyResetNtf", Dealer);

        Dealer = new PacketDealer(_ProccessGCSyncPropNtf);
        Instance.AllDealers.Add("protocol.GCSyncPropNtf", Dealer);

        Dealer = new PacketDealer(_ProccessGCGCDailyTargetNtf);
        Instance.AllDealers.Add("protocol.GCGCDailyTargetNtf", Dealer);

        Dealer = new PacketDealer(_ProccessGCDailyTargetNtf);
        Instance.AllDealers.Add("protocol.GCDailyTargetNtf", Dealer);

        // The socket's NetHandler is set last, after every handler above is registered.
        CSocket.Instance.NetHandler = this;
    }

    void Start()
    {
        Debug.Log("Start login scene.");
    }

    void OnDestroy()
    {
        m_instance = null;
    }
    #endregion

    #region Socket

    public void SendCGGetRoleListReq()
    {
        protocol.CGGetRoleListReq req = new protocol.CGGetRoleListReq();
        SendData("protocol.CGGetRoleListReq", req);
    }

    public void SendCGChooseRoleReq(uint roleid)
    {
        protocol.CGChooseRoleReq req = new protocol.CGChooseRoleReq();
        req.role_id = roleid;
        // The request carries the device UDID along with the chosen role id.
        req.device = NativeInterface.GetDeviceUDID_Wrapper();
        SendData("protocol.CGChooseRoleReq", req);
    }

    void _ProccessGCLoginAck(object data)
    {
        Debug.Log("_ProccessGCLoginAck");

        protocol.GCLoginAck ack = (protocol.GCLoginAck)data;
        if (ack.err_code == 0)
        {
            //断线重连session
            //======================================================
            INetManager.m_ReConnectSessionId = ack.relogin_session;
            //======================================================

            #region idip data
            if (Consts.CLIENTTYPE == EClientType.ClientType_FastUse_IOS)
            {
                // For these client types, ack.data is read as JSON and each listed key must be
                // present, since its value is read with ToString. Other client types store nothing
                // from it.
                var config = (IDictionary)MiniJSON.jsonDecode(ack.data);
                StoredData.Instance().StoreKeyValue(Consts.Store_KY_Uid, config["guid"].ToString());
            }
            else if (Consts.CLIENTTYPE == EClientType.ClientType_25PP_IOS)
            {
                var config = (IDictionary)MiniJSON.jsonDecode(ack.data);
                StoredData.Instance().StoreKeyValue(Consts.Store_PP_Uid, config["userid"].ToString());
                StoredData.Instance().StoreKeyValue(Consts.Store_NickName, config["username"].ToString());
            }
            else if (Consts.CLIENTTYPE == EClientType.ClientType_I4_IOS)
            {
                var config = (IDictionary)MiniJSON.jsonDecode(ack.data);
                StoredData.Instance().StoreKeyValue(Consts.Store_I4_Uin, config["userid"].ToString());
                StoredData.Instance().StoreKeyValue(Consts.Store_NickName, config["username"].ToString());
            }
            else if (Consts.CLIENTTYPE == EClientType.ClientType_LianXiang_Android)
            {
                var config = (IDictionary)MiniJSON.jsonDecode(ack.data);
                StoredData.Instance().StoreKeyValue(Consts.Store_LianXiang_Uin, config["openid"].ToString());
            }
            else if (Consts.CLIENTTYPE == EClientType.ClientType_KuPai_Android)
            {
                var config = (IDictionary)MiniJSON.jsonDecode(ack.data);
                StoredData.Instance().StoreKeyValue(Consts.Store_KuPai_Uin, config["openid"].ToString());
                StoredData.Instance().StoreKeyValue(Consts.Store_KuPai_Token, config["access_token"].ToString());

            }
            #endregion

            // The role list is requested before the login scene is reset to its initial state.
            SendCGGetRoleListReq();
            
            if (LoginSceneController.Instance)
            {
                LoginSceneController.Instance.ResetStateToInitState();
            }

        }
        else
        {
            Debug.Log("login failed and errorid is : " + ack.err_code);
            ErrorCodeController.Instance.ShowError(ack.err_code);
            // On failure, the error is shown and the login scene state is reset.
            LoginSceneController.Instance.ResetState();
        }
    }

    void _ProccessGCGetRoleListAck(object obj)
    {
        protocol.GCGetRoleListAck ack = (protocol.GCGetRoleListAck)obj;
        StoredData.Instance().RoleList = ack.valid_roles;
        // Exactly one role is chosen automatically; zero or several roles load the role scene. For
        // example, a count of 1 sends CGChooseRoleReq with valid_roles[0].role_id, and a count of
        // 3 loads SCENE_ROLE.
        if (ack.valid_roles.Count == 1)
        {
            foreach (PBLoginRoleListItemTransfer item in ack.valid_roles)
            {
                Debug.Log("roleid : " + item.role_id + " gender : " + item.gender + " nick : " + item.nick + " level : " + item.level + " icon : " + item.icon);
            }
            Debug.Log("Choose role: " + ack.valid_roles[0].role_id);
            SendCGChooseRoleReq(ack.valid_roles[0].role_id);
        }
        else
        {
            //load role list scene
            Application.LoadLevel(Consts.SCENE_ROLE);
        }
    }

    void _ProccessGCChooseRoleAck(object obj)
    {
        protocol.GCChooseRoleAck ack = (protocol.GCChooseRoleAck)obj;
        if (ack.err_code == 0)
        {
            //成功
            BlockManager.Instance().ShowLoading();

            // The loading view is shown before the asynchronous scene load begins.
            StartCoroutine(EnterGameScene());
        }
        else
        {
            Debug.LogWarning("chose role failed and errorid is :" + ack.err_code);
            ErrorCodeController.Instance.ShowError(ack.err_code);
        }

    }

    AsyncOperation asyncOp;

    IEnumerator EnterGameScene()
    {
        // The operation is kept in asyncOp, and the coroutine finishes when the game scene has
        // loaded.
        asyncOp = Application.LoadLevelAsync(Consts.SCENE_GAME);
        yield return asyncOp;
    }

    void _ProccessGCGCDailyTargetNtf(object obj)
    {
    }

    void _ProccessGCSyncPropNtf(object obj)
    {
    }

    void _ProccessGCDailyTargetNtf(object obj)
    {
    }

    void _ProccessGCSyncInstanceDailyResetNtf(object obj)
    {
    }
    #endregion

    private string account = string.Empty;

    private string password = string.Empty;

    #region Interface

    public override bool PreDealPacket(string sMsgName, object Data)
    {
        // This always returns true, so every registered handler runs for this manager.
        return true;
    }
		
    public override void OnConnect()
    {
        Debug.Log("Connect server successfully.");

        BlockManager.Instance().Unblock();

        //send login request
        LoginSceneController.Instance.SwitchState();
    }

    public override void OnDisconnect()
    {
        Debug.LogWarning("Connection closed");

        BlockManager.Instance().Unblock();

        // After a disconnect the login scene decides what to do from its current state.
        LoginSceneController.Instance.DealWithNowStateOnReset();
    }

    public override void OnError(int errorCode)
    {
        Debug.LogWarning("Connection error: " + errorCode);

        BlockManager.Instance().Unblock();

        // The dialog names ConnectFailded as its callback, and that method lifts the blocker
        // again.
        NativeInterface.PopupDialog_Wrapper
        (
            LanguageManager.Instance.GetTextById("static.connectFail.title"),
            LanguageManager.Instance.GetTextById("static.connectFail.content"),
            (int)MsgBoxButtonTpye.MBBT_OkBtn,
            this.gameObject.name,
            "ConnectFailded",
            string.Empty,
            string.Empty
        );

        // The login state is reset right after the dialog call, without waiting for the button.
        LoginSceneController.Instance.ResetState();
    }

    void ConnectFailded()
    { 
        BlockManager.Instance().Unblock();    
    }
    #endregion
}
