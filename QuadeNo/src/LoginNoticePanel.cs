/*
 * Shows a login notice board: a list of activity buttons and a scrolling list of detail rows for
 * the selected activity. Awake wires both dynamic grids to content providers built with this panel
 * and requests the running activities, and the ack fills activityList and resets the button grid.
 * Building row 0, or turning a button on, calls SetActivityInfo. That call either reads
 * activityInfos, a cache keyed by activity type and then title, or asks the server, whose ack
 * fills the cache. ConstructDetailList then flattens the cached info into detailList, which
 * FetchDetailGO turns into pooled row objects.
 */
using UnityEngine;
using System.Collections.Generic;
using protocol;
using data;

public class LoginNoticePanel : IPanelBase
{
    /// <summary>
    /// Kind of row held in detailList; FetchDetailGO builds an object only for Detail and returns
    /// null for every other kind.
    /// </summary>
    private enum DetailType
    {
        None,
        TimeInfo,
        Detail,
        SpecParam,
        SpecContentLine,
    }

    /// <summary>
    /// Set in Awake and cleared in OnDestroyCallBack, so Instance is null whenever no panel is
    /// alive.
    /// </summary>
    private static LoginNoticePanel instance;
    public static LoginNoticePanel Instance
    {
        get
        {
            return instance;
        }
    }


    private SpriteLink spriteLink;
    private ScrollList btnScroll;
    private ScrollList detailScroll;
    private UILabel title;
    private List<PBRunActivityUnit> activityList = new List<PBRunActivityUnit>();
    /// <summary>
    /// Fetched activity info, first by activity type and then by title, so selecting a button again
    /// does not resend the request once its reply has arrived.
    /// </summary>
    private Dictionary<uint, Dictionary<string, PBActivityInfoUnitDB>> activityInfos = new Dictionary<uint, Dictionary<string, PBActivityInfoUnitDB>>();
    /// <summary>
    /// Group read from UIToggle.NowToggleGroup in Awake and given to every activity button, so the
    /// buttons act as one exclusive selection.
    /// </summary>
    private int TOGGLE_GROUP;
    /// <summary>
    /// One row of the detail list: obj holds a PBActivityDetailUnit for Detail rows and the whole
    /// parameters list for a SpecParam row.
    /// </summary>
    private class DetailUnit
    {
        public DetailType detailType;
        public object obj;
    }
    private List<DetailUnit> detailList = new List<DetailUnit>();

    private void Awake()
    {
        instance = this;
        TOGGLE_GROUP = UIToggle.NowToggleGroup;
        spriteLink = GetComponent<SpriteLink>();
        UIButton closeBtn = spriteLink.GetButton("closeBtn");
        UIButtonMessage msg4 = UIButtonMessage.AttachUIButtonMessageForGO(closeBtn.gameObject);
        msg4.functionName = "OnClickClose";
        msg4.target = gameObject;

        btnScroll = spriteLink.GetScroll("btns");
        btnScroll.gridDyn.SetContentProvider(new LoginNoticeBtnContentProvider(this));

        detailScroll = spriteLink.GetScroll("details");
        detailScroll.gridDyn.SetContentProvider(new LoginNoticeDetailContentProvider(this));

        title = spriteLink.GetSpriteText("title");
        title.text = string.Empty;

        // The reply arrives in OnRecvGCRunActivityAck; until then activityList is empty and both
        // grids report zero rows.
        SendCGRunActivityReq();
    }

    protected override void OnStart()
    {
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();

        instance = null;
    }

    private void OnClickClose()
    {
        GameSceneController.Instance.DestroyAllGO(0, (int)GameSceneController.GAMESCENE_UILAYER.OTHERPANEL);
    }

    /// <summary>
    /// Both branches end in ConstructDetailList: directly on a cache hit, or after
    /// OnRecvGCGetActivityInfoAck stores the reply.
    /// </summary>
    private void SetActivityInfo(uint activityType, string title)
    {
        if (activityInfos.ContainsKey(activityType) && activityInfos[activityType].ContainsKey(title))
        {
            ConstructDetailList(activityType, title);
        }
        else
        {
            SendCGGetActivityInfoReq(activityType, title);
        }
    }

    private void ConstructDetailList(uint activityType, string title)
    {
        // Callers reach this only after the cache check or right after storing the ack, so this
        // log marks a call with no stored info.
        if (!activityInfos.ContainsKey(activityType) || !activityInfos[activityType].ContainsKey(title))
        {
            Debug.LogError("Info not got! ActivityType: " + activityType);
            return;
        }

        // Rows are rebuilt from scratch in a fixed order: each des_info entry, then one SpecParam
        // row for the whole non-empty parameters list, then each details entry. For example, 2
        // des_info, 3 parameters and 1 details give 4 rows: Detail, Detail, SpecParam, Detail.
        detailList.Clear();
        PBActivityInfoUnitDB info = activityInfos[activityType][title];

        if (info.des_info != null)
        {
            for (int i = 0; i < info.des_info.Count; i++)
            {
                DetailUnit unit = new DetailUnit();
                unit.detailType = DetailType.Detail;
                unit.obj = info.des_info[i];
                detailList.Add(unit);
            }
        }

        if (info.parameters != null && info.parameters.Count > 0)
        {
            DetailUnit paramUnit = new DetailUnit();
            paramUnit.detailType = DetailType.SpecParam;
            paramUnit.obj = info.parameters;
            detailList.Add(paramUnit);
        }

        if (info.details != null)
        {
            for (int i = 0; i < info.details.Count; i++)
            {
                DetailUnit unit = new DetailUnit();
                unit.detailType = DetailType.Detail;
                unit.obj = info.details[i];
                detailList.Add(unit);
            }
        }

        // The grid is reset so it refetches every row from the new detailList, then laid out again
        // and its panel position reset.
        detailScroll.gridDyn.ResetContentProvider();
        detailScroll.gridDyn.Reposition(true);
        detailScroll.panel.ResetPosition();
    }

    /// <summary>
    /// Builds one pooled activity button for row idx; returns null past the end of activityList or
    /// for a null entry.
    /// </summary>
    public GameObject FetchBtnGO(int idx)
    {
        if (idx >= activityList.Count)
            return null;

        PBRunActivityUnit unit = activityList[idx];
        if (unit == null)
            return null;

        GameObject go = PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_065DengLuGongGao_Res01);
        SpriteLink link = go.GetComponent<SpriteLink>();
        UILabel label = link.GetSpriteText("label");
        LanguageManager.Instance.SetSpriteText(label, unit.title);
        UIToggle checkBtn = link.GetCheckBox("checkBtn");
        checkBtn.group = TOGGLE_GROUP;
        // The row index stored here is what OnToggleStateChange reads back to find the activity.
        checkBtn.data = idx;
        EventDelegate del = new EventDelegate(OnToggleStateChange);
        EventDelegate.Set(checkBtn.onChange, del);
        // Row 0 starts selected and loads its details as soon as it is built, so the panel opens
        // on the first activity without a click. Rebuilding row 0 repeats this, but once the info
        // is cached SetActivityInfo sends nothing.
        if (idx == 0)
        {
            checkBtn.startsActive = true;

            if (title != null)
            {
                LanguageManager.Instance.SetSpriteText(title, activityList[idx].title);
            }
            SetActivityInfo(activityList[idx].activity_type, activityList[idx].title);
        }
        else
        {
            checkBtn.startsActive = false;
        }

        return go;
    }

    /// <summary>
    /// Runs on every state change of a button; only a button turning on updates the title and
    /// details, so the button turning off in the same group is ignored.
    /// </summary>
    private void OnToggleStateChange(object obj)
    {
        bool check = (bool)obj;
        if (UIToggle.current == null)
            return;

        int idx = (int)UIToggle.current.data;
        if (idx >= activityList.Count)
            return;

        if (check)
        {
            if (title != null)
            {
                LanguageManager.Instance.SetSpriteText(title, activityList[idx].title);
            }
            SetActivityInfo(activityList[idx].activity_type, activityList[idx].title);
        }
    }

    public int GetBtnCount()
    {
        return activityList.Count;
    }

    /// <summary>
    /// Button rows are fully set up in FetchBtnGO, so nothing is left to do here.
    /// </summary>
    public void InitBtnGO(int idx)
    {
    }

    public void ReleaseBtnGO(GameObject go)
    {
        if (go != null)
        {
            PoolManager.Instance().ReleaseObj(go);
        }
    }

    /// <summary>
    /// Builds the pooled object for detail row idx; returns null past the end and for every row
    /// kind other than Detail.
    /// </summary>
    public GameObject FetchDetailGO(int idx)
    {
        if (idx >= detailList.Count)
            return null;

        DetailUnit unit = detailList[idx];
        GameObject go = null;
        switch (unit.detailType)
        {
            case DetailType.None:
                Debug.LogError("Shouldn't come here!");
                break;
            case DetailType.TimeInfo:
                Debug.LogError("Not implemented yet 1");
                break;
            case DetailType.Detail:
                PBActivityDetailUnit dUnit = (PBActivityDetailUnit)unit.obj;
                if (dUnit == null)
                {
                    Debug.LogError("Data error!");
                }
                else
                {
                    go = PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_065DengLuGongGao_Res02);
                    SpriteLink link = go.GetComponent<SpriteLink>();
                    // This local label is the row's own title and hides the panel's title field
                    // inside this block.
                    UILabel title = link.GetSpriteText("title");
                    title.text = string.Empty;
                    UILabel detail = link.GetSpriteText("detail");
                    LanguageManager.Instance.SetSpriteText(detail, dUnit.des);
                    Transform btnAnchor = link.GetTransform("btnAnchor");
                    // Looks up the open-panel template for the row's open_pannel_id; with none,
                    // the goto button is hidden.
                    OpenPanelTemplate temp = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_OpenPanel) as OpenPanelConfig).GetOpenPanelTempalteById(dUnit.open_pannel_id);
                    if (temp == null)
                        btnAnchor.gameObject.SetActive(false);
                    else
                    {
                        btnAnchor.gameObject.SetActive(true);
                        // Moves the button anchor to the detail label's height so the button
                        // follows the length of the text.
                        btnAnchor.localPosition = new Vector3(btnAnchor.localPosition.x, detail.height, btnAnchor.localPosition.z);
                        UIButton gotoBtn = link.GetButton("btn");
                        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(gotoBtn.gameObject);
                        msg.functionName = "OnClickGotoPanel";
                        msg.target = gameObject;
                        // OnClickGotoPanel reads this id back from the same UIButtonMessage and
                        // casts it to uint.
                        msg.data = dUnit.open_pannel_id;
                    }
                }
                break;
            case DetailType.SpecParam:
                Debug.LogError("Not implemented yet 2");
                break;
            case DetailType.SpecContentLine:
                Debug.LogError("Not implemented yet 3");
                break;
        }

        return go;
    }

    private void OnClickGotoPanel(GameObject go)
    {
        UIButtonMessage msg = go.GetComponent<UIButtonMessage>();
        uint param = (uint)msg.data;
        OpenPanelManager.Instance.OpenPanelByID(param);
    }

    public int GetDetailCount()
    {
        return detailList.Count;
    }

    public void InitDetailGO(int idx)
    {
    }

    public void ReleaseDetailGO(GameObject go)
    {
        if (go != null)
        {
            PoolManager.Instance().ReleaseObj(go);
        }
    }

    #region SendData
    private void SendCGGetActivityInfoReq(uint activityType, string title)
    {
        CGGetActivityInfoReq req = new CGGetActivityInfoReq();
        req.type = activityType;
        req.title = title;
        GSNetManager.Instance.SendData("protocol.CGGetActivityInfoReq", req, false);
    }

    private void SendCGRunActivityReq()
    {
        CGRunActivityReq req = new CGRunActivityReq();
        GSNetManager.Instance.SendData("protocol.CGRunActivityReq", req, false);
    }
    #endregion

    #region RecvData
    /// <summary>
    /// Appends the received activities after any already held, then resets the button grid so row 0
    /// is built and starts loading its details. A null list leaves everything unchanged.
    /// </summary>
    public void OnRecvGCRunActivityAck(GCRunActivityAck recvData)
    {
        if (recvData.activities == null)
            return;

        for (int i = 0; i < recvData.activities.Count; i++)
        {
            activityList.Add(recvData.activities[i]);
        }

        if (btnScroll != null)
        {
            btnScroll.gridDyn.ResetContentProvider();
            btnScroll.gridDyn.Reposition(true);
            btnScroll.panel.ResetPosition();
        }
    }

    public void OnRecvGCGetActivityInfoAck(GCGetActivityInfoAck recvData)
    {
        if (recvData.info == null)
        {
            Debug.LogError("Receive info is null!");
            return;
        }

        // Creates the inner map for a new activity type on first use; a repeat reply for the same
        // type and title replaces the stored entry.
        if (!activityInfos.ContainsKey(recvData.info.type))
            activityInfos[recvData.info.type] = new Dictionary<string, PBActivityInfoUnitDB>();
        activityInfos[recvData.info.type][recvData.info.title] = recvData.info;

        // Rebuilds the details for the received activity without checking which button is selected
        // now.
        ConstructDetailList(recvData.info.type, recvData.info.title);
    }

    #endregion
}
