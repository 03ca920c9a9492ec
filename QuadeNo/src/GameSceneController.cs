using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using data;

/// <summary>
/// Scene root of 04_Game. The game scene has one UI camera, and a few anchors under it. Most layer
/// names are aliases of one of them: the panels, their module dialogs and another player's details
/// share one stack, with the main menu at its bottom, as the callers open on one name and close on
/// another. ShowGO adds a panel to the layer's anchor and ShowCustomModalDialog (and the message,
/// cost and reward dialogs) a dialog; DestroyGO takes away the panel shown last on it (a panel's
/// close), CloseModalDialog the dialog shown last, DestroyAllGO empties it (its back-to-town).
/// Opening and closing a panel, a module dialog or an item popup is what the tutorial's steps
/// wait for, so the scene tells the help manager.
/// </summary>
public class GameSceneController : ISceneController
{
    /// <summary>
    /// The game scene has one UI camera, so every camera layer is camera 0.
    /// </summary>
    public enum CAMERA_LAYER
    {
        GS_UI = 0,
        GS_CMAP = 0,
        GS_CMAIN = 0,
        GS_MAIN_CANVAS = 0,
    }

    /// <summary>
    /// Layers are numbers, and several names stand for one layer. The callers also pass the
    /// numbers themselves: 8 is the panels, 10 the chat, 12 another player's details (on the
    /// panels), 14 the fight scene, 15 the fight's own dialogs and 18 the level-up popups. A number
    /// without an anchor of its own below is the panels.
    /// </summary>
    public enum ANCHOR_LAYER
    {
        // The new-message strip over the main menu.
        GS_MESSAGE = 7,

        // The main menu, the panels opened from it and the dialogs opened over them: MainMenu opens
        // the store with 8, which StorePanel closes as GS_UI_MODULE_2; SkillItem opens the skill
        // upgrade on GS_UI_MODULE, which SkillUpgradeController closes with 8.
        GS_UI_MAIN = 8,
        GS_UI = 8,
        GS_UI_PANEL = 8,
        GS_UI_MAIN_MENU_PANEL = 8,
        GS_UI_MIDDLE = 8,
        GS_UI_PARENT = 8,
        GS_TOP_MODULE = 8,
        GS_UI_POP = 8,
        GS_UI_MODAL = 8,
        GS_UI_TOP = 8,
        BOTTOM = 8,
        GS_UI_MODULE = 8,
        GS_UI_MODULE_2 = 8,

        // A panel opened by its id (OpenPanelManager: an NPC's, a notice's, a new play's): it
        // opens on the panels in place of those open, as the town's dungeon map does.
        GS_PANEL = 11,

        // Private chat, and the new-function animation of the tutorial.
        GS_UI_MODULE_3 = 10,
        GS_UI_MODULE_4 = 10,

        // Another player's details, which the callers close as GS_UI_MODULE_2: on the panels.
        GS_UI_MESSAGE_BOX = 12,
        GS_UI_LOWER = 12,

        // The item popups, over the panels and their dialogs.
        GS_UI_PRIORITY_DIALOG = 13,
        GS_UI_SECONDARY = 13,

        // The fight scene and the dialogs that end a fight.
        GS_UI_FIGHT = 14,
        GS_UI_FIGHT_SCENE_DIALOG = 15,

        // Animations and the tutorial's guide objects.
        GS_UI_ANIM = 16,
        GS_UI_ANIM_ANCHOR = 16,

        // Level-up popups.
        GS_POPUP = 18,
        GS_UI_ERROR = 18,

        // The tutorial.
        GS_UI_HELP = 19,
    }

    /// <summary>
    /// The layers that have an anchor of their own, from the back to the front, and the names of
    /// those anchors. The scene's UI camera holds them as its children; ISceneController orders
    /// anchors by name, which these names keep in this order.
    /// </summary>
    private static readonly ANCHOR_LAYER[] OWN_ANCHOR_LAYERS =
    {
        ANCHOR_LAYER.GS_MESSAGE,
        ANCHOR_LAYER.GS_UI_MAIN,
        ANCHOR_LAYER.GS_UI_MODULE_3,
        ANCHOR_LAYER.GS_UI_SECONDARY,
        ANCHOR_LAYER.GS_UI_FIGHT,
        ANCHOR_LAYER.GS_UI_FIGHT_SCENE_DIALOG,
        ANCHOR_LAYER.GS_UI_ANIM,
        ANCHOR_LAYER.GS_POPUP,
        ANCHOR_LAYER.GS_UI_HELP,
    };
    public static readonly string[] OWN_ANCHOR_NAMES =
    {
        "07_Message",
        "08_Panels",
        "10_Chat",
        "13_Popup",
        "14_Fight",
        "15_FightDialog",
        "16_Anim",
        "18_Popup",
        "19_Help",
    };

    /// <summary>
    /// Names under which some callers pass a camera and a layer.
    /// </summary>
    public static class AnchorPos
    {
        public const CAMERA_LAYER UPPER_LEFT = CAMERA_LAYER.GS_UI;
    }

    public static class GoType
    {
        public const CAMERA_LAYER GT_Common_Static = CAMERA_LAYER.GS_UI;
    }

    public static class CommonGo
    {
        public const ANCHOR_LAYER GC_WarriorDetailPanel = ANCHOR_LAYER.GS_UI_MAIN;
    }

    /// <summary>
    /// The world boss's pages open over the adventure hub, on the panels.
    /// </summary>
    public enum ANCHOR_PANEL
    {
        CURRENT_PANEL = (int)ANCHOR_LAYER.GS_UI_MODULE,
    }

    public enum GAMESCENE_UILAYER
    {
        OTHERPANEL = (int)ANCHOR_LAYER.GS_UI_MAIN,
    }

    public enum GameObjectLayer
    {
        NormalMain = (int)CAMERA_LAYER.GS_UI,
    }

    public enum GameObjectRendererLayer
    {
        MainTop = (int)ANCHOR_LAYER.GS_UI_MAIN,
    }

    /// <summary>
    /// The kind of object a panel shows on a layer; the layer alone decides where it goes.
    /// </summary>
    public enum GO_TYPE
    {
        STORE = 1,
    }

    /// <summary>
    /// A module's panel, by the layer it opens on: the feedback opens from the main menu.
    /// </summary>
    public enum GameModule
    {
        GM_038_FEEDBACK = (int)ANCHOR_LAYER.GS_UI_MAIN,
    }

    /// <summary>
    /// The camera of the modal backgrounds, which is the one UI camera.
    /// </summary>
    public const CAMERA_LAYER GS_MODAL_BACKGROUND = CAMERA_LAYER.GS_UI;

    /// <summary>
    /// Called with the dialog's layer and the button pressed. The dialog stays open until the
    /// callee closes it.
    /// </summary>
    public delegate void NormalModalDelegate(ANCHOR_LAYER anchorLayer, ENModalButtonIndex btnIdx);

    static GameSceneController instance;
    public static GameSceneController Instance
    {
        get { return instance; }
    }

    CameraAnchorInfo cameraInfo;
    Dictionary<int, AnchorDepth> layerAnchors = new Dictionary<int, AnchorDepth>();

    /// <summary>
    /// The main menu, which stays at the bottom of the panels.
    /// </summary>
    GameObject mainMenuGO;

    /// <summary>
    /// Panels hidden by HideNowPanel, in the order they were hidden.
    /// </summary>
    List<GameObject> hiddenObjs = new List<GameObject>();

    /// <summary>
    /// The objects shown as dialogs (ShowCustomModalDialog, the message, cost and reward dialogs);
    /// ShowGO shows panels.
    /// </summary>
    HashSet<GameObject> dialogs = new HashSet<GameObject>();

    /// <summary>
    /// What a dialog closed with a request out was shown over, until the replies are in: the
    /// reply's own close of that dialog (a take-off's) finds it gone and leaves this open.
    /// </summary>
    GameObject closedDialogOver;

    public override void OnAwake()
    {
        instance = this;
        PoolManager.CreateInstance();
        BagManager.CreateInstance();
        StoryTalkController.CreateInstance();
        NewMessageOnMainUIManager.CreateInstance();

        cameraInfo = AllCameras[(int)CAMERA_LAYER.GS_UI];
        for (int i = 0; i < OWN_ANCHOR_LAYERS.Length; i++)
        {
            AnchorDepth anchor = cameraInfo.allAnchors.Find(a => a.gameObject.name == OWN_ANCHOR_NAMES[i]);
            if (anchor == null)
            {
                Debug.LogError("Anchor not found: " + OWN_ANCHOR_NAMES[i]);
                continue;
            }
            layerAnchors[(int)OWN_ANCHOR_LAYERS[i]] = anchor;
        }
    }

    protected override void OnStart()
    {
        BlockManager.Instance().HideLoading();
        SoundManager.Instance().PlayGameSceneMusic();
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        if (instance == this)
            instance = null;
    }

    #region layers

    /// <summary>
    /// The layer whose anchor holds what is shown on anchorLayer: the layer itself, or the panels.
    /// </summary>
    int OwnLayer(int anchorLayer)
    {
        return layerAnchors.ContainsKey(anchorLayer) ? anchorLayer : (int)ANCHOR_LAYER.GS_UI_MAIN;
    }

    Transform GetAnchor(int anchorLayer)
    {
        return layerAnchors[OwnLayer(anchorLayer)].transform;
    }

    /// <summary>
    /// The object shown last on the layer, or null when the layer is empty.
    /// </summary>
    Transform GetTopChild(int anchorLayer)
    {
        Transform parent = GetAnchor(anchorLayer);
        if (parent.childCount == 0)
        {
            return null;
        }
        return parent.GetChild(parent.childCount - 1);
    }

    /// <summary>
    /// Takes the object off its layer at once, so a ShowGO or DestroyGO later in this frame sees
    /// the layer without it, and destroys it.
    /// </summary>
    void RemoveGO(Transform child)
    {
        hiddenObjs.Remove(child.gameObject);
        dialogs.Remove(child.gameObject);
        child.parent = null;
        GameObject.Destroy(child.gameObject);
    }

    /// <summary>
    /// Tells the help manager that a panel or dialog opened or closed on the panels, or an item
    /// popup on its layer; the tutorial's steps wait for these. As panels and module dialogs share
    /// the panels, an opening or closing there is a module dialog's when the step waits for one,
    /// else a panel's. Other layers tell nothing.
    /// </summary>
    void TellHelp(int anchorLayer, bool opened)
    {
        // A module that closes every panel as it starts has no step yet: nothing waits then.
        HelpManager help = HelpManager.Instance();
        HelpStep step = help == null ? null : help.GetNowHelpStep();
        if (step == null)
        {
            return;
        }
        HelpStepTriggerCondition cond = new HelpStepTriggerCondition();
        switch (OwnLayer(anchorLayer))
        {
            case (int)ANCHOR_LAYER.GS_UI_MAIN:
                HelpStepTriggerConditionType dialog = opened ? HelpStepTriggerConditionType.Cond_ModuleDialogOpen : HelpStepTriggerConditionType.Cond_ModuleDialogClosed;
                cond.condType = step.nextStepCond.condType == dialog ? dialog
                    : opened ? HelpStepTriggerConditionType.Cond_PanelSwitchOn : HelpStepTriggerConditionType.Cond_PanelSwitchOff;
                break;
            case (int)ANCHOR_LAYER.GS_UI_SECONDARY:
                cond.condType = opened ? HelpStepTriggerConditionType.Cond_ModuleDialogOpen_2 : HelpStepTriggerConditionType.Cond_ModuleDialogClosed_2;
                break;
            default:
                return;
        }
        help.OnFinishStepTrigger(cond);
        help.OnStepTrigger(cond);
    }

    public override void ShowGO(int cameraLayer, int anchorLayer, GameObject go)
    {
        if (anchorLayer == (int)ANCHOR_LAYER.GS_PANEL)
        {
            RemoveFromLayer(anchorLayer, true);
        }
        UIHelper.AddGO2ExistPanel(GetAnchor(anchorLayer).gameObject, go);
        StartCoroutine(TellHelpOpened(anchorLayer));
    }

    /// <summary>
    /// A panel binds its buttons as it starts, and the step that follows points at them; a panel
    /// of tabs opens its first page as it starts, and that page binds its own a frame later: the
    /// opening is told two frames on, once both have started.
    /// </summary>
    IEnumerator TellHelpOpened(int anchorLayer)
    {
        yield return null;
        yield return null;
        TellHelp(anchorLayer, true);
    }

    public void ShowGO(uint cameraLayer, uint anchorLayer, GameObject go)
    {
        ShowGO((int)cameraLayer, (int)anchorLayer, go);
    }

    public void ShowGO(CAMERA_LAYER cameraLayer, ANCHOR_LAYER anchorLayer, GameObject go)
    {
        ShowGO((int)cameraLayer, (int)anchorLayer, go);
    }

    public void ShowGO(ANCHOR_LAYER anchorLayer, GO_TYPE goType, GameObject go)
    {
        ShowGO((int)CAMERA_LAYER.GS_UI, (int)anchorLayer, go);
    }

    /// <summary>
    /// Loads the prefab at prefabPath, shows a copy of it on the layer and returns the copy; null
    /// when there is no such prefab.
    /// </summary>
    public GameObject ShowGO(CAMERA_LAYER cameraLayer, ANCHOR_LAYER anchorLayer, string prefabPath)
    {
        GameObject prefab = ResourceLoader.GetPrefab(prefabPath);
        if (prefab == null)
        {
            Debug.LogError("Prefab not found: " + prefabPath);
            return null;
        }
        GameObject go = Object.Instantiate(prefab) as GameObject;
        ShowGO(cameraLayer, anchorLayer, go);
        return go;
    }

    /// <summary>
    /// Takes the panel shown last on the layer away, passing over the dialogs shown after it (the
    /// mail shows its reward, then closes), or with all set every object on it. The main menu at
    /// the bottom of the panels stays.
    /// </summary>
    void RemoveFromLayer(int anchorLayer, bool all)
    {
        Transform parent = GetAnchor(anchorLayer);
        bool removed = false;
        for (int i = parent.childCount - 1; i >= 0 && (all || !removed); i--)
        {
            Transform child = parent.GetChild(i);
            if (child.gameObject != mainMenuGO && (all || !dialogs.Contains(child.gameObject)))
            {
                RemoveGO(child);
                removed = true;
            }
        }
        if (removed)
        {
            TellHelp(anchorLayer, false);
            ReloadMapInTown();
        }
    }

    /// <summary>
    /// Takes the dialog whose button was pressed, else the dialog shown last on the layer away;
    /// with none open, the panel shown last, as the details opened with ShowGO close as dialogs,
    /// unless a dialog over it closed awaiting this reply.
    /// </summary>
    void RemoveDialogFromLayer(int anchorLayer)
    {
        Transform parent = GetAnchor(anchorLayer);
        // A dialog's own button closes that dialog, though another opened over it since.
        Transform own = UICamera.selectedObject == null ? null : UICamera.selectedObject.transform;
        while (own != null && !(own.parent == parent && dialogs.Contains(own.gameObject)))
        {
            own = own.parent;
        }
        for (int i = parent.childCount - 1; i >= 0; i--)
        {
            Transform child = parent.GetChild(i);
            if (dialogs.Contains(child.gameObject) && (own == null || child == own))
            {
                RemoveGO(child);
                Transform top = GetTopChild(anchorLayer);
                if (top != null && BlockManager.Instance().IsAwaitingReply())
                {
                    closedDialogOver = top.gameObject;
                    StartCoroutine(ForgetClosedDialogOver(closedDialogOver));
                }
                TellHelp(anchorLayer, false);
                ReloadMapInTown();
                return;
            }
        }
        Transform last = GetTopChild(anchorLayer);
        if (last != null && last.gameObject == closedDialogOver)
        {
            closedDialogOver = null;
            return;
        }
        RemoveFromLayer(anchorLayer, false);
    }

    /// <summary>
    /// A reply is handled as it arrives: once none is awaited, what the dialog was over closes
    /// as a panel again.
    /// </summary>
    IEnumerator ForgetClosedDialogOver(GameObject over)
    {
        while (BlockManager.Instance().IsAwaitingReply())
        {
            yield return null;
        }
        if (closedDialogOver == over)
        {
            closedDialogOver = null;
        }
    }

    /// <summary>
    /// Shows a copy of the prefab on the layer as a dialog, as ShowCustomModalDialog does.
    /// </summary>
    GameObject ShowDialog(ANCHOR_LAYER anchorLayer, string prefabPath)
    {
        GameObject go = ShowGO(CAMERA_LAYER.GS_UI, anchorLayer, prefabPath);
        if (go != null)
        {
            dialogs.Add(go);
        }
        return go;
    }

    /// <summary>
    /// A fight releases the town's map; with no panel or dialog left over the main menu and no
    /// fight running, the town is shown again.
    /// </summary>
    void ReloadMapInTown()
    {
        if (MapController.Instance != null && !CheckIfOpenMainUI()
            && (FightController.Instance == null || !FightController.Instance.IsFighting))
        {
            MapController.Instance.LoadMapIfNeeded(null);
        }
    }

    /// <summary>
    /// Closes the panel shown last on the layer; DestroyAllGO empties the layer.
    /// </summary>
    public override void DestroyGO(int cameraLayer, int anchorLayer)
    {
        RemoveFromLayer(anchorLayer, false);
    }

    public void DestroyGO(uint cameraLayer, uint anchorLayer)
    {
        RemoveFromLayer((int)anchorLayer, false);
    }

    public void DestroyGO(CAMERA_LAYER cameraLayer, ANCHOR_LAYER anchorLayer)
    {
        RemoveFromLayer((int)anchorLayer, false);
    }

    public void DestroyGO(ANCHOR_LAYER anchorLayer, GO_TYPE goType)
    {
        RemoveFromLayer((int)anchorLayer, false);
    }

    /// <summary>
    /// Closes the module's panel, by the layer it opens on. A call DestroyGO(0, layer) also binds
    /// here, as a constant 0 converts to the enum; the number is then the layer all the same.
    /// </summary>
    public void DestroyGO(ANCHOR_LAYER anchorLayer, int gameModule)
    {
        RemoveFromLayer(gameModule, false);
    }

    /// <summary>
    /// Empties the layer, down to the main menu on the panels.
    /// </summary>
    public void DestroyAllGO(int cameraLayer, int anchorLayer)
    {
        RemoveFromLayer(anchorLayer, true);
    }

    public void DestroyAllGO(uint cameraLayer, uint anchorLayer)
    {
        RemoveFromLayer((int)anchorLayer, true);
    }

    public void DestroyAllGO(CAMERA_LAYER cameraLayer, ANCHOR_LAYER anchorLayer)
    {
        RemoveFromLayer((int)anchorLayer, true);
    }

    public void DestroyAllGO(ANCHOR_LAYER anchorLayer, GO_TYPE goType)
    {
        RemoveFromLayer((int)anchorLayer, true);
    }

    /// <summary>
    /// Empties the layer and shows go on it.
    /// </summary>
    public void DestroyAndShow(CAMERA_LAYER cameraLayer, ANCHOR_LAYER anchorLayer, GameObject go)
    {
        RemoveFromLayer((int)anchorLayer, true);
        ShowGO(cameraLayer, anchorLayer, go);
    }

    /// <summary>
    /// The object shown last on the layer; on the panels the main menu when no panel is open.
    /// Null when the layer is empty.
    /// </summary>
    public GameObject GetNowObj(CAMERA_LAYER cameraLayer, ANCHOR_LAYER anchorLayer)
    {
        Transform top = GetTopChild((int)anchorLayer);
        return top == null ? null : top.gameObject;
    }

    public Rect GetScreenSizeOfCamera(CAMERA_LAYER cameraLayer)
    {
        return GetScreenSizeOfCamera((int)cameraLayer);
    }

    /// <summary>
    /// True while a panel or a dialog is open over the main menu.
    /// </summary>
    public bool CheckIfOpenMainUI()
    {
        Transform top = GetTopChild((int)ANCHOR_LAYER.GS_UI_MAIN);
        return (top != null && top.gameObject != mainMenuGO)
            || GetTopChild((int)ANCHOR_LAYER.GS_UI_SECONDARY) != null;
    }

    /// <summary>
    /// Hides the panel in front, as a fight starts.
    /// </summary>
    public void HideNowPanel()
    {
        Transform top = GetTopChild((int)ANCHOR_LAYER.GS_UI_MAIN);
        if (top != null && top.gameObject.activeSelf)
        {
            top.gameObject.SetActive(false);
            hiddenObjs.Add(top.gameObject);
        }
    }

    /// <summary>
    /// Shows again the panel HideNowPanel hid last.
    /// </summary>
    public void ShowNowPanel()
    {
        if (hiddenObjs.Count == 0)
        {
            return;
        }
        GameObject go = hiddenObjs[hiddenObjs.Count - 1];
        hiddenObjs.RemoveAt(hiddenObjs.Count - 1);
        if (go != null)
        {
            go.SetActive(true);
        }
    }

    /// <summary>
    /// Shows again every panel HideNowPanel hid.
    /// </summary>
    public void ShowHiddenObjs()
    {
        while (hiddenObjs.Count > 0)
        {
            ShowNowPanel();
        }
    }

    #endregion

    #region main menu

    /// <summary>
    /// Puts the main menu at the bottom of the panels, once.
    /// </summary>
    public void ShowMainMenu()
    {
        if (mainMenuGO != null)
        {
            return;
        }
        // The first role load shows it before any panel can open, so it is the bottom of the panels.
        mainMenuGO = ShowGO(CAMERA_LAYER.GS_UI, ANCHOR_LAYER.GS_UI_MAIN, Consts.GamePrefabPath + Consts.GM_00MainMenu);
    }

    /// <summary>
    /// Called once the role data is in. Nothing in the client reads a first count of equipment or
    /// skills, so there is nothing to keep here.
    /// </summary>
    public void SetPrimiEquipNumAndSkillNum()
    {
    }

    #endregion

    #region modal dialogs

    /// <summary>
    /// Shows a dialog of the caller's own on the layer. CloseModalDialog takes it away.
    /// </summary>
    public void ShowCustomModalDialog(ANCHOR_LAYER anchorLayer, GameObject go)
    {
        ShowGO(CAMERA_LAYER.GS_UI, anchorLayer, go);
        dialogs.Add(go);
    }

    /// <summary>
    /// Takes away the dialog whose button was pressed, else the dialog shown last on the layer
    /// (with none open, the panel shown last); what it was opened over stays. The main menu is
    /// never taken away.
    /// </summary>
    public void CloseModalDialog(ANCHOR_LAYER anchorLayer)
    {
        RemoveDialogFromLayer((int)anchorLayer);
    }

    /// <summary>
    /// Shows the message dialog: content, an optional title, a left button (left out when its text
    /// is empty), a right button, and the close button when showCloseBtn is set. Each button calls
    /// del with the layer and the button's index.
    /// </summary>
    public void ShowModalDialog(ANCHOR_LAYER anchorLayer, bool showCloseBtn, string content, string leftBtnText, string rightBtnText, NormalModalDelegate del, string title = "")
    {
        GameObject go = ShowDialog(anchorLayer, Consts.GamePrefabPath + Consts.GM_008Modal);
        if (go == null)
        {
            return;
        }
        SpriteLink sl = go.GetComponent<SpriteLink>();
        LanguageManager.Instance.SetSpriteText(sl.GetSpriteText("content"), content);
        LanguageManager.Instance.SetSpriteText(sl.GetSpriteText("title"), title);

        UIButton leftBtn = sl.GetButton("leftBtn");
        leftBtn.gameObject.SetActive(!string.IsNullOrEmpty(leftBtnText));
        LanguageManager.Instance.SetSpriteText(sl.GetSpriteText("leftText"), leftBtnText);
        BindModalButton(leftBtn.gameObject, anchorLayer, ENModalButtonIndex.LEFT, del);

        LanguageManager.Instance.SetSpriteText(sl.GetSpriteText("rightText"), rightBtnText);
        BindModalButton(sl.GetButton("rightBtn").gameObject, anchorLayer, ENModalButtonIndex.RIGHT, del);

        UIButton closeBtn = sl.GetButton("closeBtn");
        closeBtn.gameObject.SetActive(showCloseBtn);
        BindModalButton(closeBtn.gameObject, anchorLayer, ENModalButtonIndex.CLOSE, del);
    }

    void BindModalButton(GameObject btn, ANCHOR_LAYER anchorLayer, ENModalButtonIndex idx, NormalModalDelegate del)
    {
        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(btn);
        msg.target = gameObject;
        msg.functionName = "OnClickModalBtn";
        msg.data = new object[] { anchorLayer, idx, del };
    }

    void OnClickModalBtn(GameObject btn)
    {
        object[] data = btn.GetComponent<UIButtonMessage>().data as object[];
        NormalModalDelegate del = (NormalModalDelegate)data[2];
        if (del != null)
        {
            del((ANCHOR_LAYER)data[0], (ENModalButtonIndex)data[1]);
        }
    }

    /// <summary>
    /// Asks the player to confirm a cost before sure runs with data, unless the player has turned
    /// this reminder off, in which case sure runs at once. A ticked "noRemind" box turns it off.
    /// </summary>
    public void ShowCostModalDialogByParam(ANCHOR_LAYER anchorLayer, ERemindTipType remindType, EConsumptionParams costType, uint cost, object data, string text, OnClickSureDelegate sure)
    {
        if (!SystemConfigSave.Instance().CheckShouldRemind(remindType))
        {
            sure(data);
            return;
        }

        GameObject go = ShowDialog(anchorLayer, Consts.GamePrefabPath + Consts.GM_035ConsumeModal);
        if (go == null)
        {
            return;
        }
        SpriteLink sl = go.GetComponent<SpriteLink>();
        string costText = LanguageManager.Instance.GetTextById(costType.ToString()) + cost;
        LanguageManager.Instance.SetSpriteText(sl.GetSpriteText("content"), string.IsNullOrEmpty(text) ? costText : text + "\n" + costText);

        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(sl.GetButton("sureBtn").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickCostSure";
        msg.data = new object[] { anchorLayer, remindType, data, sure, sl.GetCheckBox("noRemind") };

        msg = UIButtonMessage.AttachUIButtonMessageForGO(sl.GetButton("cancelBtn").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickCostCancel";
        msg.data = anchorLayer;
    }

    /// <summary>
    /// As ShowCostModalDialogByParam, with the gold price the consumption row holds, as the gift
    /// list shows it; the level a level gift's row also names is what it needs, not what it costs.
    /// </summary>
    public void ShowCostModalDialogByConsumptionId(ANCHOR_LAYER anchorLayer, ERemindTipType remindType, uint consumptionId, object data, string text, OnClickSureDelegate sure)
    {
        ConsumptionTemplate consumption = ConfigInstance.Instance().GetConsumption(consumptionId);
        ShowCostModalDialogByParam(anchorLayer, remindType, EConsumptionParams.CP_Gold, consumption.GetConsumptionParamByType(EConsumptionParams.CP_Gold), data, text, sure);
    }

    void OnClickCostSure(GameObject btn)
    {
        object[] data = btn.GetComponent<UIButtonMessage>().data as object[];
        UIToggle noRemind = data[4] as UIToggle;
        if (noRemind != null && noRemind.value)
        {
            SystemConfigSave.Instance().CloseRemindTip((ERemindTipType)data[1]);
        }
        CloseModalDialog((ANCHOR_LAYER)data[0]);
        ((OnClickSureDelegate)data[3])(data[2]);
    }

    void OnClickCostCancel(GameObject btn)
    {
        CloseModalDialog((ANCHOR_LAYER)btn.GetComponent<UIButtonMessage>().data);
    }

    #endregion

    #region notices, rewards and animations

    public void ShowError(string text)
    {
        ShowErrorGO(text);
    }

    /// <summary>
    /// A line of text of the given size that rises from the middle of the screen and goes away.
    /// </summary>
    public void ShowNotice(string text, int size)
    {
        GameObject go = ShowGO(CAMERA_LAYER.GS_UI, ANCHOR_LAYER.GS_UI_ANIM, Consts.GamePrefabPath + Consts.GM_RewardGO);
        if (go == null)
        {
            return;
        }
        UILabel label = NGUITools.GetComponentInChildren<UILabel>(go);
        label.fontSize = size;
        LanguageManager.Instance.SetSpriteText(label, text);
        RiseAndDestroy(go);
    }

    /// <summary>
    /// The success animation with text on it.
    /// </summary>
    public void PlaySuccessAnim(string text)
    {
        GameObject go = ShowGO(CAMERA_LAYER.GS_UI, ANCHOR_LAYER.GS_UI_ANIM, Consts.GamePrefabPath + Consts.Ani001_ChengGong);
        if (go == null)
        {
            return;
        }
        LanguageManager.Instance.SetSpriteText(NGUITools.GetComponentInChildren<UILabel>(go), text);
        RiseAndDestroy(go);
    }

    void RiseAndDestroy(GameObject go)
    {
        TweenPosition tween = go.AddComponent<TweenPosition>();
        tween.from = Vector3.zero;
        tween.to = new Vector3(0f, 120f, 0f);
        tween.duration = 1.5f;
        tween.eventReceiver = gameObject;
        tween.callWhenFinished = "OnRiseEnd";
    }

    void OnRiseEnd(UITweener tween)
    {
        if (tween.transform.parent != null)
        {
            RemoveGO(tween.transform);
        }
    }

    /// <summary>
    /// Shows an animation prefab on the animation layer; it takes itself away, or the caller does.
    /// </summary>
    public void ShowAnim(string prefabPath)
    {
        ShowGO(CAMERA_LAYER.GS_UI, ANCHOR_LAYER.GS_UI_ANIM, prefabPath);
    }

    /// <summary>
    /// The list of a reward just received, as a dialog that closes itself. The mail and the slave
    /// screens pass false as the last argument; the list is the same either way.
    /// </summary>
    public void ShowRewards(PBLootReward reward, string title = "", bool notify = true)
    {
        GameObject go = ShowDialog(ANCHOR_LAYER.GS_UI_MODULE, Consts.GamePrefabPath + Consts.GM_060HuoDeDaoJu);
        if (go == null)
        {
            return;
        }
        go.GetComponent<GetRewardController>().InitRewardInfo(reward, title);
    }

    /// <summary>
    /// Shows a fight's loot when it holds anything.
    /// </summary>
    public void CheckLootRewardContantNewItem(PBLootReward reward)
    {
        if (reward.param_awards.Count > 0 || reward.template_awards.Count > 0 || reward.equips.Count > 0
            || reward.warrior_cards.Count > 0 || reward.org_air.Count > 0 || reward.skill.Count > 0
            || reward.form_book.Count > 0 || reward.words.Count > 0)
        {
            ShowRewards(reward);
        }
    }

    #endregion

    #region item details

    /// <summary>
    /// The details of an item template.
    /// </summary>
    public void ShowItem(uint templateId)
    {
        InitTemplateItemSecondaryUI(templateId, ENModalType.Check);
    }

    public void InitTemplateItemSecondaryUI(uint templateId, ENModalType modalType)
    {
        ShowItemDetail(Consts.GM_ItemInfo, templateId, 0);
    }

    /// <summary>
    /// An equipment's details; a worn piece's lead on to its strengthen page (the first-equipment
    /// guide's zhuangbeiForHelp).
    /// </summary>
    public void InitEquipItemSecondaryUI(WrapEquip equip, ENModalType modalType, bool isChange)
    {
        GameObject go = ShowItemDetail(Consts.GM_EquipInfo, equip.equip.template_id, equip.equip.level);
        if (go == null)
        {
            return;
        }
        UIButton strengthen = go.GetComponent<SpriteLink>().GetButton("strengthen");
        strengthen.gameObject.SetActive(modalType == ENModalType.hasWeared);
        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(strengthen.gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickStrengthenEquip";
        msg.data = new WrapPBUniqueId(equip.equip.id);
    }

    void OnClickStrengthenEquip(GameObject btn)
    {
        CloseModalDialog(ANCHOR_LAYER.GS_UI_SECONDARY);
        ShowEquipStrengthen(btn.GetComponent<UIButtonMessage>().data as WrapPBUniqueId);
    }

    /// <summary>
    /// Opens the piece's strengthen page on the panels, at its strengthen tab.
    /// </summary>
    public void ShowEquipStrengthen(WrapPBUniqueId id)
    {
        GameObject prefab = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_013Equip);
        if (prefab == null)
        {
            Debug.LogError("Prefab not found: " + Consts.GM_013Equip);
            return;
        }
        GameObject go = Instantiate(prefab) as GameObject;
        EquipStrengthenPanel panel = go.GetComponent<EquipStrengthenPanel>();
        // The panel reads the piece and its start tab in its Start, so both are set before.
        panel.SetInitInfo(id);
        panel.SetStartPanelIndex(EquipStrengthenPanel.EquipStrengthenPanelIndex.Strengthen);
        ShowGO(CAMERA_LAYER.GS_CMAP, ANCHOR_LAYER.GS_UI_MAIN, go);
    }

    /// <summary>
    /// A gem's details. A gem set in a worn equipment shows its level and, while its row names a
    /// gem it merges into, the upgrade that merges it in place with gems of its kind from the bag.
    /// </summary>
    public void InitGemItemSecondaryUI(uint gemId, ENModalType modalType, WrapPBUniqueId equipId, int slot)
    {
        if (modalType != ENModalType.hasWeared)
        {
            ShowItemDetail(Consts.GM_ItemInfo, gemId, 0);
            return;
        }
        ItemBase item = ConfigInstance.Instance().GetItem(gemId);
        GemBase gem = item == null ? null : ((GemConfig)ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Gem)).GetGemById(item.SublistID);
        GameObject go = ShowItemDetail(Consts.GM_013Equip_GemInfo, gemId, gem == null ? 0 : gem.level);
        if (go == null)
        {
            return;
        }
        UIButton upgrade = go.GetComponent<SpriteLink>().GetButton("upgrade");
        upgrade.gameObject.SetActive(gem != null && gem.afterGemId != GemConfig.INVALID_COMBINE_DEST);
        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(upgrade.gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickUpgradeGem";
        msg.data = new object[] { equipId, slot };
    }

    void OnClickUpgradeGem(GameObject btn)
    {
        object[] data = btn.GetComponent<UIButtonMessage>().data as object[];
        protocol.CGGemInEquipSyntheticReq req = new protocol.CGGemInEquipSyntheticReq();
        req.id = ((WrapPBUniqueId)data[0]).m_uniqueId;
        req.index = (uint)(int)data[1];
        CloseModalDialog(ANCHOR_LAYER.GS_UI_SECONDARY);
        GSNetManager.Instance.SendData("protocol.CGGemInEquipSyntheticReq", req, false);
    }

    public void InitSkillItemSecondaryUI(WrapSkill skill, ENModalType modalType, bool isChange)
    {
        ShowItemDetail(Consts.GM_SkillInfo, skill.skill.template_id, skill.skill.level);
    }

    public void InitSkillItemSecondaryUI(WrapSkill skill, ENModalType modalType, bool isChange, int hurt)
    {
        InitSkillItemSecondaryUI(skill, modalType, isChange);
    }

    public void InitSkillItemSecondaryUI(WrapSkill skill, ENModalType modalType, bool isChange, uint hurt)
    {
        InitSkillItemSecondaryUI(skill, modalType, isChange);
    }

    public void InitWarriorSecondaryUI(WrapWarrior warrior, ENModalType modalType, bool isChange = false)
    {
        ShowItemDetail(Consts.GM_ItemInfo, warrior.warrior.templateId, 0);
    }

    /// <summary>
    /// Shows the detail popup prefabName of an item: name, description, icon, quality, and the
    /// level when it has one. Its close button takes it away. Returns the popup, or null.
    /// </summary>
    GameObject ShowItemDetail(string prefabName, uint templateId, uint level)
    {
        ItemBase item = ConfigInstance.Instance().GetItem(templateId);
        if (item == null)
        {
            Debug.LogError("Item not found: " + templateId);
            return null;
        }
        GameObject go = ShowGO(CAMERA_LAYER.GS_UI, ANCHOR_LAYER.GS_UI_SECONDARY, Consts.GamePrefabPath + prefabName);
        if (go == null)
        {
            return null;
        }
        SpriteLink sl = go.GetComponent<SpriteLink>();
        LanguageManager.Instance.SetSpriteText(sl.GetSpriteText("name"), item.m_ItemName);
        LanguageManager.Instance.SetSpriteText(sl.GetSpriteText("desc"), item.explain);
        LanguageManager.Instance.SetSpriteText(sl.GetSpriteText("level"), level > 0 ? level.ToString() : string.Empty);
        IconDynAtlasManager.Instance.SetSprite(sl.GetPackedSprite("icon"), item.m_AtlasPath, item.m_SpriteName);
        UIHelper.SetQualitySpriteByQuality(sl.GetPackedSprite("quality"), item.Quality);

        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(sl.GetButton("closeBtn").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickCloseSecondaryUI";
        return go;
    }

    void OnClickCloseSecondaryUI()
    {
        CloseModalDialog(ANCHOR_LAYER.GS_UI_SECONDARY);
    }

    #endregion
}
