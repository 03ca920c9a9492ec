/*
 * Runs the role-selection stage of the network session by sending role requests and handling the
 * server's replies and connection events. Awake makes the first instance the shared singleton,
 * registers a handler for each message name in AllDealers, and then installs itself as the
 * socket's NetHandler so that later replies are routed here. A typical run goes from a relogin on
 * connect, to a role-list request, and then to one of three outcomes: showing the list, choosing
 * the only role, or logging that none exists. A successful create reply leads to choosing that
 * role, and a successful choose reply leads to loading the game scene. m_IsReLogined is shared by
 * the relogin send, its reply and the disconnect handler.
 */
using System;
using System.Collections;
using ProtoBuf;
using System.Collections.Generic;
using protocol;
using UnityEngine;

public class RLSNetManaget : INetManager {
    private bool m_IsReLogined;
    /// <summary>
    /// Holds the role list from the latest role-list reply and is replaced by each new reply.
    /// </summary>
    private List<PBLoginRoleListItemTransfer> m_rolelist;
    /// <summary>
    /// Keeps the game-scene load started in EnterGameScene.
    /// </summary>
    private AsyncOperation asyncOp;
    public RLSNetManaget() {
    }
    private static RLSNetManaget m_instance = null;
    /// <summary>
    /// When no Awake has run, this logs an error but still returns null, so callers get null rather
    /// than an exception.
    /// </summary>
    public static RLSNetManaget Instance {
        get {
            if (m_instance == null) {
                Debug.LogError("LSNetManager has not init");
            }
            return m_instance;
        }
    }

    private void Awake() {
        // A later instance returns here, so it registers no handlers and never becomes NetHandler.
        if (m_instance != null) {
            return;
        }
        m_instance = this;

        PacketDealer Dealer = null;
        
        Dealer = new PacketDealer(_ProccessGCGetRoleListAck);
        Instance.AllDealers.Add("protocol.GCGetRoleListAck", Dealer);
        Dealer = new PacketDealer(_ProccessGCCreateRoleAck);
        Instance.AllDealers.Add("protocol.GCCreateRoleAck", Dealer);
        Dealer = new PacketDealer(_ProccessGCChooseRoleAck);
        Instance.AllDealers.Add("protocol.GCChooseRoleAck", Dealer);
        Dealer = new PacketDealer(_ProccessGCLoadRoleDataAck);
        Instance.AllDealers.Add("protocol.GCLoadRoleDataAck", Dealer);
        Dealer = new PacketDealer(_ProccessGCReloginAck);
        Instance.AllDealers.Add("protocol.GCReloginAck", Dealer);
        Dealer = new PacketDealer(_ProccessGCSyncPropNtf);
        Instance.AllDealers.Add("protocol.GCSyncPropNtf", Dealer);
        Dealer = new PacketDealer(_ProccessGCSyncChangeMapCoordinateNtf);
        Instance.AllDealers.Add("protocol.GCSyncChangeMapCoordinateNtf", Dealer);
        Dealer = new PacketDealer(_ProccessGCSyncInstanceDailyResetNtf);
        Instance.AllDealers.Add("protocol.GCSyncInstanceDailyResetNtf", Dealer);
        // Dispatch is by the key string, which must match the incoming message name; the handler's
        // method name need not match it.
        Dealer = new PacketDealer(_ProccessGCGCDailyTargetNtf);
        Instance.AllDealers.Add("protocol.GCDailyTargetNtf", Dealer);
        
        
        // This is set after every handler is registered, so socket callbacks reach a fully wired
        // manager.
        CSocket.Instance.NetHandler = this;
    }
    void Start() {

    }
    
    void Update() {
    }

    void OnDestroy() {
		// Clearing the field lets the next instance's Awake become the singleton and register
		// again.
		m_instance = null;
	}

    public void SendCGGetRoleListReq() {
        CGGetRoleListReq rolelistreq = new CGGetRoleListReq();
        SendData("protocol.CGGetRoleListReq", rolelistreq, false);
    }

    public void SendCGCreateRoleReq(string nick, uint gender, uint role) {
        CGCreateRoleReq CreateReq = new CGCreateRoleReq();
        CreateReq.nick = nick;
        CreateReq.gender = gender;
        CreateReq.role = role;
        SendData("protocol.CGCreateRoleReq", CreateReq, false);
    }

    public void SendCGChooseRoleReq(uint roleid) {
        CGChooseRoleReq ChooseReq = new CGChooseRoleReq();
        ChooseReq.role_id = roleid;
        ChooseReq.device = NativeInterface.GetDeviceUDID_Wrapper();
        SendData("protocol.CGChooseRoleReq", ChooseReq, false);
    }

    public void SendCGLoadRoleDataReq() {
        CGLoadRoleDataReq LoadDataReq = new CGLoadRoleDataReq();
        SendData("protocol.CGLoadRoleDataReq", LoadDataReq, false);
    }

    public void SendCGReloginReq() {
        // Guard against sending a second relogin while one is pending; OnConnect can fire more
        // than once. The flag is cleared in _ProccessGCReloginAck and on disconnect.
        if (m_IsReLogined) {
            return;
        }
        CGReloginReq ReloginReq = new CGReloginReq();
        ReloginReq.client = (uint) Consts.CLIENTTYPE;
        // uint.Parse throws if the stored platform type is missing or not a plain unsigned number,
        // and then no request is sent and m_IsReLogined is left unset.
        uint platform = uint.Parse(StoredData.Instance().GetValueByKey(Consts.Store_PlatformType));
        ReloginReq.platform = platform;
        ReloginReq.platform_id = StoredData.Instance().GetValueByKey(Consts.Store_TestPlatformId).ToString();
        ReloginReq.relogin_session = INetManager.m_ReConnectSessionId;
        m_IsReLogined = true;
        SendData("protocol.CGReloginReq", ReloginReq, false);
    }


    private void _ProccessGCGCDailyTargetNtf(System.Object obj)
    {
    }

    private void _ProccessGCGetRoleListAck(System.Object obj)
    {
        GCGetRoleListAck msg = (GCGetRoleListAck)obj;
        m_rolelist = msg.valid_roles;
        // Two or more roles are shown for picking, exactly one is chosen automatically, and zero
        // only logs and records an event. A null valid_roles would throw on Count.
        if (msg.valid_roles.Count > 1)
        {
            foreach (PBLoginRoleListItemTransfer role in m_rolelist)
                Debug.Log("roleid : " + role.role_id + " gender : " + role.gender + " nick : " + role.nick + " level : " + role.level + " icon : " + role.icon + "Job : " + role.job);
            if (RoleSceneController.Instance != null) {
                RoleSceneController.Instance.ShowRoleList(m_rolelist);
            }
        }
        else if (msg.valid_roles.Count == 1)
        {
            foreach (PBLoginRoleListItemTransfer role in m_rolelist)
                Debug.Log("roleid : " + role.role_id + " gender : " + role.gender + " nick : " + role.nick + " level : " + role.level + " icon : " + role.icon);
            Debug.Log("Choose role: " + m_rolelist[0].role_id);
            // With one role whose role_id is 7, a choose request for 7 is sent without user input.
            SendCGChooseRoleReq(m_rolelist[0].role_id);
        }
        else
        {
            Debug.Log("no role in role list, should create");
            if (RoleSceneController.Instance != null) {
                NativeInterface.UMengEvent_Wrapper("event_create_Animation");
            }
        }
    }

    void _ProccessGCCreateRoleAck(System.Object obj)
    {
        GCCreateRoleAck msg = (GCCreateRoleAck)obj;

        if (msg.err_code == 0)
        {
            Debug.Log("create role succeed and roleid is :" + msg.role_id);
            // The uint is cast to int unchecked, so an id of 3000000000 would be stored as
            // -1294967296.
            PlayerPrefs.SetInt(Consts.CreateNowRoleId, (int)msg.role_id);
            // A successful creation goes straight to choosing the new role.
            SendCGChooseRoleReq(msg.role_id);
        }
        else 
        {
            Debug.LogWarning("create role failed and errorid is :" + msg.err_code);
            ErrorCodeController.Instance.ShowError(msg.err_code);
        }
    }

    void _ProccessGCChooseRoleAck(System.Object obj) {
        GCChooseRoleAck msg = (GCChooseRoleAck)obj;

        if (msg.err_code == 0) {
            // The loading display is shown before the asynchronous scene load starts.
            BlockManager.Instance().ShowLoading();
            StartCoroutine(EnterGameScene());
        } else {
            Debug.LogWarning("chose role failed and errorid is :" + msg.err_code);
            ErrorCodeController.Instance.ShowError(msg.err_code);
            // After the error is shown, a failed choice sends the player back to the login scene.
            Application.LoadLevel(Consts.SCENE_LOGIN);
        }
    }

    private IEnumerator EnterGameScene() {
        asyncOp = Application.LoadLevelAsync(Consts.SCENE_GAME);
        // Yielding the AsyncOperation resumes the coroutine when loading completes, and the
        // coroutine ends there.
        yield return asyncOp;
    }

    void _ProccessGCLoadRoleDataAck(System.Object obj)
    {
        GCLoadRoleDataAck msg = (GCLoadRoleDataAck) obj;
        // A reply without a role is ignored. Formation and properties are each applied only when
        // present.
        if (msg.role == null) return;

        if (msg.role.formation_positions != null)
        {
            HeroData.Instance.SetFormation(msg.role.formation_positions);
        }

        if (msg.role.properties != null)
        {
            HeroData.Instance.SetAllPropersTransfer(msg.role.properties);
        }

        // This runs whether or not either part was present.
        RoleSceneController.Instance.Play1stCG();
       
    }

    void _ProccessGCReloginAck(System.Object obj) { 
        GCReloginAck msg = (GCReloginAck) obj;
        if (msg.err_code != 0) {
            Debug.LogError("_ProccessGCReloginAck failed with errorcode : " + msg.err_code.ToString());
            ErrorCodeController.Instance.ShowError(msg.err_code);
            Application.LoadLevel(Consts.SCENE_LOGIN);
            // Clearing the flag lets a later connect send a fresh relogin.
            m_IsReLogined = false;
            return;
        }
        // This runs only when err_code is zero.
        INetManager.m_ReConnectSessionId = msg.relogin_session;
        // A successful relogin restarts the role flow by requesting the role list.
        SendCGGetRoleListReq();
        m_IsReLogined = false;
    }

    void _ProccessGCSkyWarriorCardSlotSizeChangeNtf(System.Object obj)
    { 
        
    }

    void _ProccessGCSyncPropNtf(System.Object obj) {
    }
    void _ProccessGCSyncChangeMapCoordinateNtf(System.Object obj) { 
    }
    void _ProccessGCSyncInstanceDailyResetNtf(System.Object obj) { 
    }

    public override bool PreDealPacket(string sMsgName, System.Object Data) {
        // Returns true for every message name.
        return true;
    }
    public override void OnConnect() {
        // Every connect attempts a relogin, and the flag check in SendCGReloginReq drops repeats.
        SendCGReloginReq();
    }

    public override void OnDisconnect() {
        Debug.LogError("disconnect on role select scene");
        // The flag is cleared before Reconnect, so the connect that follows can send a new
        // relogin.
        m_IsReLogined = false;
        CSocket.Instance.Reconnect();
    }

    public override void OnError(int errorCode) {
        // Errors are only logged, and no reconnect is triggered here.
        Debug.LogError("Error occurred: " + errorCode);
    }
}
