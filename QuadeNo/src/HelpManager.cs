/*
 * Runs scripted guide modules over the game UI. Awake builds every module in code. OnModuleTrigger
 * starts the first unfinished module that matches a game event, or queues the event while another
 * module runs. ProcessStep draws each step (a dialogue, a proxy button with a pointing hand over a
 * real button, a close-all or a fight wait) while a full-screen collider blocks other input. A
 * step advances when OnFinishStepTrigger and then OnStepTrigger receive its finish and next
 * events. Finished ids and the current position are saved to server settings, and
 * SetStoredModuleAndStep, HasBrokenHelp and ContinueStoredHelp replay an unfinished module from a
 * checkpoint.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Singleton MonoBehaviour that runs scripted guide modules one at a time. A module is an ordered
/// list of steps, and each step has two conditions: a finish condition that tears the step down and
/// a next condition that moves to the following step. Only one module is active at a time; triggers
/// that arrive while a module runs are queued in pendedModuleTrigger.
/// </summary>
public class HelpManager : MonoBehaviour
{
    /// <summary>
    /// When true, OnStepTrigger logs every step it moves to and FinishNowStep logs every step it
    /// tears down. The flag changes nothing else, so it can be switched off without affecting the
    /// guide flow.
    /// </summary>
    public bool OpenLog = true;
    /// <summary>
    /// Master switch. While false, OnModuleTrigger ignores every trigger, so no module ever starts.
    /// </summary>
    public static bool OPEN_HELP = false;

    /// <summary>
    /// The PlayerPrefs key gets "." plus the role id appended, so each role on the device keeps its
    /// own saved module and step.
    /// </summary>
    private string SAVED_MODULEID_KEY = "help.moduleId";
    /// <summary>
    /// Used only by SaveNowModuleAndStep, which reads it to decide whether to save and then writes
    /// it. SetStoredModuleAndStep restores the position from the server setting instead, so this
    /// device-local copy only keeps the method from sending a step that is not ahead of the one
    /// last saved here for the same module.
    /// </summary>
    private string SAVED_STEPINDEX_KEY = "help.stepIndex";

    /// <summary>
    /// Maps a module id, boxed as an int key, to its HelpModule object. Only AddNewModule fills it,
    /// called from Awake, and every lookup casts the value back with as HelpModule. The step lists
    /// held here are replaced and trimmed in place by InsertStep and DeleteInsertedStepWhenFinish,
    /// so a module's step count can differ from the count built in Awake while a run is in
    /// progress.
    /// </summary>
    public Hashtable modules = new Hashtable();
    /// <summary>
    /// Ids of modules that are finished or must not start again. Every trigger branch in
    /// OnModuleTrigger skips these ids.
    /// </summary>
    private HashSet<int> deletedModules = new HashSet<int>();

    private string buttonAnimPath = string.Empty;

    /// <summary>
    /// Half-transparent dim layer behind dialogue steps. ShowGrayBG sizes it to the screen and sets
    /// its scale to one. HideGrayBG, which FinishNowStep and HideAll both call, puts it back to
    /// scale zero.
    /// </summary>
    private UISprite grayBG;
    /// <summary>
    /// The single proxy button of the help layer. On dialogue steps it covers the whole screen. On
    /// button steps SetBtnPosition moves it over the real target, copies the target's collider size
    /// and centre, and hangs the pointing hand under it as a child.
    /// </summary>
    private UIButton screenBtn;
    /// <summary>
    /// Shown by ProcessStep for skippable modules or when the role flag is set, and hidden again by
    /// FinishHelpModule and OnClickSkipBtn.
    /// </summary>
    private UIButton skipBtn;
    /// <summary>
    /// Box collider on the help prefab root. EnableCollider and DisableCollider change nothing but
    /// its size: full screen to block input, zero width and height to let input through.
    /// </summary>
    private BoxCollider blockCollider;

    /// <summary>
    /// Screen size of the UI camera, read once in SetHelpGO. EnableCollider, ShowGrayBG and the
    /// full-screen screenBtn all size themselves from this cached value rather than querying the
    /// camera again.
    /// </summary>
    private Rect screenRect;

    /// <summary>
    /// Module and step restored from server settings at login. A value of -1 means there is nothing
    /// to resume. These two drive the checkpoint replay in HasBrokenHelp,
    /// GetStartHelpStepIdForBroken and GetNextHelpStepIndex.
    /// </summary>
    private int storedNowModule = -1;
    /// <summary>
    /// Clamped to 0 by SetStoredModuleAndStep and by HasBrokenHelp when it points past the end of
    /// the stored module. GetNextHelpStepIndex compares nowStepIndex with it to tell whether a
    /// replay is still catching up with the saved step.
    /// </summary>
    private int storedNowStepIndex = -1;

    /// <summary>
    /// -1 means no module is running. IsInHelp and most entry points test this value first.
    /// </summary>
    private int nowModule = -1;
    /// <summary>
    /// Index into the running module's steps list. OnModuleTrigger and ContinueStoredHelp set it
    /// for the first step and ProcessStep sets it for each later one. It counts positions in the
    /// list as lengthened by InsertStep, so an inserted fight-wait step at 0 moves every original
    /// step up by one.
    /// </summary>
    private int nowStepIndex = -1;

    /// <summary>
    /// Click forwarder on screenBtn. Its target is always this manager. Only its functionName
    /// changes, between the block-screen, normal-button and checkbox handlers, depending on what
    /// the current step points at.
    /// </summary>
    private UIButtonMessage btnMsg;
    /// <summary>
    /// Instance of the help prefab. Dialogue boxes, CG objects and the new-function fly-in copy are
    /// added under it. On button steps SetBtnPosition also gives it a message component that routes
    /// taps stopped by the block collider to OnClickScreen.
    /// </summary>
    private GameObject helpGO;

    private UIRoot myUIRoot;
    private UICamera myCamera;

    /// <summary>
    /// Real button the current step points at, found by ProcessStep. It is null on dialogue steps,
    /// which is how SetBtnPosition and OnClickScreen tell the two kinds of step apart, and
    /// FinishNowStep sets it back to null after each step.
    /// </summary>
    private GameObject nowBtnObj;
    /// <summary>
    /// The one dialogue box on screen, created by ShowIntro. Whether it exists also decides two
    /// other things: OnClickScreen shows no wrong-tap hint while it is present, and
    /// OnClickScreenBtnForBlockScreen checks it for a running typewriter effect before advancing.
    /// </summary>
    private GameObject introShowObj;

    /// <summary>
    /// Object created by a Content_CG step. A later CG step destroys the previous one before
    /// creating its own, so at most one exists.
    /// </summary>
    private GameObject CGObj;

    /// <summary>
    /// Hand animation that OnClickScreen sends toward the target after a wrong tap. While one
    /// exists, no second one is made. DestroyGuideGO removes it when its tween ends, and
    /// OnStepTrigger removes it on any step event.
    /// </summary>
    private GameObject nowGuideGO;

    private Hashtable originalPositionsOfBtn = new Hashtable();

    /// <summary>
    /// JSON-encoded and sent whole to the server every time a module completes. It is replaced by
    /// the decoded saved list on load.
    /// </summary>
    private ArrayList nowCompletedHelpModuleIdArray = new ArrayList();
    /// <summary>
    /// Triggers that arrived while another module was running. They are started first-in-first-out,
    /// one at a time, by ContinueProccessPendedModule. No two entries have the same type and both
    /// values.
    /// </summary>
    private List<HelpModuleTriggerCondition> pendedModuleTrigger = new List<HelpModuleTriggerCondition>();

    /// <summary>
    /// Cleared by OnDestroy, so after the old object is gone the next Instance() call rebuilds the
    /// manager, all its modules and its prefab from scratch.
    /// </summary>
    private static HelpManager instance = null;
    /// <summary>
    /// Creates the manager lazily the first time it is used. Returns null until GSNetManager
    /// exists, so callers must handle a null result during early startup.
    /// </summary>
    public static HelpManager Instance()
    {
        // Everything inside this block runs once per manager lifetime. Later calls return the
        // cached component at once.
        if (instance == null)
        {
            // Until the network manager exists, no manager is built and nothing is cached, so a
            // later call tries again from the start.
            if (GSNetManager.Instance == null)
            {
                return instance;
            }

            // A new object is always created here. A manager placed in a scene by hand is not
            // looked up or reused by this method.
            GameObject go = new GameObject("HelpManager");
            // Unity runs Awake inside AddComponent when the object is active, as a new GameObject
            // is. All modules are therefore registered in modules before this line returns, and so
            // before SetHelpGO runs.
            instance = go.AddComponent<HelpManager>();

            GameSceneController controller = GameSceneController.Instance;
            // Parents the manager under the help UI anchor so its overlay, collider and hand draw
            // above the game UI.
            controller.ShowGO(GameSceneController.CAMERA_LAYER.GS_UI,
                                 GameSceneController.ANCHOR_LAYER.GS_UI_HELP,
                                 go);
            // Position and scale are reset after parenting, so the overlay lines up with the help
            // anchor's origin no matter where the object was first created.
            go.transform.localPosition = Vector3.zero;
            go.transform.localScale = Vector3.one;

            // The help prefab carries the dim layer, the proxy button, the skip button and the
            // blocking collider that SetHelpGO looks up by name.
            GameObject helpGO = GameObject.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_37Help)) as GameObject;
            // Puts the prefab under the manager object inside the existing UI panel, so its
            // widgets are drawn by that panel together with the rest of the help layer.
            UIHelper.AddGO2ExistPanel(go, helpGO);
            helpGO.transform.localPosition = Vector3.zero;
            helpGO.transform.localScale = Vector3.one;

            // This must come after the parenting above, because SetHelpGO searches the manager's
            // parents for the UI root and the UI camera.
            instance.SetHelpGO(helpGO);
        }

        // This can still be null when the network manager was missing, and callers have to allow
        // for that.
        return instance;
    }

    /// <summary>
    /// Unity calls this when the manager's GameObject is destroyed. Without the reset, the static
    /// field would keep pointing at a destroyed component.
    /// </summary>
    void OnDestroy()
    {
        // Clears the static reference so the next Instance() call builds a fresh manager instead
        // of returning a destroyed one.
        instance = null;
    }

    /// <summary>
    /// Looks up the overlay widgets in the help prefab and hides them. It must run before any step
    /// is processed, because ProcessStep and SetBtnPosition use grayBG, screenBtn, btnMsg and
    /// blockCollider without null checks.
    /// </summary>
    public void SetHelpGO(GameObject go)
    {
        // These searches walk up from the manager's own object, so they only find the UI root and
        // camera once Instance() has parented the manager under the help anchor.
        myUIRoot = NGUITools.FindInParents<UIRoot>(gameObject);
        myCamera = NGUITools.FindInParents<UICamera>(gameObject);
        // Queried from the GS_UI camera layer, the same layer Instance() showed the manager on.
        // Every later full-screen size is based on it.
        screenRect = GameSceneController.Instance.GetScreenSizeOfCamera(GameSceneController.CAMERA_LAYER.GS_UI);

        helpGO = go;
        // Every widget lookup in the prefab goes through this SpriteLink by name. A name missing
        // from the prefab makes the uses below fail at once.
        SpriteLink sLink = helpGO.GetComponent<SpriteLink>();

        // The dim layer and the proxy button are fixed children of the prefab. Every step reuses
        // them rather than creating new ones.
        grayBG = sLink.GetPackedSprite("grayBG");
        screenBtn = sLink.GetButton("btn");
        // This single UIButtonMessage is retargeted on every step (block-screen tap, normal button
        // or checkbox) by SetBtnPosition.
        btnMsg = screenBtn.gameObject.AddComponent<UIButtonMessage>();

        //Hide UI
        grayBG.transform.localScale = Vector3.zero;
        // Scale zero hides the widgets without deactivating them, so they can be shown again by
        // setting the scale back to one.
        screenBtn.transform.localScale = Vector3.zero;

        // The collider is on the prefab root. SetBtnPosition gives this same object an
        // OnClickScreen message, so taps stopped by the block are the ones that produce the
        // wrong-tap hint.
        blockCollider = helpGO.GetComponent<BoxCollider>();

        // The skip button gets its own message component aimed at OnClickSkipBtn, separate from
        // btnMsg, so retargeting btnMsg on each step never affects it.
        skipBtn = sLink.GetButton("skip");
        UIButtonMessage skipBtnMsg = skipBtn.gameObject.AttachUIButtonMessageForGO();
        skipBtnMsg.target = gameObject;
        skipBtnMsg.functionName = "OnClickSkipBtn";
        // The skip button is shown only for skippable modules, or when the role's help-paused flag
        // is set (see ProcessStep).
        skipBtn.gameObject.SetActive(false);

        // Starts with input unblocked and every overlay piece hidden, so the game stays usable
        // until a module actually starts.
        HideAll();
    }

    /// <summary>
    /// True from the moment OnModuleTrigger or ContinueStoredHelp sets nowModule until
    /// FinishHelpModule or a -1 step clears it. InsertStep depends on this test, and
    /// OnModuleTrigger uses the same test to decide between starting and queuing.
    /// </summary>
    public bool IsInHelp()
    {
        return nowModule != -1;
    }

    /// <summary>
    /// 获得当前帮助的步骤,如果不在帮助中，返回Null
    /// </summary>
    /// <returns></returns>
    public HelpStep GetNowHelpStep()
    {
        // Returns null when no module runs, when the id is not registered, or when the step index
        // is out of range.
        if (nowModule == -1)
        {
            return null;
        }

        if (!modules.ContainsKey(nowModule))
        {
            return null;
        }

        // The cast yields null only for a value that is not a HelpModule. AddNewModule stores
        // nothing else, so a registered id always gives a module here.
        HelpModule module = modules[nowModule] as HelpModule;
        // The range check matters because inserted steps and checkpoint resumes change the step
        // count and the index.
        if (nowStepIndex == -1 || nowStepIndex >= module.steps.Count)
        {
            return null;
        }

        // While an inserted fight-wait step is present, index 0 returns that step rather than the
        // module's own first step.
        HelpStep step = module.steps[nowStepIndex];

        return step;
    }

    /// <summary>
    /// Same lookup as GetNowHelpStep without the step index. It returns null when no module runs or
    /// the running id is not registered.
    /// </summary>
    public HelpModule GetNowModule()
    {
        if (nowModule == -1)
        {
            return null;
        }

        if (!modules.ContainsKey(nowModule))
        {
            return null;
        }

        // Returns the stored object itself, so changes a caller makes to its step list affect the
        // running module.
        HelpModule module = modules[nowModule] as HelpModule;

        return module;
    }
    /// <summary>
    /// Builds every guide module in code. Module ids must be unique, since AddNewModule logs and
    /// drops duplicates. Step order is the play order. Checkpoint flags mark where a replay
    /// restarts: BigCheckPoint is a resume point, BigCheckPointAppend continues it, and
    /// SmallCheckPoint marks a step that must be redone unless a later step sets
    /// isOverLastSmallCheckPoint or the step itself sets isOverNowSmallCheckPoint.
    /// </summary>
    void Awake()
    {
        #region 剧情：新手刚进入主城
        {
            // Module 0 has 16 steps, numbered 0 to 15: four dialogues, a resume point at 4 and its
            // append step at 5, four more dialogues, a fight button at 10 that is a small
            // checkpoint, a fight wait at 11 that closes it, three dialogues, and a last fight
            // button at 15. The checkpoint examples in the resume methods use this numbering.
            HelpModule module0 = new HelpModule();
            // The id is the key in modules, the value put into deletedModules and the server's
            // completed list, and the number sent as the saved module.
            module0.moduleId = 0;
            // Cond_Level modules are matched on an exact value. No two Cond_Level modules built in
            // this method share a value, so the Hashtable order never decides which level module
            // starts.
            module0.moduleCond.condType = HelpModuleTriggerConditionType.Cond_Level;
            // Starts when OnModuleTrigger receives a Cond_Level trigger whose value equals this
            // one exactly.
            module0.moduleCond.condValue = 1;

            // Registering before the steps are added works because HelpModule is a reference type
            // (it is cast with as), so the steps added below end up in the stored object.
            AddNewModule(module0);

            // One variable is reused for every step. Each Add stores the current object before the
            // variable is pointed at a new one, so no two list entries share an object.
            HelpStep step = null;

            //Introduce 1
            step = new HelpStep();
            // Dialogue-only step. ProcessStep shows the dim layer, turns screenBtn into a
            // full-screen tap catcher and creates the dialogue box from the text id below.
            step.content.contentType = HelpContentType.Content_IntroduceOnly;
            // LanguageManager puts this text into the box's talk label. A null or empty id would
            // make ShowIntro remove the box and show nothing.
            step.content.introduceStrId = "help.module0.intro1";
            step.content.showPos = new Vector3(-100f, 20f, 0f);
            // ShowIntro resolves the portrait through three config tables in turn: the item, then
            // the warrior named by the item's SublistID, then that warrior's fight animation. If
            // any lookup fails, the text still shows but the portrait stays unset.
            step.content.warriorTemplateId = 1099;
            // False keeps the template id above. True would replace it with the player's own
            // warrior template.
            step.content.showSelf = false;
            // True selects the left-style dialogue prefab in ShowIntro. False selects the other
            // prefab.
            step.content.isLeft = true;

            // Both conditions are the same type, so a single tap raises Cond_TouchScreen once.
            // OnFinishStepTrigger tears the step down first, then OnStepTrigger moves on to step
            // 1.
            step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
            step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

            // Index 0 of module 0.
            module0.steps.Add(step);

            //Introduce 2
            step = new HelpStep();
            // The alternation between two speakers comes from isLeft and showSelf on each step,
            // not from the order of the steps.
            step.content.contentType = HelpContentType.Content_IntroduceOnly;
            step.content.introduceStrId = "help.module0.intro2";
            step.content.showPos = new Vector3(100f, -100f, 0f);
            // With showSelf set, ShowIntro replaces this value with the player's warrior template
            // id before any config lookup, so 0 itself is never looked up.
            step.content.warriorTemplateId = 0;
            step.content.showSelf = true;
            step.content.isLeft = false;

            step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
            step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

            module0.steps.Add(step);

            //Introduce 3
            step = new HelpStep();
            step.content.contentType = HelpContentType.Content_IntroduceOnly;
            step.content.introduceStrId = "help.module0.intro3";
            step.content.showPos = new Vector3(-100f, 20f, 0f);
            step.content.warriorTemplateId = 1099;
            step.content.showSelf = false;
            step.content.isLeft = true;

            step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
            step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

            module0.steps.Add(step);

            //Introduce 4
            step = new HelpStep();
            step.content.contentType = HelpContentType.Content_IntroduceOnly;
            step.content.introduceStrId = "help.module0.intro4";
            step.content.showPos = new Vector3(100f, -100f, 0f);
            step.content.warriorTemplateId = 0;
            step.content.showSelf = true;
            step.content.isLeft = false;

            step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
            step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

            module0.steps.Add(step);

            //Show btn 1
            step = new HelpStep();
            // Main UI button step. ProcessStep first closes all open panels, forces the command
            // line visible, and then finds the button by name in the main UI's SpriteLink.
            step.content.contentType = HelpContentType.Content_Button;
            step.content.btnFrom = ButtonFrom.ButtonFrom_MainUI;
            // This must be a transform name registered in the main UI SpriteLink. If it is missing
            // the step fails, and the caller then ends the module and records it as completed.
            step.content.btnName = "chuangdangForHelp";

            // Resume point. If the guide breaks after this, it restarts here.
            step.stepType = HelpStepType.BigCheckPoint;

            // The finish event comes from OnClickScreenBtnForNormalButton. That method first
            // forwards the tap to every message handler on the real button, so the button's own
            // action runs.
            step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
            // Panel-open events reach OnStepTrigger from outside this class. Until one arrives,
            // this step stays current with its hand and proxy already removed, while the block
            // collider still covers the screen.
            step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_PanelSwitchOn;

            // Index 4, the resume point for an unfinished run of module 0.
            module0.steps.Add(step);

            //Show btn 2
            step = new HelpStep();
            step.content.contentType = HelpContentType.Content_Button;
            // Panel steps search the panel on the GS_UI_PANEL anchor, which must be open by the
            // time this step is processed.
            step.content.btnFrom = ButtonFrom.ButtonFrom_Panel;
            step.content.btnName = "01ForHelp";

            // Belongs to the BigCheckPoint above it. GetNextHelpStepIndex stops on it during a
            // replay so that both steps are played again.
            step.stepType = HelpStepType.BigCheckPointAppend;

            // The click finishes the step, but it only advances when the next panel-open event
            // arrives.
            step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
            step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_PanelSwitchOn;

            // Index 5. During a replay, GetNextHelpStepIndex goes from 4 straight to this append
            // step before looking at anything else.
            module0.steps.Add(step);

            
            //Introduce 5
            step = new HelpStep();
            // Index 6. A replay whose saved step lies beyond step 9 skips the dialogues at 6 to 9,
            // because none of them is a checkpoint.
            step.content.contentType = HelpContentType.Content_IntroduceOnly;
            step.content.introduceStrId = "help.module0.intro5";
            step.content.showPos = new Vector3(-100f, 20f, 0f);
            step.content.warriorTemplateId = 1007;
            step.content.showSelf = false;
            step.content.isLeft = true;

            step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
            step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

            module0.steps.Add(step);

            //Introduce 6
            step = new HelpStep();
            step.content.contentType = HelpContentType.Content_IntroduceOnly;
            step.content.introduceStrId = "help.module0.intro6";
            step.content.showPos = new Vector3(100f, -100f, 0f);
            step.content.warriorTemplateId = 0;
            step.content.showSelf = true;
            step.content.isLeft = false;

            step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
            step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

            module0.steps.Add(step);

            //Introduce 7
            step = new HelpStep();
            step.content.contentType = HelpContentType.Content_IntroduceOnly;
            step.content.introduceStrId = "help.module0.intro7";
            step.content.showPos = new Vector3(-100f, 20f, 0f);
            step.content.warriorTemplateId = 1007;
            step.content.showSelf = false;
            step.content.isLeft = true;

            step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
            step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

            module0.steps.Add(step);

            //Introduce 8
            step = new HelpStep();
            step.content.contentType = HelpContentType.Content_IntroduceOnly;
            step.content.introduceStrId = "help.module0.intro8";
            step.content.showPos = new Vector3(100f, -100f, 0f);
            step.content.warriorTemplateId = 0;
            step.content.showSelf = true;
            step.content.isLeft = false;

            step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
            step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

            module0.steps.Add(step);

            //Show btn 3
            step = new HelpStep();
            step.content.contentType = HelpContentType.Content_Button;
            // Scroll-list step. The named list is taken from the SpriteLink of the panel on
            // GS_UI_PANEL, and the button is looked for inside the item at scrollListIndex.
            step.content.btnFrom = ButtonFrom.ButtonFrom_ScrollList;
            step.content.scrollListName = "list";
            // Item 0. With a fixed grid this is the grid's first child. With a dynamic grid it is
            // whatever the grid returns for index 0.
            step.content.scrollListIndex = 0;
            step.content.btnName = "fightForHelp";

            // Small checkpoint. If the guide breaks before the step below closes it, the replay
            // goes back to the previous BigCheckPoint.
            step.stepType = HelpStepType.SmallCheckPoint;

            // The click on the fight button only finishes the step. It does not advance it.
            step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
            // The step waits here for the server reply. A protocol event with any other name that
            // reaches OnStepTrigger is ignored while this step is current.
            step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_ProtoRecv;
            // Advances only when the received protocol name equals this string exactly.
            // OnStepTrigger compares it with Object.Equals.
            step.nextStepCond.condValue = "protocol.GCInstanceMonsterAck";

            // Index 10. A save here is replayed from step 4, going 4, 5, then 10, because no step
            // up to 10 closes this checkpoint.
            module0.steps.Add(step);

            //强行结束战斗
            step = new HelpStep();
            // Closes the preceding SmallCheckPoint. A break after this step no longer counts as
            // unfinished.
            step.isOverLastSmallCheckPoint = true;
            // No visible content. ProcessStep disables the block collider for this step because
            // its finish condition is Cond_FightEnd, so the fight can be played.
            step.content.contentType = HelpContentType.Content_None;
            // When the fight-end event reaches OnFinishStepTrigger, FinishNowStep blocks the
            // screen again, and then the main-menu command line is forced visible.
            step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_FightEnd;
            // Finish and next share a type, so a caller that sends the fight-end event to both
            // trigger methods ends and advances this step in one go.
            step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_FightEnd;

            // Index 11. For a save at 12 to 14, the backward walk meets this flag before reaching
            // step 10, so step 10 counts as closed. The open checkpoint at 15 still marks the run
            // as broken, and the replay goes 4, 5, then straight to 15.
            module0.steps.Add(step);

            //Introduce 9
            step = new HelpStep();
            step.content.contentType = HelpContentType.Content_IntroduceOnly;
            step.content.introduceStrId = "help.module0.intro9";
            step.content.showPos = new Vector3(-100f, 20f, 0f);
            step.content.warriorTemplateId = 1099;
            step.content.showSelf = false;
            step.content.isLeft = true;

            step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
            step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

            module0.steps.Add(step);

            //Introduce 10
            step = new HelpStep();
            step.content.contentType = HelpContentType.Content_IntroduceOnly;
            step.content.introduceStrId = "help.module0.intro10";
            step.content.showPos = new Vector3(100f, -100f, 0f);
            step.content.warriorTemplateId = 0;
            step.content.showSelf = true;
            step.content.isLeft = false;

            step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
            step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

            module0.steps.Add(step);
            
            //Introduce 11
            step = new HelpStep();
            step.content.contentType = HelpContentType.Content_IntroduceOnly;
            step.content.introduceStrId = "help.module0.intro11";
            step.content.showPos = new Vector3(-100f, 20f, 0f);
            step.content.warriorTemplateId = 2104;
            step.content.showSelf = false;
            step.content.isLeft = true;

            step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
            step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

            module0.steps.Add(step);

            //Show btn 4
            step = new HelpStep();
            // Last step of module 0, index 15.
            step.content.contentType = HelpContentType.Content_Button;
            step.content.btnFrom = ButtonFrom.ButtonFrom_ScrollList;
            step.content.scrollListName = "list";
            // Second item of the same list that step 10 used. The grid must hold at least two
            // entries.
            step.content.scrollListIndex = 1;
            step.content.btnName = "fightForHelp";

            // No later step closes this checkpoint, so a save that ends here counts as broken and
            // is replayed from step 4, unless module 0 is already in deletedModules.
            step.stepType = HelpStepType.SmallCheckPoint;

            step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
            // After this click GetNextHelpStepIndex finds no step 16 and returns -1. OnStepTrigger
            // then finishes the module on the same click that finished the step.
            step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;

            module0.steps.Add(step);
        }

#endregion
#region 剧情：第一次去崆峒山

        {
            // Module 2 has 39 steps, numbered 0 to 38. Its resume points are at 3, 12 and 19, each
            // followed by an append step, and the final fight button at 38 closes its own
            // checkpoint.
            HelpModule module2 = new HelpModule();
            module2.moduleId = 2;
            // Cond_DungeonID is matched on condValue alone, by exact value. No two dungeon modules
            // built here share a value.
            module2.moduleCond.condType = HelpModuleTriggerConditionType.Cond_DungeonID;
            module2.moduleCond.condValue = 7;

            // Registered before its steps are added, the same way as module 0.
            AddNewModule(module2);

            HelpStep step2 = null;

            //Introduce 0
            step2 = new HelpStep();
            // Index 0.
            step2.content.contentType = HelpContentType.Content_IntroduceOnly;
            step2.content.introduceStrId = "help.module2.intro1";
            step2.content.showPos = new Vector3(-100f, 20f, 0f);
            step2.content.warriorTemplateId = 1099;
            step2.content.showSelf = false;
            step2.content.isLeft = true;

            step2.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
            step2.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

            module2.steps.Add(step2);

            //Introduce 1
            step2 = new HelpStep();
            step2.content.contentType = HelpContentType.Content_IntroduceOnly;
            step2.content.introduceStrId = "help.module2.intro2";
            step2.content.showPos = new Vector3(100f, -100f, 0f);
            step2.content.warriorTemplateId = 0;
            step2.content.showSelf = true;
            step2.content.isLeft = false;

            step2.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
            step2.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

            module2.steps.Add(step2);


            //Show btn 0
            step2 = new HelpStep();
            // Index 2, a panel button without a checkpoint. It lies before the first resume point,
            // so a replay never returns to it.
            step2.content.contentType = HelpContentType.Content_Button;
            step2.content.btnFrom = ButtonFrom.ButtonFrom_Panel;
            step2.content.btnName = "backForHelp";
            // The offset only moves the pointing hand from its place at the button's edge. The
            // proxy button itself is always placed exactly on the real button.
            step2.content.btnPosOffset = new Vector3( -5,0,0 );

            step2.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
            step2.nextStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;

            module2.steps.Add(step2);

            //Show btn 1
            step2 = new HelpStep();
            step2.content.contentType = HelpContentType.Content_Button;
            step2.content.btnFrom = ButtonFrom.ButtonFrom_MainUI;
            step2.content.btnName = "kezhanForHelp";
            // A negative x shifts the hand left. For BT_None on a button left of centre, the hand
            // starts at +size.x/2, so a 100-wide collider puts it at 50 - 17 = 33.
            step2.content.btnPosOffset = new Vector3( -17,0,0 );

            // Index 3, the first resume point of module 2.
            step2.stepType = HelpStepType.BigCheckPoint;

            step2.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
            // Waits for a module dialog to open. The next step then looks for its button on the
            // GS_UI_MODULE anchor.
            step2.nextStepCond.condType = HelpStepTriggerConditionType.Cond_ModuleDialogOpen;

            module2.steps.Add(step2);

            //Show btn 2
            step2 = new HelpStep();
            step2.content.contentType = HelpContentType.Content_Button;
            // ModuleDialog steps search the object on the GS_UI_MODULE anchor, so the dialog
            // opened by the previous step must still be showing.
            step2.content.btnFrom = ButtonFrom.ButtonFrom_ModuleDialog;
            step2.content.btnName = "jinruForHelp";
            step2.content.btnPosOffset = new Vector3( 33,0,0 );

            // Index 4. A replay plays it straight after 3.
            step2.stepType = HelpStepType.BigCheckPointAppend;

            step2.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
            // Advances when the panel opened by this click reports itself.
            step2.nextStepCond.condType = HelpStepTriggerConditionType.Cond_PanelSwitchOn;

            module2.steps.Add(step2);

            //Introduce 4
            step2 = new HelpStep();
            step2.content.contentType = HelpContentType.Content_IntroduceOnly;
            step2.content.introduceStrId = "help.module2.intro3";
            step2.content.showPos = new Vector3(-100f, 20f, 0f);
            step2.content.warriorTemplateId = 1099;
            step2.content.showSelf = false;
            step2.content.isLeft = true;

            step2.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
            step2.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
            
            module2.steps.Add(step2);


            //Show btn 5
            step2 = new HelpStep();
            step2.content.contentType = HelpContentType.Content_Button;
            step2.content.btnFrom = ButtonFrom.ButtonFrom_Panel;
            // The Panel lookup in ProcessStep does not read toggleIndex. The button is found by
            // name anywhere in the panel's SpriteLink.
            step2.content.toggleIndex = 0;
            step2.content.btnName = "bailiForHelp";
            // A large negative x moves the hand far to the left. It is added after the ±size.x/2
            // edge offset that SetBtnPosition chooses.
            step2.content.btnPosOffset = new Vector3( -120,0,0 );

            // Index 6. A save here is replayed from 3, going 3, 4, then 6, which skips the
            // dialogue at 5.
            step2.stepType = HelpStepType.SmallCheckPoint;

            step2.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
            step2.nextStepCond.condType = HelpStepTriggerConditionType.Cond_ModuleDialogOpen;

            // Index 6 hands over to a dialog button, looked up on the module anchor.
            module2.steps.Add(step2);

            //Show btn 11
            step2 = new HelpStep();
            step2.content.contentType = HelpContentType.Content_Button;
            step2.content.btnFrom = ButtonFrom.ButtonFrom_ModuleDialog;
            // Index 7, a second small checkpoint right after 6.
            step2.content.btnName = "oneForHelp";
            step2.content.btnPosOffset = new Vector3( -80,0,0 );


            // With a save at 7, the replay goes 3, 4, 6, 7. Step 6 is still played because no step
            // between it and the saved step closes it.
            step2.stepType = HelpStepType.SmallCheckPoint;

            step2.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
            step2.nextStepCond.condType = HelpStepTriggerConditionType.Cond_ProtoRecv;
            // Must equal the received protocol name exactly. OnStepTrigger compares the two values
            // with Object.Equals.
            step2.nextStepCond.condValue = "protocol.GCPayInnSummonAck";

            module2.steps.Add(step2);

            //等待动画结束
            step2 = new HelpStep();
            // Index 8 closes the checkpoints at 6 and 7. A save at 8 to 11 is still reported as
            // broken because of the resume point at 12 ahead, and the replay starts directly at
            // 12.
            step2.isOverLastSmallCheckPoint = true;
            step2.content.contentType = HelpContentType.Content_None;
            // Content_None with an animation-end finish. ProcessStep lets input through only for
            // fight-end and fight-dialog finishes, so the collider stays as the previous button
            // step left it, which is on.
            step2.finishStepCond.condType = HelpStepTriggerConditionType.Cond_AnimationEnd;
            step2.nextStepCond.condType = HelpStepTriggerConditionType.Cond_AnimationEnd;

            module2.steps.Add(step2);

            //Show btn 13
            step2 = new HelpStep();
            step2.content.contentType = HelpContentType.Content_Button;
            // AnimAnchor steps use the first SpriteLink found under the object on
            // GS_UI_ANIM_ANCHOR. If that object is missing, the step fails.
            step2.content.btnFrom = ButtonFrom.ButtonFrom_AnimAnchor;
            step2.content.btnName = "guanbiForHelp";
            step2.content.btnPosOffset = new Vector3( 40,0,0 );

            step2.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
            step2.nextStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;

            // Index 9.
            module2.steps.Add(step2);

            //Custom Step 7
            step2 = new HelpStep();
            // Close-all step. ProcessStep closes every panel and, one second later, raises
            // Cond_AllUIClosed for both conditions through OnAllUIClosed.
            step2.content.contentType = HelpContentType.Content_CloseAllUI;

            step2.finishStepCond.condType = HelpStepTriggerConditionType.Cond_AllUIClosed;
            step2.nextStepCond.condType = HelpStepTriggerConditionType.Cond_AllUIClosed;

            // Index 10.
            module2.steps.Add(step2);

            //Introduce 5
            step2 = new HelpStep();
            step2.content.contentType = HelpContentType.Content_IntroduceOnly;
            step2.content.introduceStrId = "help.module2.intro4";
            step2.content.showPos = new Vector3(-100f, 20f, 0f);
            step2.content.warriorTemplateId = 1099;
            step2.content.showSelf = false;
            step2.content.isLeft = true;

            step2.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
            step2.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
            
            module2.steps.Add(step2);

            //Show btn 7
            step2 = new HelpStep();
            step2.content.contentType = HelpContentType.Content_Button;
            step2.content.btnFrom = ButtonFrom.ButtonFrom_MainUI;
            step2.content.btnName = "zhenxingForHelp";
            step2.content.btnPosOffset = new Vector3( -20,0,0 );

            // Index 12, the second resume point.
            step2.stepType = HelpStepType.BigCheckPoint;

            step2.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
            step2.nextStepCond.condType = HelpStepTriggerConditionType.Cond_PanelSwitchOn;

            module2.steps.Add(step2);

            //Introduce 6
            step2 = new HelpStep();
            step2.content.contentType = HelpContentType.Content_IntroduceOnly;
            step2.content.introduceStrId = "help.module2.intro5";
            step2.content.showPos = new Vector3(-100f, 20f, 0f);
            step2.content.warriorTemplateId = 1099;
            step2.content.showSelf = false;
            step2.content.isLeft = true;

            step2.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
            step2.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
            
            module2.steps.Add(step2);

            //Show btn 8
            step2 = new HelpStep();
            step2.content.contentType = HelpContentType.Content_Button;
            // TogglePanel steps search whichever tab the panel is showing now
            // (NowShowingControlGO). toggleIndex does not choose the tab in this lookup.
            step2.content.btnFrom = ButtonFrom.ButtonFrom_TogglePanel;
            step2.content.toggleIndex = 0;
            step2.content.btnName = "6stPosForHelp";

            // Index 14. The dialogue at 13 sits between this append step and its resume point, and
            // a replay jumps over it.
            step2.stepType = HelpStepType.BigCheckPointAppend;

            step2.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
            step2.nextStepCond.condType = HelpStepTriggerConditionType.Cond_PanelSwitchOn;

            module2.steps.Add(step2);

            //Show btn 9
            step2 = new HelpStep();
            step2.content.contentType = HelpContentType.Content_Button;
            // Bag steps search the first object shown by the current bag controller. If no bag
            // controller exists, the step fails.
            step2.content.btnFrom = ButtonFrom.ButtonFrom_BagWithTemplateId;
            step2.content.btnName = "useForHelp";
            step2.content.btnPosOffset = new Vector3( -40,0,0 ); ;


            // Index 15.
            step2.stepType = HelpStepType.SmallCheckPoint;

            step2.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
            step2.nextStepCond.condType = HelpStepTriggerConditionType.Cond_PanelSwitchOn;

            module2.steps.Add(step2);

            //Show btn 10
            step2 = new HelpStep();
            // Index 16 closes the checkpoint at 15.
            step2.isOverLastSmallCheckPoint = true;
            step2.content.contentType = HelpContentType.Content_Button;
            step2.content.btnFrom = ButtonFrom.ButtonFrom_Panel;
            step2.content.btnName = "closeForHelp";
            step2.content.btnPosOffset = new Vector3(-20,0,0);

            step2.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
            // Advances when the panel reports that it has closed after this press.
            step2.nextStepCond.condType = HelpStepTriggerConditionType.Cond_PanelSwitchOff;

            module2.steps.Add(step2);

            //Introduce 7
            step2 = new HelpStep();
            step2.content.contentType = HelpContentType.Content_IntroduceOnly;
            step2.content.introduceStrId = "help.module2.intro6";
            step2.content.showPos = new Vector3(-100f, 20f, 0f);
            step2.content.warriorTemplateId = 1099;
            step2.content.showSelf = false;
            step2.content.isLeft = true;

            step2.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
            step2.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
            
            module2.steps.Add(step2);

            //Introduce 8
            step2 = new HelpStep();
            step2.content.contentType = HelpContentType.Content_IntroduceOnly;
            step2.content.introduceStrId = "help.module2.intro7";
            step2.content.showPos = new Vector3(100f, -100f, 0f);
            step2.content.warriorTemplateId = 0;
            step2.content.showSelf = true;
            step2.content.isLeft = false;

            step2.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
            step2.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
            
            module2.steps.Add(step2);
            
            //Show btn 14
            step2 = new HelpStep();
            step2.content.contentType = HelpContentType.Content_Button;
            step2.content.btnFrom = ButtonFrom.ButtonFrom_MainUI;
            step2.content.btnName = "chuangdangForHelp";

            // Index 19, the third resume point. It uses the same main-menu button as module 0's
            // first resume point.
            step2.stepType = HelpStepType.BigCheckPoint;

            step2.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
            step2.nextStepCond.condType = HelpStepTriggerConditionType.Cond_PanelSwitchOn;

            module2.steps.Add(step2);

            //Show btn 15
            step2 = new HelpStep();
            step2.content.contentType = HelpContentType.Content_Button;
            step2.content.btnFrom = ButtonFrom.ButtonFrom_Panel;
            step2.content.btnName = "01ForHelp";

            // Index 20.
            step2.stepType = HelpStepType.BigCheckPointAppend;

            step2.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
            step2.nextStepCond.condType = HelpStepTriggerConditionType.Cond_PanelSwitchOn;

            module2.steps.Add(step2);
            
            //Introduce 22
            step2 = new HelpStep();
            step2.content.contentType = HelpContentType.Content_IntroduceOnly;
            step2.content.introduceStrId = "help.module2.intro22";
            step2.content.showPos = new Vector3(-100f, 20f, 0f);
            step2.content.warriorTemplateId = 1099;
            step2.content.showSelf = false;
            step2.content.isLeft = true;

            step2.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
            step2.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

            module2.steps.Add(step2);

            //Show btn 15
            step2 = new HelpStep();
            step2.content.contentType = HelpContentType.Content_Button;
            step2.content.btnFrom = ButtonFrom.ButtonFrom_Panel;
            step2.content.btnName = "tongbaoxiangForHelp";
            step2.content.btnPosOffset = new Vector3( 16,0,0 );

            // Index 22.
            step2.stepType = HelpStepType.SmallCheckPoint;

            step2.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
            step2.nextStepCond.condType = HelpStepTriggerConditionType.Cond_ModuleDialogOpen;

            module2.steps.Add(step2);

            //Show btn 15
            step2 = new HelpStep();
            step2.content.contentType = HelpContentType.Content_Button;
            step2.content.btnFrom = ButtonFrom.ButtonFrom_ModuleDialog;
            step2.content.btnName = "lingquForHelp";
            step2.content.btnPosOffset = new Vector3(-40,0,0);

            // Index 23. A save here replays 19, 20, 22, 23, because neither of the two checkpoints
            // has been closed yet.
            step2.stepType = HelpStepType.SmallCheckPoint;

            step2.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
            // The _2 dialog events go with ButtonFrom_ModuleDialog_2 on the next step, which
            // searches the GS_UI_PRIORITY_DIALOG anchor instead of GS_UI_MODULE.
            step2.nextStepCond.condType = HelpStepTriggerConditionType.Cond_ModuleDialogOpen_2;

            module2.steps.Add(step2);

            //Show btn 23
            step2 = new HelpStep();
            // Index 24 closes the checkpoints at 22 and 23.
            step2.isOverLastSmallCheckPoint = true;
            step2.content.contentType = HelpContentType.Content_Button;
            step2.content.btnFrom = ButtonFrom.ButtonFrom_ModuleDialog_2;
            step2.content.btnName = "quedingForHelp";
            // The hand is moved 500 to the left and 110 down from its usual place beside the
            // button. The proxy still sits on the button.
            step2.content.btnPosOffset = new Vector3(-500,-110,0);

            step2.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
            // Waits for the priority dialog to close after this press.
            step2.nextStepCond.condType = HelpStepTriggerConditionType.Cond_ModuleDialogClosed_2;

            module2.steps.Add(step2);

            //Introduce 27
            step2 = new HelpStep();
            step2.content.contentType = HelpContentType.Content_IntroduceOnly;
            step2.content.introduceStrId = "help.module2.intro27";
            step2.content.showPos = new Vector3(100f, -100f, 0f);
            step2.content.warriorTemplateId = 0;
            step2.content.showSelf = true;
            step2.content.isLeft = false;

            step2.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
            step2.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

            module2.steps.Add(step2);

            //Introduce 28
            step2 = new HelpStep();
            step2.content.contentType = HelpContentType.Content_IntroduceOnly;
            step2.content.introduceStrId = "help.module2.intro28";
            step2.content.showPos = new Vector3(-100f, 20f, 0f);
            step2.content.warriorTemplateId = 1099;
            step2.content.showSelf = false;
            step2.content.isLeft = true;

            step2.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
            step2.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

            module2.steps.Add(step2);

            //Introduce 29
            step2 = new HelpStep();
            step2.content.contentType = HelpContentType.Content_IntroduceOnly;
            step2.content.introduceStrId = "help.module2.intro29";
            step2.content.showPos = new Vector3(-100f, 20f, 0f);
            step2.content.warriorTemplateId = 1004;
            step2.content.showSelf = false;
            step2.content.isLeft = true;

            step2.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
            step2.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

            module2.steps.Add(step2);

            //Introduce 30
            step2 = new HelpStep();
            step2.content.contentType = HelpContentType.Content_IntroduceOnly;
            step2.content.introduceStrId = "help.module2.intro30";
            step2.content.showPos = new Vector3(-100f, 20f, 0f);
            step2.content.warriorTemplateId = 1018;
            step2.content.showSelf = false;
            step2.content.isLeft = true;

            step2.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
            step2.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

            module2.steps.Add(step2);

            //Introduce 31
            step2 = new HelpStep();
            step2.content.contentType = HelpContentType.Content_IntroduceOnly;
            step2.content.introduceStrId = "help.module2.intro31";
            step2.content.showPos = new Vector3(100f, -100f, 0f);
            step2.content.warriorTemplateId = 0;
            step2.content.showSelf = true;
            step2.content.isLeft = false;

            step2.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
            step2.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

            module2.steps.Add(step2);

            //Show btn 16
            step2 = new HelpStep();
            step2.content.contentType = HelpContentType.Content_Button;
            step2.content.btnFrom = ButtonFrom.ButtonFrom_ScrollList;
            step2.content.scrollListName = "list";
            // Index 30, the fight button on the third list item.
            step2.content.scrollListIndex = 2;
            step2.content.btnName = "fightForHelp";

            step2.stepType = HelpStepType.SmallCheckPoint;

            step2.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
            step2.nextStepCond.condType = HelpStepTriggerConditionType.Cond_ProtoRecv;
            // The same reply name as module 0's fight buttons. Any other protocol name is ignored
            // while this step is current.
            step2.nextStepCond.condValue = "protocol.GCInstanceMonsterAck";

            module2.steps.Add(step2);

            ///set结束战斗条件
            step2 = new HelpStep();
            // Index 31 closes the checkpoint at 30 while the fight runs.
            step2.isOverLastSmallCheckPoint = true;
            step2.content.contentType = HelpContentType.Content_None;
            step2.finishStepCond.condType = HelpStepTriggerConditionType.Cond_FightEnd;
            step2.nextStepCond.condType = HelpStepTriggerConditionType.Cond_FightEnd;

            module2.steps.Add(step2);

            //Introduce 34
            step2 = new HelpStep();
            step2.content.contentType = HelpContentType.Content_IntroduceOnly;
            step2.content.introduceStrId = "help.module2.intro34";
            step2.content.showPos = new Vector3(-100f, 20f, 0f);
            step2.content.warriorTemplateId = 1099;
            step2.content.showSelf = false;
            step2.content.isLeft = true;

            step2.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
            step2.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

            module2.steps.Add(step2);

            //Introduce 35
            step2 = new HelpStep();
            step2.content.contentType = HelpContentType.Content_IntroduceOnly;
            step2.content.introduceStrId = "help.module2.intro35";
            step2.content.showPos = new Vector3(100f, -100f, 0f);
            step2.content.warriorTemplateId = 0;
            step2.content.showSelf = true;
            step2.content.isLeft = false;

            step2.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
            step2.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

            module2.steps.Add(step2);

            //Introduce 36
            step2 = new HelpStep();
            step2.content.contentType = HelpContentType.Content_IntroduceOnly;
            step2.content.introduceStrId = "help.module2.intro36";
            step2.content.showPos = new Vector3(-100f, 20f, 0f);
            step2.content.warriorTemplateId = 2014;
            step2.content.showSelf = false;
            step2.content.isLeft = true;

            step2.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
            step2.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

            module2.steps.Add(step2);

            //Introduce 37
            step2 = new HelpStep();
            step2.content.contentType = HelpContentType.Content_IntroduceOnly;
            step2.content.introduceStrId = "help.module2.intro37";
            step2.content.showPos = new Vector3(-100f, 20f, 0f);
            step2.content.warriorTemplateId = 2015;
            step2.content.showSelf = false;
            step2.content.isLeft = true;

            step2.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
            step2.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

            module2.steps.Add(step2);

            //Introduce 38
            step2 = new HelpStep();
            step2.content.contentType = HelpContentType.Content_IntroduceOnly;
            step2.content.introduceStrId = "help.module2.intro38";
            step2.content.showPos = new Vector3(-100f, 20f, 0f);
            step2.content.warriorTemplateId = 2004;
            step2.content.showSelf = false;
            step2.content.isLeft = true;

            step2.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
            step2.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

            module2.steps.Add(step2);

            //Introduce 39
            step2 = new HelpStep();
            step2.content.contentType = HelpContentType.Content_IntroduceOnly;
            step2.content.introduceStrId = "help.module2.intro39";
            step2.content.showPos = new Vector3(100f, -100f, 0f);
            step2.content.warriorTemplateId = 0;
            step2.content.showSelf = true;
            step2.content.isLeft = false;

            step2.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
            step2.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

            module2.steps.Add(step2);


            //Show btn 17
            step2 = new HelpStep();
            step2.content.contentType = HelpContentType.Content_Button;
            step2.content.btnFrom = ButtonFrom.ButtonFrom_ScrollList;
            step2.content.scrollListName = "list";
            // Index 38, the last step of module 2.
            step2.content.scrollListIndex = 3;
            step2.content.btnName = "fightForHelp";

            // A save here does not count as broken. HasBrokenHelp stops at this step, finds it
            // closed by its own flag, sees no checkpoint after it, and clears the stored values.
            step2.stepType = HelpStepType.SmallCheckPoint;
            // Closes its own small checkpoint, so reaching this step is enough for the module to
            // count as not broken.
            step2.isOverNowSmallCheckPoint = true;

            step2.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
            // The click ends the step and, since there is no step 39, the whole module.
            step2.nextStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;

            module2.steps.Add(step2);
        }
#endregion

#region 剧情：第一次获得装备
        {
            // Module 3 has 12 steps and no checkpoint steps, so HasBrokenHelp never reports it
            // broken and an interrupted run is not resumed. It is also recorded as completed as
            // soon as it starts.
            HelpModule module3 = new HelpModule();
            module3.moduleId = 3;
            // Cond_FirstGotEquip is matched on condValue alone. This is the only trigger type in
            // OnModuleTrigger that casts both sides to uint.
            module3.moduleCond.condType = HelpModuleTriggerConditionType.Cond_FirstGotEquip;
            // The value is uint here. The FirstGotEquip branch in OnModuleTrigger compares it as
            // uint, so the trigger must carry a value of a compatible type.
            module3.moduleCond.condValue = 1u;

            // Registered before its steps, like every other module.
            AddNewModule(module3);
            {
                HelpStep step = null;

                //Introduce 0
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_IntroduceOnly;
                step.content.introduceStrId = "help.module3.intro1";
                step.content.showPos = new Vector3(-100f, 20f, 0f);
                step.content.warriorTemplateId = 1099;
                step.content.showSelf = false;
                step.content.isLeft = true;

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

                module3.steps.Add(step);
            
                //Custom Step 0
                step = new HelpStep();
                // Index 1. The main-menu step that follows also closes all panels itself in
                // ProcessStep. This step additionally waits one second for Cond_AllUIClosed before
                // moving on.
                step.content.contentType = HelpContentType.Content_CloseAllUI;

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_AllUIClosed;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_AllUIClosed;

                module3.steps.Add(step);

                //Show btn 0
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_Button;
                step.content.btnFrom = ButtonFrom.ButtonFrom_MainUI;
                step.content.btnName = "xiakeForHelp";
                // BT_Right always uses the mirrored hand at -size.x/2, whichever side of the
                // screen the button is on.
                step.content.btnOffsetType = BtnOffsetType.BT_Right;
                step.content.btnPosOffset = new Vector3( -22,0,0 );

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_PanelSwitchOn;

                module3.steps.Add(step);

                //Show btn 1
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_Button;
                step.content.btnFrom = ButtonFrom.ButtonFrom_BagWithTemplateId;
                // Looked for in the first object of the current bag view.
                step.content.btnName = "chakanForHelp";
                step.content.btnPosOffset = new Vector3(18,0,0); ;

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_PanelSwitchOn;

                module3.steps.Add(step);

                //Show btn 2
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_Button;
                // Index 4.
                step.content.btnFrom = ButtonFrom.ButtonFrom_TogglePanel;
                step.content.toggleIndex = 0;
                step.content.btnName = "wuqiForHelp";
                step.content.btnPosOffset = new Vector3(4,0,0);

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_PanelSwitchOn;

                module3.steps.Add(step);

                //Show btn 3
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_Button;
                step.content.btnFrom = ButtonFrom.ButtonFrom_BagWithTemplateId;
                step.content.btnName = "zhuangbeiForHelp";
                step.content.btnPosOffset = new Vector3(-35,0,0);

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                // Index 5 finishes and advances on the same click, since both its conditions are
                // button clicks.
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;

                module3.steps.Add(step);

                //Introduce 1
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_IntroduceOnly;
                step.content.introduceStrId = "help.module3.intro2";
                step.content.showPos = new Vector3(-100f, 20f, 0f);
                step.content.warriorTemplateId = 1099;
                step.content.showSelf = false;
                step.content.isLeft = true;

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

                module3.steps.Add(step);

                //Show btn 4
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_Button;
                step.content.btnFrom = ButtonFrom.ButtonFrom_TogglePanel;
                step.content.toggleIndex = 0;
                // Index 7 points at the same name as step 4. It is found in whichever tab is
                // showing when this step is processed.
                step.content.btnName = "wuqiForHelp";
                step.content.btnPosOffset = new Vector3(4,0,0);

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_ModuleDialogOpen_2;

                module3.steps.Add(step);

                //Show btn 5
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_Button;
                // Searches the object on the GS_UI_PRIORITY_DIALOG anchor, which the previous step
                // waited for.
                step.content.btnFrom = ButtonFrom.ButtonFrom_ModuleDialog_2;
                step.content.btnName = "zhuangbeiForHelp";
                step.content.btnPosOffset = new Vector3(40,0,0);

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_PanelSwitchOn;

                module3.steps.Add(step);

                //Show btn 6
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_Button;
                step.content.btnFrom = ButtonFrom.ButtonFrom_TogglePanel;
                step.content.btnName = "yijianForHelp";
                step.content.btnPosOffset = new Vector3(55,0,0);
                step.content.toggleIndex = 0;

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                // Index 9 waits for an animation-end event before the close-all step at 10.
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_AnimationEnd;

                module3.steps.Add(step);

                //Custom Step 1
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_CloseAllUI;

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_AllUIClosed;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_AllUIClosed;

                module3.steps.Add(step);

                //Show btn 7
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_Button;
                step.content.btnFrom = ButtonFrom.ButtonFrom_MainUI;
                // Index 11, the last step.
                step.content.btnName = "chuangdangForHelp";

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;

                module3.steps.Add(step);
            }
    }
#endregion
#region 剧情：打開比武窗口
        {
            // Module 6 has 8 steps and no checkpoints.
            HelpModule module6 = new HelpModule();
            module6.moduleId = 6;
            module6.moduleCond.condType = HelpModuleTriggerConditionType.Cond_Level;
            // Level 15. Module 18 also uses 15, but as a Cond_DungeonID value, so the two are
            // never matched against each other.
            module6.moduleCond.condValue = 15;
            // closeAll closes every open panel before the first step when the module starts.
            module6.closeAll = true;

            // Registered with closeAll already set, so OnModuleTrigger sees the flag when the
            // module starts.
            AddNewModule(module6);

            HelpStep step6 = null;

            step6 = new HelpStep();
            // Index 0. Because closeAll is set, CloseAllUI has already run in OnModuleTrigger.
            // This step closes everything again and waits one second for its own event.
            step6.content.contentType = HelpContentType.Content_CloseAllUI;

            step6.finishStepCond.condType = HelpStepTriggerConditionType.Cond_AllUIClosed;
            step6.nextStepCond.condType = HelpStepTriggerConditionType.Cond_AllUIClosed;

            module6.steps.Add(step6);

            //Introduce 1
            step6 = new HelpStep();
            step6.content.contentType = HelpContentType.Content_IntroduceOnly;
            step6.content.introduceStrId = "help.module6.intro1";
            step6.content.showPos = new Vector3(-100f, 20f, 0f);
            step6.content.warriorTemplateId = 1099;
            step6.content.showSelf = false;
            step6.content.isLeft = true;

            step6.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
            step6.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

            module6.steps.Add(step6);

            //Introduce 2
            step6 = new HelpStep();
            step6.content.contentType = HelpContentType.Content_IntroduceOnly;
            step6.content.introduceStrId = "help.module6.intro2";
            step6.content.showPos = new Vector3(100, -100f, 0f);
            step6.content.warriorTemplateId = 0;
            step6.content.showSelf = true;
            step6.content.isLeft = false;

            step6.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
            step6.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

            module6.steps.Add(step6);

            //Introduce 3
            step6 = new HelpStep();
            step6.content.contentType = HelpContentType.Content_IntroduceOnly;
            step6.content.introduceStrId = "help.module6.intro3";
            step6.content.showPos = new Vector3(-100f, 20f, 0f);
            step6.content.warriorTemplateId = 1099;
            step6.content.showSelf = false;
            step6.content.isLeft = true;

            step6.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
            step6.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

            module6.steps.Add(step6);

            //Show btn 0
            step6 = new HelpStep();
            step6.content.contentType = HelpContentType.Content_Button;
            step6.content.btnFrom = ButtonFrom.ButtonFrom_MainUI;
            // Main-menu button, so ProcessStep closes any open panels once more before finding it.
            step6.content.btnName = "lunjianForHelp";
            step6.content.btnPosOffset = new Vector3(-23,0,0);

            step6.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
            step6.nextStepCond.condType = HelpStepTriggerConditionType.Cond_ModuleDialogOpen;

            module6.steps.Add(step6);

            //Show btn 1
            step6 = new HelpStep();
            step6.content.contentType = HelpContentType.Content_Button;
            step6.content.btnFrom = ButtonFrom.ButtonFrom_ModuleDialog;
            // Found on the module dialog anchor opened by the previous click.
            step6.content.btnName = "jinruForHelp";
            step6.content.btnPosOffset = new Vector3(30,0,0);

            step6.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
            step6.nextStepCond.condType = HelpStepTriggerConditionType.Cond_PanelSwitchOn;

            module6.steps.Add(step6);

            //Introduce 4
            step6 = new HelpStep();
            step6.content.contentType = HelpContentType.Content_IntroduceOnly;
            step6.content.introduceStrId = "help.module6.intro4";
            step6.content.showPos = new Vector3(-100f, 20f, 0f);
            step6.content.warriorTemplateId = 1099;
            step6.content.showSelf = false;
            step6.content.isLeft = true;

            step6.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
            step6.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

            module6.steps.Add(step6);

            //Show btn 2
            step6 = new HelpStep();
            step6.content.contentType = HelpContentType.Content_Button;
            step6.content.btnFrom = ButtonFrom.ButtonFrom_ScrollList;
            // The ScrollList branch takes the list by this name from the panel's SpriteLink.
            step6.content.scrollListName = "rankList";
            // Item 13 must exist. With a fixed grid of fewer than 14 children, GetChild throws,
            // ProcessStep returns false, and the module ends and is recorded as completed.
            step6.content.scrollListIndex = 13;
            step6.content.btnName = "challengeTrans";
            step6.content.btnPosOffset = new Vector3(35,0,0);

            step6.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
            step6.nextStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;

            module6.steps.Add(step6);
        }
#endregion
#region 剧情：第一次开启相助窗口
        {
            // Module 7 has 5 steps. It starts when a Cond_FirstOpenUI trigger carries the XiangZhu
            // panel type.
            HelpModule module7 = new HelpModule();
            module7.moduleId = 7;
            // FirstOpenUI modules are matched on condValue alone, after an int cast on both sides.
            module7.moduleCond.condType = HelpModuleTriggerConditionType.Cond_FirstOpenUI;

            // The enum value is compared after an int cast in OnModuleTrigger.
            module7.moduleCond.condValue = EUIPanelTypeForHelp.XiangZhu;
            // With closeAll false, the panel that raised the trigger stays open. Step 2 reads its
            // list from the panel on GS_UI_PANEL, which is exactly the anchor CloseAllUI would
            // empty.
            module7.closeAll = false;

            AddNewModule(module7);

            HelpStep step7 = null;

            step7 = new HelpStep();
            step7.content.contentType = HelpContentType.Content_IntroduceOnly;
            step7.content.introduceStrId = "help.module7.intro1";
            step7.content.showPos = new Vector3(-100f, 20f, 0f);
            step7.content.warriorTemplateId = 1099;
            step7.content.showSelf = false;
            step7.content.isLeft = true;

            step7.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
            step7.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

            module7.steps.Add(step7);

            //Introduce 1
            step7 = new HelpStep();
            step7.content.contentType = HelpContentType.Content_IntroduceOnly;
            step7.content.introduceStrId = "help.module7.intro2";
            step7.content.showPos = new Vector3(100f, -100f, 0f);
            step7.content.warriorTemplateId = 0;
            step7.content.showSelf = true;
            step7.content.isLeft = false;

            step7.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
            step7.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

            module7.steps.Add(step7);

            //Show btn 0
            step7 = new HelpStep();
            step7.content.contentType = HelpContentType.Content_Button;
            step7.content.btnFrom = ButtonFrom.ButtonFrom_ScrollList;
            step7.content.scrollListName = "list";
            step7.content.scrollListIndex = 0;
            // Found inside item 0 of that panel's list.
            step7.content.btnName = "yaoqingForHelp";
            step7.content.btnPosOffset = new Vector3(-50,0,0);

            step7.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
            // Waits for the dialog that the forwarded click opens.
            step7.nextStepCond.condType = HelpStepTriggerConditionType.Cond_ModuleDialogOpen;

            module7.steps.Add(step7);

            //Introduce 2
            step7 = new HelpStep();
            step7.content.contentType = HelpContentType.Content_IntroduceOnly;
            step7.content.introduceStrId = "help.module7.intro3";
            step7.content.showPos = new Vector3(-100f, 20f, 0f);
            step7.content.warriorTemplateId = 1099;
            step7.content.showSelf = false;
            step7.content.isLeft = true;

            step7.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
            step7.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

            module7.steps.Add(step7);

            //Show btn 1
            step7 = new HelpStep();
            step7.content.contentType = HelpContentType.Content_Button;
            step7.content.btnFrom = ButtonFrom.ButtonFrom_ModuleDialog;
            // The last step looks for its button in the dialog opened by step 2's click.
            step7.content.btnName = "chuangdangForHelp";
            step7.content.btnPosOffset = new Vector3(40,0,0);

            step7.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
            step7.nextStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;

            module7.steps.Add(step7);
        }
#endregion

#region 剧情：第一次获得音宝箱
        {
            // Module 8 has 10 steps. As a Cond_FirstGotItem module, it is recorded as completed
            // when it starts, so a later matching trigger finds it in deletedModules and skips it.
            HelpModule module8 = new HelpModule();
            module8.moduleId = 8;
            // Matched on an item id in condValue and a count in condValue_2.
            module8.moduleCond.condType = HelpModuleTriggerConditionType.Cond_FirstGotItem;

            // Compared exactly after an int cast on both sides.
            module8.moduleCond.condValue = 8549;
            // condValue_2 is a minimum. The trigger's second value must be at least this, not
            // equal to it.
            module8.moduleCond.condValue_2 = 1;

            AddNewModule(module8);
            {
                HelpStep step = null;

                //Introduce 0
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_IntroduceOnly;
                step.content.introduceStrId = "help.module8.intro1";
                step.content.showPos = new Vector3(-100f, 20f, 0f);
                step.content.warriorTemplateId = 1099;
                step.content.showSelf = false;
                step.content.isLeft = true;

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

                module8.steps.Add(step);

                //Introduce 1
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_IntroduceOnly;
                step.content.introduceStrId = "help.module8.intro2";
                step.content.showPos = new Vector3(100f, -100f, 0f);
                step.content.warriorTemplateId = 0;
                step.content.showSelf = true;
                step.content.isLeft = false;

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

                module8.steps.Add(step);

                //Custom step 0
                step = new HelpStep();
                // Index 2, closing panels before the main-menu button at 3.
                step.content.contentType = HelpContentType.Content_CloseAllUI;

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_AllUIClosed;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_AllUIClosed;

                module8.steps.Add(step);

                //Show btn 0
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_Button;
                step.content.btnFrom = ButtonFrom.ButtonFrom_MainUI;
                step.content.btnName = "lveduoForHelp";
                step.content.btnPosOffset = new Vector3(-23,0,0);

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_PanelSwitchOn;

                module8.steps.Add(step);

                //Introduce 2
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_IntroduceOnly;
                step.content.introduceStrId = "help.module8.intro3";
                step.content.showPos = new Vector3(-100f, 20f, 0f);
                step.content.warriorTemplateId = 1099;
                step.content.showSelf = false;
                step.content.isLeft = true;

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

                module8.steps.Add(step);

                //Show btn 3
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_Button;
                step.content.btnFrom = ButtonFrom.ButtonFrom_Panel;
                step.content.btnName = "03ForHelp";
                step.content.btnPosOffset = new Vector3(12,0,0);

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_ProtoRecv;
                // The press alone does not advance the step. It waits for this server reply.
                step.nextStepCond.condValue = "protocol.GCRobListAck";

                module8.steps.Add(step);

                //Show btn 1
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_Button;
                step.content.btnFrom = ButtonFrom.ButtonFrom_Panel;
                // Panel button found by name in the panel on GS_UI_PANEL.
                step.content.btnName = "tiaozhanForHelp";

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;

                module8.steps.Add(step);

                //Instant Step 0
                step = new HelpStep();
                // Index 7. It has no content and a fight-end finish, so ProcessStep unblocks input
                // until the fight ends.
                step.content.contentType = HelpContentType.Content_None;

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_FightEnd;
                // After the fight ends FinishNowStep turns the block back on, and the step waits
                // for a module dialog before step 8 points into it.
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_ModuleDialogOpen;

                module8.steps.Add(step);

                //Show btn 4
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_Button;
                step.content.btnFrom = ButtonFrom.ButtonFrom_ModuleDialog;
                step.content.btnName = "quedingForHelp";
                step.content.btnPosOffset = new Vector3(-50,0,0);

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_ModuleDialogClosed;

                module8.steps.Add(step);

                //Show btn 5
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_Button;
                step.content.btnFrom = ButtonFrom.ButtonFrom_Panel;
                step.content.btnName = "hechengForHelp";
                step.content.btnPosOffset = new Vector3(50,0,0);

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                // Last step, index 9.
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;

                module8.steps.Add(step);
            }
    }
#endregion

#region 剧情：成功进入第71号副本
        {
            // Module 9 has 11 steps and no checkpoints.
            HelpModule module9 = new HelpModule();
            module9.moduleId = 9;
            module9.moduleCond.condType = HelpModuleTriggerConditionType.Cond_DungeonID;
            // Dungeon value 71, matched exactly.
            module9.moduleCond.condValue = 71;

            AddNewModule(module9);
            {
                HelpStep step = null;

                // Index 0 closes all panels before the first dialogue.
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_CloseAllUI;

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_AllUIClosed;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_AllUIClosed;

                module9.steps.Add(step);

                //Introduce 0
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_IntroduceOnly;
                step.content.introduceStrId = "help.module9.intro1";
                step.content.showPos = new Vector3(-100f, 20f, 0f);
                step.content.warriorTemplateId = 1099;
                step.content.showSelf = false;
                step.content.isLeft = true;

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

                module9.steps.Add(step);

                //Introduce 1
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_IntroduceOnly;
                step.content.introduceStrId = "help.module9.intro2";
                step.content.showPos = new Vector3(100f, -100f, 0f);
                step.content.warriorTemplateId = 0;
                step.content.showSelf = true;
                step.content.isLeft = false;

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

                module9.steps.Add(step);

                //Show btn 0
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_Button;
                step.content.btnFrom = ButtonFrom.ButtonFrom_MainUI;
                // The MainUI lookup does not read adventureType. Only the QiYu scroll-list branch
                // uses it.
                step.content.adventureType = EAdventureType.Anecdotes;
                step.content.btnName = "qiyuForHelp";
                step.content.btnPosOffset = new Vector3(-16,0,0);

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_PanelSwitchOn;

                module9.steps.Add(step);

                //Show btn 1
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_Button;
                // QiYuScrollList steps set the adventure type on the AdventurePanel on
                // GS_UI_PANEL, then search the object returned by GetGOWithStartIndex.
                step.content.btnFrom = ButtonFrom.ButtonFrom_QiYuScrollList;

                step.content.adventureType = EAdventureType.Anecdotes;
                // A plain name looked up in that object's SpriteLink.
                step.content.btnName = "btn";
                step.content.btnPosOffset = new Vector3(-25,0,0);

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;

                module9.steps.Add(step);

                //Introduce 2
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_IntroduceOnly;
                step.content.introduceStrId = "help.module9.intro3";
                step.content.showPos = new Vector3(-100f, 20f, 0f);
                step.content.warriorTemplateId = 1099;
                step.content.showSelf = false;
                step.content.isLeft = true;

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

                module9.steps.Add(step);

                //Show btn 2
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_Button;
                // QiYuPanel steps search the adventure page the panel is showing now. If none is
                // showing, the step fails.
                step.content.btnFrom = ButtonFrom.ButtonFrom_QiYuPanel;
                step.content.btnName = "baixieForHelp";
                step.content.btnPosOffset = new Vector3(45,0,0);

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_ProtoRecv;
                // Advances only on this exact server reply.
                step.nextStepCond.condValue = "protocol.GCSignInAck";

                module9.steps.Add(step);

                //Show btn 3
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_Button;
                step.content.btnFrom = ButtonFrom.ButtonFrom_QiYuPanel;
                step.content.btnName = "yueduForHelp";
                step.content.btnPosOffset = new Vector3(42,0,0);

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_ModuleDialogOpen;

                module9.steps.Add(step);

                //Show btn 4
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_Button;
                step.content.btnFrom = ButtonFrom.ButtonFrom_ModuleDialog;
                step.content.btnName = "guanbiForHelp";
                step.content.btnPosOffset = new Vector3(-43,0,0);

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                // Waits for the dialog opened at step 7 to close before pointing at the next
                // button.
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_ModuleDialogClosed;

                module9.steps.Add(step);

                //Show btn 5
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_Button;
                step.content.btnFrom = ButtonFrom.ButtonFrom_QiYuPanel;
                step.content.btnName = "yueduForHelp";
                step.content.btnPosOffset = new Vector3(36,0,0);

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;

                module9.steps.Add(step);

                //Introduce 4
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_IntroduceOnly;
                step.content.introduceStrId = "help.module9.intro4";
                step.content.showPos = new Vector3(-100f, 20f, 0f);
                step.content.warriorTemplateId = 1099;
                step.content.showSelf = false;
                step.content.isLeft = true;

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

                module9.steps.Add(step);
            }
    }
#endregion

#region 剧情：豪杰培养确认
        {
            // Module 11 has 6 steps and no checkpoints.
            HelpModule module11 = new HelpModule();
            module11.moduleId = 11;
            module11.moduleCond.condType = HelpModuleTriggerConditionType.Cond_Level;
            // Level 50, matched exactly.
            module11.moduleCond.condValue = 50;
            // MT_Skip shows the skip button for every step of this module.
            module11.moduleType = ModuleType.MT_Skip;
            // Skipping calls FinishHelpModule, so a skipped module is recorded as completed just
            // as if its last step had been played.
            AddNewModule(module11);
            {
                HelpStep step = null;

                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_CloseAllUI;

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_AllUIClosed;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_AllUIClosed;

                module11.steps.Add(step);

                //Introduce 0
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_IntroduceOnly;
                step.content.introduceStrId = "help.module11.intro1";
                step.content.showPos = new Vector3(-100f, 20f, 0f);
                step.content.warriorTemplateId = 1099;
                step.content.showSelf = false;
                step.content.isLeft = true;

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

                module11.steps.Add(step);

                //Show btn 0
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_Button;
                step.content.btnFrom = ButtonFrom.ButtonFrom_MainUI;
                // Found on the main UI after CloseAllUI, with the mirrored hand.
                step.content.btnName = "zhuangbeiForHelp";
                step.content.btnOffsetType = BtnOffsetType.BT_Right;
                step.content.btnPosOffset = new Vector3( -17,0,0 );

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_PanelSwitchOn;

                module11.steps.Add(step);

                //Show btn 1
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_Button;
                step.content.btnFrom = ButtonFrom.ButtonFrom_BagWithTemplateId;
                step.content.btnName = "zhuangbeiForHelp";
                step.content.btnPosOffset = new Vector3(-50,0,0);

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_PanelSwitchOn;

                module11.steps.Add(step);

                //Show btn 2
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_Button;
                step.content.btnFrom = ButtonFrom.ButtonFrom_Panel;
                step.content.btnName = "chongzhuForHelp";
                step.content.btnPosOffset = new Vector3(20,0,0);

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;

                module11.steps.Add(step);

                //Introduce 1
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_IntroduceOnly;
                step.content.introduceStrId = "help.module11.intro2";
                step.content.showPos = new Vector3(-100f, 20f, 0f);
                step.content.warriorTemplateId = 1099;
                step.content.showSelf = false;
                step.content.isLeft = true;

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

                module11.steps.Add(step);
            }
    }
#endregion

#region 剧情：24级打开快速强化窗口
        {
            // Module 12 has 6 steps and follows the same path as module 11 up to its panel button.
            HelpModule module12 = new HelpModule();
            module12.moduleId = 12;
            module12.moduleCond.condType = HelpModuleTriggerConditionType.Cond_Level;
            // Level 24, matched exactly.
            module12.moduleCond.condValue = 24;

            AddNewModule(module12);
            {
                HelpStep step = null;

                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_CloseAllUI;

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_AllUIClosed;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_AllUIClosed;

                module12.steps.Add(step);

                //Introduce 0
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_IntroduceOnly;
                step.content.introduceStrId = "help.module12.intro1";
                step.content.showPos = new Vector3(-100f, 20f, 0f);
                step.content.warriorTemplateId = 1099;
                step.content.showSelf = false;
                step.content.isLeft = true;

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

                module12.steps.Add(step);

                //Show btn 0
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_Button;
                step.content.btnFrom = ButtonFrom.ButtonFrom_MainUI;
                step.content.btnName = "zhuangbeiForHelp";
                step.content.btnOffsetType = BtnOffsetType.BT_Right;
                step.content.btnPosOffset = new Vector3( -20,0,0 );

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_PanelSwitchOn;

                module12.steps.Add(step);

                //Show btn 1
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_Button;
                step.content.btnFrom = ButtonFrom.ButtonFrom_BagWithTemplateId;
                step.content.btnName = "zhuangbeiForHelp";
                step.content.btnPosOffset = new Vector3(-50,0,0);

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_PanelSwitchOn;

                module12.steps.Add(step);

                //Show btn 2
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_Button;
                step.content.btnFrom = ButtonFrom.ButtonFrom_Panel;
                // Panel button. Its click ends the step and moves to the closing dialogue.
                step.content.btnName = "xiangqianForHelp";
                step.content.btnPosOffset = new Vector3(-20,0,0);

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;

                module12.steps.Add(step);

                //Introduce 1
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_IntroduceOnly;
                step.content.introduceStrId = "help.module12.intro2";
                step.content.showPos = new Vector3(-100f, 20f, 0f);
                step.content.warriorTemplateId = 1099;
                step.content.showSelf = false;
                step.content.isLeft = true;

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

                module12.steps.Add(step);
            }
    }
#endregion

#region 剧情：回收装备弹出回收装备按钮右侧气泡
        {
            // Module 15 has 13 steps, with resume points at 1 and 9.
            HelpModule module15 = new HelpModule();
            module15.moduleId = 15;
            // Started by a FirstGotItem trigger, so it is recorded as completed at start.
            // HasBrokenHelp returns false for it whenever its id is already in deletedModules.
            module15.moduleCond.condType = HelpModuleTriggerConditionType.Cond_FirstGotItem;
            module15.moduleCond.condValue = 3901;
            module15.moduleCond.condValue_2 = 1;

            AddNewModule(module15);

            HelpStep step15 = null;

            step15 = new HelpStep();
            step15.content.contentType = HelpContentType.Content_CloseAllUI;

            step15.finishStepCond.condType = HelpStepTriggerConditionType.Cond_AllUIClosed;
            step15.nextStepCond.condType = HelpStepTriggerConditionType.Cond_AllUIClosed;

            module15.steps.Add(step15);

            //Show btn 0
            step15 = new HelpStep();
            step15.content.contentType = HelpContentType.Content_Button;
            step15.content.btnFrom = ButtonFrom.ButtonFrom_MainUI;
            step15.content.btnName = "bagForHelp";
            step15.content.btnPosOffset = new Vector3(-30,0,0);

            // Index 1.
            step15.stepType = HelpStepType.BigCheckPoint;

            step15.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
            step15.nextStepCond.condType = HelpStepTriggerConditionType.Cond_PanelSwitchOn;

            module15.steps.Add(step15);

            //Show btn 1
            step15 = new HelpStep();
            step15.content.contentType = HelpContentType.Content_Button;
            step15.content.btnFrom = ButtonFrom.ButtonFrom_ScrollList;
            step15.content.scrollListName = "list";
            step15.content.scrollListIndex = 0;
            step15.content.btnName = "shiyongForHelp";
            step15.content.btnPosOffset = new Vector3(-40,0,0);

            // Index 2, the first of two append steps.
            step15.stepType = HelpStepType.BigCheckPointAppend;

            step15.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
            step15.nextStepCond.condType = HelpStepTriggerConditionType.Cond_ModuleDialogOpen;

            module15.steps.Add(step15);

            //Show btn 2
            step15 = new HelpStep();
            step15.content.contentType = HelpContentType.Content_Button;
            step15.content.btnFrom = ButtonFrom.ButtonFrom_ModuleDialog;
            step15.content.btnName = "jinruForHelp";
            step15.content.btnPosOffset = new Vector3(50,0,0);


            // Index 3. GetNextHelpStepIndex stops on each append step in turn, so a replay plays
            // 1, 2 and 3 before anything else.
            step15.stepType = HelpStepType.BigCheckPointAppend;

            step15.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
            step15.nextStepCond.condType = HelpStepTriggerConditionType.Cond_PanelSwitchOn;

            module15.steps.Add(step15);

            //Introduce 0
            step15 = new HelpStep();
            step15.content.contentType = HelpContentType.Content_IntroduceOnly;
            step15.content.introduceStrId = "help.module15.intro1";
            step15.content.showPos = new Vector3(-100f, 20f, 0f);
            step15.content.warriorTemplateId = 1099;
            step15.content.showSelf = false;
            step15.content.isLeft = true;

            step15.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
            step15.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

            module15.steps.Add(step15);

            //Show btn 3
            step15 = new HelpStep();
            step15.content.contentType = HelpContentType.Content_Button;
            step15.content.btnFrom = ButtonFrom.ButtonFrom_TogglePanel;
            step15.content.toggleIndex = 0;
            step15.content.btnName = "duihuanForHelp";
            step15.content.btnPosOffset = new Vector3(40,0,0);

            // Index 5.
            step15.stepType = HelpStepType.SmallCheckPoint;

            step15.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
            step15.nextStepCond.condType = HelpStepTriggerConditionType.Cond_ModuleDialogOpen_2;

            module15.steps.Add(step15);

            //Show btn 4
            step15 = new HelpStep();
            step15.content.contentType = HelpContentType.Content_Button;
            step15.content.btnFrom = ButtonFrom.ButtonFrom_ModuleDialog_2;
            step15.content.btnName = "quedingForHelp";
            // Same hand shift as the other priority-dialog confirm buttons.
            step15.content.btnPosOffset = new Vector3(-500,-110,0);

            step15.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
            step15.nextStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;

            module15.steps.Add(step15);
            
            step15 = new HelpStep();
            // Index 7, a second close-all step.
            step15.content.contentType = HelpContentType.Content_CloseAllUI;

            step15.finishStepCond.condType = HelpStepTriggerConditionType.Cond_AllUIClosed;
            step15.nextStepCond.condType = HelpStepTriggerConditionType.Cond_AllUIClosed;

            module15.steps.Add(step15);

            //Introduce 0
            step15 = new HelpStep();
            step15.content.contentType = HelpContentType.Content_IntroduceOnly;
            step15.content.introduceStrId = "help.module15.intro2";
            step15.content.showPos = new Vector3(-100f, 20f, 0f);
            step15.content.warriorTemplateId = 1099;
            step15.content.showSelf = false;
            step15.content.isLeft = true;

            step15.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
            step15.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

            module15.steps.Add(step15);

            //Show btn 0
            step15 = new HelpStep();
            step15.content.contentType = HelpContentType.Content_Button;
            step15.content.btnFrom = ButtonFrom.ButtonFrom_MainUI;
            step15.content.btnName = "xiakeForHelp";
            step15.content.btnOffsetType = BtnOffsetType.BT_Right;
            step15.content.btnPosOffset = new Vector3( -22,0,0 );

            // Index 9, the second resume point.
            step15.stepType = HelpStepType.BigCheckPoint;

            step15.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
            step15.nextStepCond.condType = HelpStepTriggerConditionType.Cond_PanelSwitchOn;

            module15.steps.Add(step15);

            //Show btn 1
            step15 = new HelpStep();
            step15.content.contentType = HelpContentType.Content_Button;
            step15.content.btnFrom = ButtonFrom.ButtonFrom_BagWithTemplateId;
            step15.content.btnName = "useForHelp";
            step15.content.btnPosOffset = new Vector3(-50,0,0);

            step15.stepType = HelpStepType.BigCheckPointAppend;

            step15.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
            step15.nextStepCond.condType = HelpStepTriggerConditionType.Cond_ModuleDialogOpen;

            module15.steps.Add(step15);

            //Show btn 2
            step15 = new HelpStep();
            step15.content.contentType = HelpContentType.Content_Button;
            step15.content.btnFrom = ButtonFrom.ButtonFrom_ModuleDialog;
            step15.content.btnName = "shengjieForHelp";
            step15.content.btnPosOffset = new Vector3(50,0,0);

            // Index 11. Step 12 closes it.
            step15.stepType = HelpStepType.SmallCheckPoint;

            step15.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
            step15.nextStepCond.condType = HelpStepTriggerConditionType.Cond_ModuleDialogOpen_2;

            module15.steps.Add(step15);

            //Introduce 3
            step15 = new HelpStep();
            // Index 12, the last step. A save here is not broken, and with no checkpoint after it,
            // HasBrokenHelp clears the stored values.
            step15.isOverLastSmallCheckPoint = true;
            step15.content.contentType = HelpContentType.Content_IntroduceOnly;
            step15.content.introduceStrId = "help.module15.intro3";
            step15.content.showPos = new Vector3(-100f, 20f, 0f);
            step15.content.warriorTemplateId = 1099;
            step15.content.showSelf = false;
            step15.content.isLeft = true;

            step15.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
            step15.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

            module15.steps.Add(step15);
        }
#endregion

#region 剧情：1-3无燕的对话字段
        {
            // Module 16 has 7 steps and no checkpoints.
            HelpModule module16 = new HelpModule();
            module16.moduleId = 16;
            module16.moduleCond.condType = HelpModuleTriggerConditionType.Cond_Level;
            // Level 31, matched exactly.
            module16.moduleCond.condValue = 31;
            AddNewModule(module16);
            {
                HelpStep step = null;


                //Introduce 1
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_IntroduceOnly;
                step.content.introduceStrId = "help.module16.intro1";
                step.content.showPos = new Vector3(-100f, 20f, 0f);
                step.content.warriorTemplateId = 1099;
                step.content.showSelf = false;
                step.content.isLeft = true;

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

                module16.steps.Add(step);

                //Custom Step 7
                step = new HelpStep();
                // Index 1.
                step.content.contentType = HelpContentType.Content_CloseAllUI;

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_AllUIClosed;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_AllUIClosed;

                module16.steps.Add(step);

                //Show btn 7
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_Button;
                step.content.btnFrom = ButtonFrom.ButtonFrom_MainUI;
                step.content.btnName = "zhenxingForHelp";
                step.content.btnPosOffset = new Vector3(-20,0,0);

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_PanelSwitchOn;

                module16.steps.Add(step);

                //Show btn 0
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_Button;
                step.content.btnFrom = ButtonFrom.ButtonFrom_Panel;
                step.content.btnName = "zhenfaForHelp";

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;

                module16.steps.Add(step);

                //Show btn 1
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_Button;
                step.content.btnFrom = ButtonFrom.ButtonFrom_TogglePanel;
                // The TogglePanel lookup uses the tab being shown, not this index.
                step.content.toggleIndex = 1;
                step.content.btnName = "shiyongForHelp";

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;

                module16.steps.Add(step);

                //Show btn 2
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_Button;
                step.content.btnFrom = ButtonFrom.ButtonFrom_Panel;
                step.content.btnName = "buzhenForHelp";

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;

                module16.steps.Add(step);

                //Introduce 1
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_IntroduceOnly;
                step.content.introduceStrId = "help.module16.intro2";
                step.content.showPos = new Vector3(-100f, 20f, 0f);
                step.content.warriorTemplateId = 1099;
                step.content.showSelf = false;
                step.content.isLeft = true;

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

                module16.steps.Add(step);
            }
    }
#endregion

#region 剧情：进入2-2话说头功之战的对话字段
        {
            // Module 17 has 5 steps and no checkpoints.
            HelpModule module17 = new HelpModule();
            module17.moduleId = 17;
            module17.moduleCond.condType = HelpModuleTriggerConditionType.Cond_DungeonID;
            // Dungeon value 59, matched exactly.
            module17.moduleCond.condValue = 59;

            AddNewModule(module17);
            {
                HelpStep step = null;


                //Introduce 1
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_IntroduceOnly;
                step.content.introduceStrId = "help.module17.intro1";
                step.content.showPos = new Vector3(-100f, 20f, 0f);
                step.content.warriorTemplateId = 1099;
                step.content.showSelf = false;
                step.content.isLeft = true;

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

                module17.steps.Add(step);

                //Show btn 0
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_Button;
                step.content.btnFrom = ButtonFrom.ButtonFrom_Panel;
                // Panel button with no hand offset.
                step.content.btnName = "guanbiForHelp";

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_PanelSwitchOn;

                module17.steps.Add(step);

                //Show btn 1
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_Button;
                step.content.btnFrom = ButtonFrom.ButtonFrom_Panel;
                step.content.btnName = "jingyingForHelp";

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;

                module17.steps.Add(step);

                //Show btn 2
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_Button;
                step.content.btnFrom = ButtonFrom.ButtonFrom_Panel;
                step.content.btnName = "03ForHelp";

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;

                module17.steps.Add(step);

                //Show btn 3
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_Button;
                step.content.btnFrom = ButtonFrom.ButtonFrom_ScrollList;
                step.content.scrollListName = "list";
                step.content.scrollListIndex = 0;
                step.content.btnName = "fightForHelp";

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;

                module17.steps.Add(step);
            }
    }
#endregion

#region 剧情：进入3-1回风之战第一次战斗之前的对话字段
        {
            // Module 18 has 33 steps, numbered 0 to 32. Its resume points are at 5, 13 and 19,
            // each followed by an append step, and a final fight button at 32 closes its own
            // checkpoint.
            HelpModule module18 = new HelpModule();
            module18.moduleId = 18;
            module18.moduleCond.condType = HelpModuleTriggerConditionType.Cond_DungeonID;
            // Dungeon value 15.
            module18.moduleCond.condValue = 15;
            // The DungeonID branch compares only condValue, so this second value does not affect
            // matching.
            module18.moduleCond.condValue_2 = 1;

            // Registered before its steps, like the other modules.
            AddNewModule(module18);
            {
                HelpStep step = null;


                //Introduce 1
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_IntroduceOnly;
                step.content.introduceStrId = "help.module18.intro1";
                step.content.showPos = new Vector3(-100f, 20f, 0f);
                // The same template id is used in steps 0 and 2.
                step.content.warriorTemplateId = 2014;
                step.content.showSelf = false;
                step.content.isLeft = true;

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

                module18.steps.Add(step);

                //Introduce 2
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_IntroduceOnly;
                step.content.introduceStrId = "help.module18.intro2";
                step.content.showPos = new Vector3(100f, -100f, 0f);
                step.content.warriorTemplateId = 0;
                step.content.showSelf = true;
                step.content.isLeft = false;

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

                module18.steps.Add(step);

                //Introduce 3
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_IntroduceOnly;
                step.content.introduceStrId = "help.module18.intro3";
                step.content.showPos = new Vector3(-100f, 20f, 0f);
                step.content.warriorTemplateId = 2014;
                step.content.showSelf = false;
                step.content.isLeft = true;

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

                module18.steps.Add(step);

                //Introduce 4
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_IntroduceOnly;
                step.content.introduceStrId = "help.module18.intro4";
                step.content.showPos = new Vector3(100f, -100f, 0f);
                step.content.warriorTemplateId = 0;
                step.content.showSelf = true;
                step.content.isLeft = false;

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

                module18.steps.Add(step);


                //Show btn 0
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_Button;
                step.content.btnFrom = ButtonFrom.ButtonFrom_Panel;
                step.content.btnName = "backForHelp";
                step.content.btnPosOffset = new Vector3( -5,0,0 );

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;

                module18.steps.Add(step);


                //Show btn 1
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_Button;
                step.content.btnFrom = ButtonFrom.ButtonFrom_MainUI;
                step.content.btnName = "kezhanForHelp";
                step.content.btnPosOffset = new Vector3( -17,0,0 );

                // Index 5, the first resume point.
                step.stepType = HelpStepType.BigCheckPoint;

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_ModuleDialogOpen;

                module18.steps.Add(step);

                //Show btn 2
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_Button;
                step.content.btnFrom = ButtonFrom.ButtonFrom_ModuleDialog;
                step.content.btnName = "jinruForHelp";
                step.content.btnPosOffset = new Vector3( 33,0,0 );

                step.stepType = HelpStepType.BigCheckPointAppend;

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_PanelSwitchOn;

                module18.steps.Add(step);

                //Show btn 3
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_Button;
                step.content.btnFrom = ButtonFrom.ButtonFrom_Panel;
                step.content.toggleIndex = 0;
                step.content.btnName = "wanliForHelp";
                step.content.btnPosOffset = new Vector3( 130f,0,0 );

                // Index 7.
                step.stepType = HelpStepType.SmallCheckPoint;

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_ModuleDialogOpen;

                module18.steps.Add(step);

                //Show btn 5
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_Button;
                step.content.btnFrom = ButtonFrom.ButtonFrom_ModuleDialog;
                step.content.btnName = "oneForHelp";
                step.content.btnPosOffset = new Vector3( -80,0,0 );

                // Index 8.
                step.stepType = HelpStepType.SmallCheckPoint;

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_ProtoRecv;
                // A different reply name from module 2's matching step. Only this exact name
                // advances.
                step.nextStepCond.condValue = "protocol.GCFreeInnSummonAck";

                module18.steps.Add(step);

                //等待动画结束
                step = new HelpStep();
                // Index 9 closes the checkpoints at 7 and 8.
                step.isOverLastSmallCheckPoint = true;
                step.content.contentType = HelpContentType.Content_None;
                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_AnimationEnd;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_AnimationEnd;

                module18.steps.Add(step);

                //Show btn 7
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_Button;
                step.content.btnFrom = ButtonFrom.ButtonFrom_AnimAnchor;
                step.content.btnName = "guanbiForHelp";
                step.content.btnPosOffset = new Vector3( 40,0,0 );

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;

                module18.steps.Add(step);

                step = new HelpStep();
                // Index 11.
                step.content.contentType = HelpContentType.Content_CloseAllUI;

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_AllUIClosed;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_AllUIClosed;

                module18.steps.Add(step);

                //Introduce 13
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_IntroduceOnly;
                step.content.introduceStrId = "help.module18.intro13";
                step.content.showPos = new Vector3(-100f, 20f, 0f);
                step.content.warriorTemplateId = 1099;
                step.content.showSelf = false;
                step.content.isLeft = true;

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

                module18.steps.Add(step);

                //Show btn 7
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_Button;
                step.content.btnFrom = ButtonFrom.ButtonFrom_MainUI;
                step.content.btnName = "zhenxingForHelp";
                step.content.btnPosOffset = new Vector3( -20,0,0 );

                // Index 13, the second resume point.
                step.stepType = HelpStepType.BigCheckPoint;

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_PanelSwitchOn;

                module18.steps.Add(step);

                //Show btn 8
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_Button;
                step.content.btnFrom = ButtonFrom.ButtonFrom_TogglePanel;
                step.content.toggleIndex = 0;
                step.content.btnName = "1stPosForHelp";

                // Index 14.
                step.stepType = HelpStepType.BigCheckPointAppend;

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_PanelSwitchOn;

                module18.steps.Add(step);

                //Introduce 15
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_IntroduceOnly;
                step.content.introduceStrId = "help.module18.intro35";
                step.content.showPos = new Vector3(-100f, 20f, 0f);
                step.content.warriorTemplateId = 1099;
                step.content.showSelf = false;
                step.content.isLeft = true;

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
                
                module18.steps.Add(step);

                //Show btn 10
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_Button;
                step.content.btnFrom = ButtonFrom.ButtonFrom_BagWithTemplateId;
                step.content.btnName = "useForHelp";
                step.content.btnPosOffset = new Vector3( -40,0,0 ); ;


                // Index 16.
                step.stepType = HelpStepType.SmallCheckPoint;

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_PanelSwitchOn;

                module18.steps.Add(step);

                //Show btn 11
                step = new HelpStep();
                // Index 17 closes the checkpoint at 16.
                step.isOverLastSmallCheckPoint = true;
                step.content.contentType = HelpContentType.Content_Button;
                step.content.btnFrom = ButtonFrom.ButtonFrom_Panel;
                step.content.btnName = "closeForHelp";
                step.content.btnPosOffset = new Vector3(-20,0,0);

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_PanelSwitchOff;

                module18.steps.Add(step);

                //Introduce 18
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_IntroduceOnly;
                step.content.introduceStrId = "help.module18.intro18";
                step.content.showPos = new Vector3(-100f, 20f, 0f);
                step.content.warriorTemplateId = 1099;
                step.content.showSelf = false;
                step.content.isLeft = true;

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
                
                module18.steps.Add(step);

                //Show btn 14
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_Button;
                step.content.btnFrom = ButtonFrom.ButtonFrom_MainUI;
                step.content.btnName = "chuangdangForHelp";

                // Index 19, the third resume point.
                step.stepType = HelpStepType.BigCheckPoint;

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_PanelSwitchOn;

                module18.steps.Add(step);

                //Show btn 15
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_Button;
                step.content.btnFrom = ButtonFrom.ButtonFrom_Panel;
                step.content.btnName = "01ForHelp";

                step.stepType = HelpStepType.BigCheckPointAppend;

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_PanelSwitchOn;

                module18.steps.Add(step);

                //Show btn 16
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_Button;
                step.content.btnFrom = ButtonFrom.ButtonFrom_ScrollList;
                step.content.scrollListName = "list";
                step.content.scrollListIndex = 3;
                step.content.btnName = "fightForHelp";
                step.content.btnPosOffset = new Vector3(32, 20, 0);

                // Index 21. Unlike module 0's fight buttons, this one advances on its own click,
                // and the next step waits for the fight to end.
                step.stepType = HelpStepType.SmallCheckPoint;

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;

                module18.steps.Add(step);

                //强行结束战斗
                step = new HelpStep();
                // Index 22 closes the checkpoint at 21.
                step.isOverLastSmallCheckPoint = true;
                step.content.contentType = HelpContentType.Content_None;
                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_FightEnd;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_FightEnd;

                module18.steps.Add(step);

                //Show btn 17
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_Button;
                step.content.btnFrom = ButtonFrom.ButtonFrom_Panel;
                step.content.btnName = "yinbaoxiangForHelp";
                step.content.btnPosOffset = new Vector3(18, 0, 0);

                // Index 23.
                step.stepType = HelpStepType.SmallCheckPoint;

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_ModuleDialogOpen;

                module18.steps.Add(step);

                //Show btn 18
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_Button;
                step.content.btnFrom = ButtonFrom.ButtonFrom_ModuleDialog;
                step.content.btnName = "lingquForHelp";
                step.content.btnPosOffset = new Vector3(-40, 0, 0);

                // Index 24.
                step.stepType = HelpStepType.SmallCheckPoint;

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_ModuleDialogOpen_2;

                module18.steps.Add(step);

                //Show btn 19
                step = new HelpStep();
                // Index 25 closes the checkpoints at 23 and 24.
                step.isOverLastSmallCheckPoint = true;
                step.content.contentType = HelpContentType.Content_Button;
                step.content.btnFrom = ButtonFrom.ButtonFrom_ModuleDialog_2;
                step.content.btnName = "quedingForHelp";
                step.content.btnPosOffset = new Vector3(-500, -110, 0);

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_ModuleDialogClosed_2;

                module18.steps.Add(step);
                
                //Introduce 27
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_IntroduceOnly;
                step.content.introduceStrId = "help.module18.intro27";
                step.content.showPos = new Vector3(-100f, 20f, 0f);
                step.content.warriorTemplateId = 1099;
                step.content.showSelf = false;
                step.content.isLeft = true;

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

                module18.steps.Add(step);

                //Introduce 28
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_IntroduceOnly;
                step.content.introduceStrId = "help.module18.intro28";
                step.content.showPos = new Vector3(100f, -100f, 0f);
                step.content.warriorTemplateId = 0;
                step.content.showSelf = true;
                step.content.isLeft = false;

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

                module18.steps.Add(step);

                //Show btn 16
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_Button;
                step.content.btnFrom = ButtonFrom.ButtonFrom_ScrollList;
                step.content.scrollListName = "list";
                step.content.scrollListIndex = 4;
                step.content.btnName = "jixuForHelp";
                step.content.btnPosOffset = new Vector3(34, 0, 0);

                // Index 28. Only the final step's own flag closes anything after it, so a save at
                // 28 or 29 is broken. A save at 29 replays 19, 20, 28, 29, because steps 22 and 25
                // already close 21, 23 and 24.
                step.stepType = HelpStepType.SmallCheckPoint;

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_PanelSwitchOn;

                module18.steps.Add(step);

                //Show btn 16
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_Button;
                step.content.btnFrom = ButtonFrom.ButtonFrom_Panel;
                step.content.btnName = "02ForHelp";

                // Index 29.
                step.stepType = HelpStepType.SmallCheckPoint;
                
                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_PanelSwitchOn;

                module18.steps.Add(step);

                //Introduce 33
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_IntroduceOnly;
                step.content.introduceStrId = "help.module18.intro33";
                step.content.showPos = new Vector3(-100f, 20f, 0f);
                step.content.warriorTemplateId = 1099;
                step.content.showSelf = false;
                step.content.isLeft = true;

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

                module18.steps.Add(step);


                //Introduce 34
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_IntroduceOnly;
                step.content.introduceStrId = "help.module18.intro34";
                step.content.showPos = new Vector3(100f, -100f, 0f);
                step.content.warriorTemplateId = 0;
                step.content.showSelf = true;
                step.content.isLeft = false;

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

                module18.steps.Add(step);


                //Show btn 16
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_Button;
                step.content.btnFrom = ButtonFrom.ButtonFrom_ScrollList;
                step.content.scrollListName = "list";
                step.content.scrollListIndex = 0;
                step.content.btnName = "fightForHelp";

                // Index 32, the last step of module 18.
                step.stepType = HelpStepType.SmallCheckPoint;
                // The same closing rule as module 2's last step applies, so a save here is not
                // treated as broken.
                step.isOverNowSmallCheckPoint = true;

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;

                module18.steps.Add(step);
            }
    }
#endregion
#region 剧情：进入游戏时进入主城
        {
            // Module 20 has 4 steps and no checkpoints.
            HelpModule module20 = new HelpModule();
            module20.moduleId = 20;
            module20.moduleCond.condType = HelpModuleTriggerConditionType.Cond_Level;
            // Level 23, matched exactly.
            module20.moduleCond.condValue = 23;

            AddNewModule(module20);
            {
                HelpStep step = null;

                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_CloseAllUI;

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_AllUIClosed;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_AllUIClosed;

                module20.steps.Add(step);
                
                //Introduce 1
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_IntroduceOnly;
                step.content.introduceStrId = "help.module20.intro2";
                step.content.showPos = new Vector3(-100f, 20f, 0f);
                step.content.warriorTemplateId = 1099;
                step.content.showSelf = false;
                step.content.isLeft = true;

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

                module20.steps.Add(step);

                //Show btn 0
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_Button;
                step.content.btnFrom = ButtonFrom.ButtonFrom_MainUI;
                step.content.btnName = "nuliForHelp";
                step.content.btnOffsetType = BtnOffsetType.BT_Right;
                step.content.btnPosOffset = new Vector3( -30,0,0 );

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_PanelSwitchOn;

                module20.steps.Add(step);

                //Show btn 1
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_Button;
                // Scroll list inside the tab the toggle panel shows now. The list item's
                // SpriteLink then supplies the button.
                step.content.btnFrom = ButtonFrom.ButtonFrom_TogglePanelScrollList;
                step.content.scrollListName = "list";
                step.content.scrollListIndex = 0;
                step.content.btnName = "zhuaquForHelp";
                // A large positive x puts the hand well to the right of its usual place at the
                // button's edge.
                step.content.btnPosOffset = new Vector3(400,0,0);

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_PanelSwitchOn;

                module20.steps.Add(step);

                //Show btn 2
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_Button;
                step.content.btnFrom = ButtonFrom.ButtonFrom_ScrollList;
                step.content.scrollListName = "list";
                step.content.scrollListIndex = 0;
                step.content.btnName = "caiquanForHelp";
                step.content.btnPosOffset = new Vector3(30,0,0);

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;

                module20.steps.Add(step);
            }
    }
#endregion
#region 剧情：位置增减为0时点击属性点触发气泡
        {
            // Module 21 has 9 steps, with close-all steps at 1 and 4.
            HelpModule module21 = new HelpModule();
            module21.moduleId = 21;
            module21.moduleCond.condType = HelpModuleTriggerConditionType.Cond_FirstGotItem;
            // Matched on item id 10003 with a count of at least 1.
            module21.moduleCond.condValue = 10003;
            module21.moduleCond.condValue_2 = 1;

            AddNewModule(module21);

            HelpStep step21 = null;
            //Introduce 1
            step21 = new HelpStep();
            step21.content.contentType = HelpContentType.Content_IntroduceOnly;
            step21.content.introduceStrId = "help.module21.intro1";
            step21.content.showPos = new Vector3(-100f, 20f, 0f);
            step21.content.warriorTemplateId = 1099;
            step21.content.showSelf = false;
            step21.content.isLeft = true;

            step21.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
            step21.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

            module21.steps.Add(step21);

            step21 = new HelpStep();
            step21.content.contentType = HelpContentType.Content_CloseAllUI;

            step21.finishStepCond.condType = HelpStepTriggerConditionType.Cond_AllUIClosed;
            step21.nextStepCond.condType = HelpStepTriggerConditionType.Cond_AllUIClosed;

            module21.steps.Add(step21);

            //Show btn 0
            step21 = new HelpStep();
            step21.content.contentType = HelpContentType.Content_Button;
            step21.content.btnFrom = ButtonFrom.ButtonFrom_MainUI;
            step21.content.btnName = "bagForHelp";

            step21.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
            step21.nextStepCond.condType = HelpStepTriggerConditionType.Cond_PanelSwitchOn;

            module21.steps.Add(step21);

            //Show btn 1
            step21 = new HelpStep();
            step21.content.contentType = HelpContentType.Content_Button;
            step21.content.btnFrom = ButtonFrom.ButtonFrom_ScrollList;
            step21.content.scrollListName = "list";
            step21.content.scrollListIndex = 0;
            step21.content.btnName = "shiyongForHelp";
            step21.content.btnPosOffset = new Vector3(-40,0,0);

            step21.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
            step21.nextStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;

            module21.steps.Add(step21);

            // Index 4, a second close-all step, waiting one second for its own event.
            step21 = new HelpStep();
            step21.content.contentType = HelpContentType.Content_CloseAllUI;

            step21.finishStepCond.condType = HelpStepTriggerConditionType.Cond_AllUIClosed;
            step21.nextStepCond.condType = HelpStepTriggerConditionType.Cond_AllUIClosed;

            module21.steps.Add(step21);
            
            //Introduce 1
            step21 = new HelpStep();
            step21.content.contentType = HelpContentType.Content_IntroduceOnly;
            step21.content.introduceStrId = "help.module21.intro2";
            step21.content.showPos = new Vector3(-100f, 20f, 0f);
            step21.content.warriorTemplateId = 1099;
            step21.content.showSelf = false;
            step21.content.isLeft = true;

            step21.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
            step21.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

            module21.steps.Add(step21);

            //Show btn 0
            step21 = new HelpStep();
            step21.content.contentType = HelpContentType.Content_Button;
            step21.content.btnFrom = ButtonFrom.ButtonFrom_MainUI;
            step21.content.btnName = "chuangdangForHelp";

            step21.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
            step21.nextStepCond.condType = HelpStepTriggerConditionType.Cond_PanelSwitchOn;

            module21.steps.Add(step21);

            //Show btn 1
            step21 = new HelpStep();
            step21.content.contentType = HelpContentType.Content_Button;
            step21.content.btnFrom = ButtonFrom.ButtonFrom_Panel;
            step21.content.btnName = "02ForHelp";

            step21.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
            step21.nextStepCond.condType = HelpStepTriggerConditionType.Cond_PanelSwitchOn;

            module21.steps.Add(step21);

            //Show btn 2
            step21 = new HelpStep();
            step21.content.contentType = HelpContentType.Content_Button;
            step21.content.btnFrom = ButtonFrom.ButtonFrom_ScrollList;
            step21.content.scrollListName = "list";
            step21.content.scrollListIndex = 3;
            step21.content.btnName = "fightForHelp";

            step21.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
            step21.nextStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;

            module21.steps.Add(step21);
        }
#endregion
#region 剧情：当前的基础境界达到16重时弹出气泡点击中心图标
        {
            // Module 22 has 6 steps and no checkpoints. The inner block below only groups them.
            HelpModule module22 = new HelpModule();
            module22.moduleId = 22;
            module22.moduleCond.condType = HelpModuleTriggerConditionType.Cond_Level;
            module22.moduleCond.condValue = 16;

            AddNewModule(module22);

            HelpStep step22 = null;

            {
                step22 = new HelpStep();
                step22.content.contentType = HelpContentType.Content_IntroduceOnly;
                step22.content.introduceStrId = "help.module22.intro1";
                step22.content.showPos = new Vector3(-100f, 20f, 0f);
                step22.content.warriorTemplateId = 1099;
                step22.content.showSelf = false;
                step22.content.isLeft = true;

                step22.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
                step22.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

                module22.steps.Add(step22);
                
                step22 = new HelpStep();
                step22.content.contentType = HelpContentType.Content_CloseAllUI;

                step22.finishStepCond.condType = HelpStepTriggerConditionType.Cond_AllUIClosed;
                step22.nextStepCond.condType = HelpStepTriggerConditionType.Cond_AllUIClosed;

                module22.steps.Add(step22);

                //Show btn 0
                step22 = new HelpStep();
                step22.content.contentType = HelpContentType.Content_Button;
                step22.content.btnFrom = ButtonFrom.ButtonFrom_MainUI;
                step22.content.btnName = "xiakeForHelp";
                step22.content.btnOffsetType = BtnOffsetType.BT_Right;
                step22.content.btnPosOffset = new Vector3( -22,0,0 );

                step22.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                step22.nextStepCond.condType = HelpStepTriggerConditionType.Cond_PanelSwitchOn;

                module22.steps.Add(step22);

                //Show btn 1
                step22 = new HelpStep();
                step22.content.contentType = HelpContentType.Content_Button;
                step22.content.btnFrom = ButtonFrom.ButtonFrom_BagWithTemplateId;
                step22.content.btnName = "chakanForHelp";
                step22.content.btnPosOffset = new Vector3(18,0,0);

                step22.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                step22.nextStepCond.condType = HelpStepTriggerConditionType.Cond_PanelSwitchOn;

                module22.steps.Add(step22);

                //Show btn 2
                step22 = new HelpStep();
                step22.content.contentType = HelpContentType.Content_Button;
                step22.content.btnFrom = ButtonFrom.ButtonFrom_Panel;
                step22.content.btnName = "shengxingForHelp";

                step22.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                step22.nextStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                
                module22.steps.Add(step22);

                //Show btn 3
                step22 = new HelpStep();
                step22.content.contentType = HelpContentType.Content_Button;
                step22.content.btnFrom = ButtonFrom.ButtonFrom_TogglePanel;
                // The TogglePanel lookup does not read this value.
                step22.content.toggleIndex = 2;
                step22.content.btnName = "kaishiForHelp";
                step22.content.btnPosOffset = new Vector3(30,0,0);

                step22.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                step22.nextStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;

                module22.steps.Add(step22);
            }

        }
#endregion
#region 剧情：当前的转生境界达到21重时弹出气泡提示点击中心图标
        {
            // Module 23 has 7 steps and no checkpoints.
            HelpModule module23 = new HelpModule();
            module23.moduleId = 23;
            module23.moduleCond.condType = HelpModuleTriggerConditionType.Cond_Level;
            // Level 21, matched exactly.
            module23.moduleCond.condValue = 21;

            AddNewModule(module23);

            HelpStep step23 = null;

            //Introduce 1
            step23 = new HelpStep();
            step23.content.contentType = HelpContentType.Content_IntroduceOnly;
            step23.content.introduceStrId = "help.module23.intro1";
            step23.content.showPos = new Vector3(-100f, 20f, 0f);
            step23.content.warriorTemplateId = 1099;
            step23.content.showSelf = false;
            step23.content.isLeft = true;

            step23.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
            step23.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

            module23.steps.Add(step23);

            step23 = new HelpStep();
            step23.content.contentType = HelpContentType.Content_CloseAllUI;

            step23.finishStepCond.condType = HelpStepTriggerConditionType.Cond_AllUIClosed;
            step23.nextStepCond.condType = HelpStepTriggerConditionType.Cond_AllUIClosed;

            module23.steps.Add(step23);

            //Show btn 0
            step23 = new HelpStep();
            step23.content.contentType = HelpContentType.Content_Button;
            step23.content.btnFrom = ButtonFrom.ButtonFrom_MainUI;
            step23.content.btnName = "lianhuaForHelp";
            step23.content.btnPosOffset = new Vector3(-20,0,0);

            step23.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
            step23.nextStepCond.condType = HelpStepTriggerConditionType.Cond_PanelSwitchOn;

            module23.steps.Add(step23);

            //Introduce 2
            step23 = new HelpStep();
            step23.content.contentType = HelpContentType.Content_IntroduceOnly;
            step23.content.introduceStrId = "help.module23.intro2";
            step23.content.showPos = new Vector3(-100f, 20f, 0f);
            step23.content.warriorTemplateId = 1099;
            step23.content.showSelf = false;
            step23.content.isLeft = true;

            step23.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
            step23.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

            module23.steps.Add(step23);

            //Introduce 3
            step23 = new HelpStep();
            step23.content.contentType = HelpContentType.Content_IntroduceOnly;
            step23.content.introduceStrId = "help.module23.intro3";
            step23.content.showPos = new Vector3(-100f, 20f, 0f);
            step23.content.warriorTemplateId = 1099;
            step23.content.showSelf = false;
            step23.content.isLeft = true;

            step23.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
            step23.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

            module23.steps.Add(step23);

            //Show btn 1
            step23 = new HelpStep();
            step23.content.contentType = HelpContentType.Content_Button;
            step23.content.btnFrom = ButtonFrom.ButtonFrom_Panel;
            // Panel button, then the step waits for the next panel to open.
            step23.content.btnName = "shopForHelp";

            step23.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
            step23.nextStepCond.condType = HelpStepTriggerConditionType.Cond_PanelSwitchOn;

            module23.steps.Add(step23);

            //Introduce 4
            step23 = new HelpStep();
            step23.content.contentType = HelpContentType.Content_IntroduceOnly;
            step23.content.introduceStrId = "help.module23.intro4";
            step23.content.showPos = new Vector3(-100f, 20f, 0f);
            step23.content.warriorTemplateId = 1099;
            step23.content.showSelf = false;
            step23.content.isLeft = true;

            step23.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
            step23.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

            module23.steps.Add(step23);
        }
#endregion

#region 剧情：语言八卦图面板出现时胡来说话
        {
            // Module 24 has 3 steps and starts on the first-open trigger for the PersonalInfo
            // panel type.
            HelpModule module24 = new HelpModule();
            module24.moduleId = 24;
            module24.moduleCond.condType = HelpModuleTriggerConditionType.Cond_FirstOpenUI;
            module24.moduleCond.condValue = EUIPanelTypeForHelp.PersonalInfo;
            // closeAll is false, so the panel stays open for the tab button in step 1.
            module24.closeAll = false;

            AddNewModule(module24);
            {
                HelpStep step = null;

                //Introduce 1
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_IntroduceOnly;
                step.content.introduceStrId = "help.module24.intro1";
                step.content.showPos = new Vector3(-100f, 20f, 0f);
                step.content.warriorTemplateId = 1099;
                step.content.showSelf = false;
                step.content.isLeft = true;

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

                module24.steps.Add(step);


                //Show btn 0
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_Button;
                step.content.btnFrom = ButtonFrom.ButtonFrom_TogglePanel;
                step.content.toggleIndex = 0;
                step.content.btnName = "yuyinForHelp";
                step.content.btnPosOffset = new Vector3( 30,0,0 );

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;

                module24.steps.Add(step);

                //Introduce 2
                step = new HelpStep();
                step.content.contentType = HelpContentType.Content_IntroduceOnly;
                step.content.introduceStrId = "help.module24.intro2";
                step.content.showPos = new Vector3(-100f, 20f, 0f);
                step.content.warriorTemplateId = 1099;
                step.content.showSelf = false;
                step.content.isLeft = true;

                step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;
                step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

                module24.steps.Add(step);
            }
    }
#endregion
    }

    /// <summary>
    /// 读取已完成的帮助模块，已完成的模块不再触发
    /// </summary>
    public void DeleteHelpModuleWithClientSaveData()
    {
        // Loads the server-saved list of finished module ids. With no saved value, the previous
        // state is kept.
        data.PBGameSetting value = HeroData.Instance.GameSettingGetValue(data.EClientSaveData.HelpModuleCompleted);
        // A missing setting leaves both the completed list and deletedModules as they were.
        if (value == null)
        {
            return;
        }

        // The same JSON array text that ChangeCompletedHelpModuleWhenHelpComplete sends to the
        // server.
        string jsonStr = value.str_val;
		
		// The value must be a JSON array. If decoding yields null, the list is reset to empty.
		ArrayList module = (ArrayList)MiniJSON.jsonDecode( jsonStr );
		// The decoded list becomes the working completed list. Later completions are appended to
		// it and the whole list is sent back each time.
		nowCompletedHelpModuleIdArray = module;
		if(module != null)
		{
			for(int i = 0;i < module.Count;i++)
			{
				try
				{
					// Each entry is parsed separately, so one bad entry is logged and skipped
					// instead of dropping the whole list.
					int moduleId = int.Parse( module[ i ].ToString() );
					// This method only adds to deletedModules. Ids from an earlier load or an
					// earlier completion stay in the set.
					if(!deletedModules.Contains( moduleId ))
					{
						deletedModules.Add( moduleId );
					}
				}
				catch(System.Exception e)
				{
					// A bad entry is logged, and parsing goes on with the next entry.
					Debug.LogError( "Help module exception: " + e.ToString() );
				}
			}
		}
		else
		{
			nowCompletedHelpModuleIdArray = new ArrayList();
		}
    }

    /// <summary>
    /// Marks a module finished both in memory and on the server. The server request is sent only
    /// when the id is new to the list, so repeated calls cost nothing.
    /// </summary>
    private void ChangeCompletedHelpModuleWhenHelpComplete(int moduleId)
    {
        // Once the id is in deletedModules, every OnModuleTrigger branch and HasBrokenHelp skip
        // the module from then on.
        if (!deletedModules.Contains(moduleId))
        {
            deletedModules.Add(moduleId);
        }

        if (nowCompletedHelpModuleIdArray != null && !nowCompletedHelpModuleIdArray.Contains(moduleId))
        {
            // The id is added as an int, and only when the list does not already contain it.
            nowCompletedHelpModuleIdArray.Add(moduleId);
            // The whole list is encoded every time, for example as [0,2] after modules 0 and 2
            // finish, and sent as the setting's string value.
            string saveStr = MiniJSON.jsonEncode(nowCompletedHelpModuleIdArray);
			if(GSNetManager.Instance != null)
			{
            	// Without a network manager the id still stays in the in-memory list, and it is
            	// sent together with the next completion that finds one.
            	GSNetManager.Instance.SendCGSetGameSettingReq((uint)data.EClientSaveData.HelpModuleCompleted, 0, saveStr);
			}
        }
    }

    public void ResetCompeletedHelpModule()
    {
		if(GSNetManager.Instance != null)
		{
            // Clears the saved completed list on the server only. The in-memory deletedModules set
            // is left as it is.
            GSNetManager.Instance.SendCGSetGameSettingReq((uint)data.EClientSaveData.HelpModuleCompleted, 0, string.Empty);
		}
    }

    /// <summary>
    /// Saves the current position to the server and to PlayerPrefs.
    /// </summary>
    public void SaveNowModuleAndStep()
    {
        // && binds tighter than ||. Saving is skipped when the local save already holds this
        // module at the same or a later step, or when no module or step is active. For example,
        // with local (0, 10) and current (0, 8), nothing is sent, so the saved position never
        // moves backwards within a module.
        if (PlayerPrefs.GetInt(SAVED_MODULEID_KEY + "." + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_RoleId)) == nowModule &&
            PlayerPrefs.GetInt(SAVED_STEPINDEX_KEY + "." + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_RoleId)) >= nowStepIndex ||
            nowModule == -1 || nowStepIndex == -1)
        {
            return;
        }

        // The server keeps the module and the step as the integer parts of two separate settings.
        // SetStoredModuleAndStep reads the same two keys back.
        GSNetManager.Instance.SendCGSetGameSettingReq((uint)data.EClientSaveData.NowHelpModule, (uint)nowModule, string.Empty);

        // The step index sent here counts an inserted fight-wait step when one is present.
        GSNetManager.Instance.SendCGSetGameSettingReq((uint)data.EClientSaveData.NowHelpStep, (uint)nowStepIndex, string.Empty);

        // The local copy is written after both requests, keyed by role id like the reads above.
        PlayerPrefs.SetInt(SAVED_MODULEID_KEY + "." + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_RoleId), nowModule);
        PlayerPrefs.SetInt(SAVED_STEPINDEX_KEY + "." + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_RoleId), nowStepIndex);
    }

    /// <summary>
    /// Loads the saved position into storedNowModule and storedNowStepIndex. It must run after
    /// Awake has filled modules, because the saved id is checked against that table.
    /// </summary>
    public void SetStoredModuleAndStep()
    {
        // A level 1 hero always starts fresh, so any saved position is ignored.
        if (HeroData.Instance.HeroLevel == 1)
        {
            storedNowModule = -1;
            storedNowStepIndex = -1;
            return;
        }

        // Read from the server-side settings loaded for the role.
        data.PBGameSetting pbModuleId = HeroData.Instance.GameSettingGetValue(data.EClientSaveData.NowHelpModule);
        if (pbModuleId != null)
        {
            // int_val is cast straight to int and used as a module key.
            storedNowModule = (int)pbModuleId.int_val;
            // A saved id that no longer matches a registered module is dropped.
            if(!this.modules.Contains(storedNowModule))
            {
                storedNowModule = -1;
                return;
            }
        }

        // The step is read separately and only checked against the module found above.
        data.PBGameSetting pbStepId = HeroData.Instance.GameSettingGetValue(data.EClientSaveData.NowHelpStep);
        if (pbStepId != null)
        {
            // Cast to int like the module id.
            storedNowStepIndex = (int)pbStepId.int_val;

            // This relies on the module id check above. If only a step was saved, storedNowModule
            // is still -1 and the lookup returns null.
            HelpModule module = modules[storedNowModule] as HelpModule;
            // For example, a saved step 40 in module 2, which has 39 steps, becomes 0.
            if (storedNowStepIndex >= module.steps.Count)
            {
                // A stale step index past the module's end is clamped to the first step.
                storedNowStepIndex = 0;
            }
        }
    }

    /// <summary>
    /// 获得存储的步骤有木有断掉，不为-1，说明在上次退出的时候，步骤没有完成就退出的
    /// </summary>
    public bool HasBrokenHelp()
    {
        // Decides whether the saved position is a guide that was left unfinished. Returns false,
        // and clears the stored values, when nothing needs replaying.
        if (storedNowModule == -1)
        {
            return false;
        }

        // A module that has already been completed is never replayed, even if its saved step is an
        // open checkpoint.
        if (deletedModules.Contains(storedNowModule))
        {
            return false;
        }

        // An id that is no longer registered gives no replay.
        if (!this.modules.Contains(storedNowModule))
        {
            return false;
        }

        HelpModule module = modules[storedNowModule] as HelpModule;
        // Module 18 has 33 steps, so a stored value of 33 or more becomes 0 here.
        if (storedNowStepIndex >= module.steps.Count)
        {
            //Reset step
            storedNowStepIndex = 0;
        }
        HelpStep step;
        bool hasBrokenHelp = false;
        // Set when the backward walk passes a step with isOverLastSmallCheckPoint before it
        // reaches a SmallCheckPoint.
        bool hasInsertedBigCheckPoint = false;
        // Walks backwards to the nearest SmallCheckPoint. The guide counts as broken if that
        // checkpoint is still open, meaning no step between it and the saved step set
        // isOverLastSmallCheckPoint and it did not set isOverNowSmallCheckPoint itself.
        for (int i = storedNowStepIndex; i >= 0; i--)
        {
            step = module.steps[i];
            if (step.stepType == HelpStepType.SmallCheckPoint)
            {
                if (!step.isOverNowSmallCheckPoint && !hasInsertedBigCheckPoint)
                {
                    hasBrokenHelp = true;
                }

                // Only the nearest SmallCheckPoint counts. Older checkpoints further back are not
                // examined.
                break;
            }
            else if (step.isOverLastSmallCheckPoint)
            {
                // Once set, the flag stays true for the rest of the walk.
                hasInsertedBigCheckPoint = step.isOverLastSmallCheckPoint;
            }
        }
        
        // Any checkpoint after the saved step also counts as broken, because part of the module
        // has not been played.
        for (int i = storedNowStepIndex + 1; i < module.steps.Count; i++)
        {
            step = module.steps[i];
            // A BigCheckPointAppend ahead does not count here, only BigCheckPoint and
            // SmallCheckPoint. For module 0 saved at step 3, the resume point at 4 makes this
            // true.
            if (step.stepType == HelpStepType.BigCheckPoint ||
                step.stepType == HelpStepType.SmallCheckPoint)
            {
                hasBrokenHelp = true;
                break;
            }
        }

        // Worked case, module 2 saved at 38: the walk back stops at 38, which closes its own
        // checkpoint, and nothing follows, so the result is false and both stored values become
        // -1.
        if (!hasBrokenHelp)
        {
            storedNowModule = -1;
            storedNowStepIndex = -1;
        }

        // A true result leaves the stored values in place for ContinueStoredHelp and the replay
        // logic.
        return hasBrokenHelp;
    }

    /// <summary>
    /// Restarts a broken module at the step chosen by GetStartHelpStepIdForBroken. It blocks the
    /// screen and hides the main-menu hand first, in the same order as a fresh start.
    /// </summary>
    public void ContinueStoredHelp()
    {
        // Only valid after HasBrokenHelp returned true. Otherwise storedNowModule is -1, and the
        // next call reports an error and returns -1.
        nowModule = storedNowModule;

        // This may be earlier than the saved step (a replay) or later (a jump forward to the next
        // resume point).
        nowStepIndex = GetStartHelpStepIdForBroken();
        if (nowStepIndex == -1)
        {
            Debug.LogError("No big check point found before or after now.");
            // The module is dropped without being recorded as completed, so its stored values stay
            // as they were.
            nowModule = -1;
            return;
        }

        EnableCollider();

        //引导时隐藏手指
        if (MainMenu.Instance != null)
        {
            MainMenu.Instance.HideHand();
        }

        // If the first step cannot be shown, the module is finished and marked complete rather
        // than left stuck.
        if (!ProcessStep(nowStepIndex))
        {
            FinishHelpModule();
            return;
        }
    }

    /// <summary>
    /// Picks the step to resume from. In module 0, a save at step 10 (an open SmallCheckPoint)
    /// resumes at step 4, the last BigCheckPoint at or before it.
    /// </summary>
    private int GetStartHelpStepIdForBroken()
    {
        // Returns -1 when no module was selected.
        if (nowModule == -1)
        {
            Debug.LogError("Get now step for broken failed! Now module error: " + nowModule);
            return -1;
        }

        // The module must be the stored one, because the search below walks the stored step index.
        if (nowModule != storedNowModule)
        {
            Debug.LogError("Get now step for broken failed! Now module error: " + nowModule);
            return -1;
        }

        HelpModule module = modules[nowModule] as HelpModule;
        HelpStep step;
        int nextstep = -1;

        bool hasInsertedBigCheckPoint = false;
        bool hasBrokenHelp = false;
        // The same backward walk as in HasBrokenHelp. An open nearest SmallCheckPoint means the
        // section has to be replayed.
        for (int i = storedNowStepIndex; i >= 0; i--)
        {
            step = module.steps[i];
            if (step.stepType == HelpStepType.SmallCheckPoint)
            {
                if (!hasInsertedBigCheckPoint && !step.isOverNowSmallCheckPoint)
                {
                    hasBrokenHelp = true;
                }
                break;
            }
            else if (step.isOverLastSmallCheckPoint)
            {
                hasInsertedBigCheckPoint = step.isOverLastSmallCheckPoint;
            }
        }

        // The scan stops at the next BigCheckPoint. A SmallCheckPoint beyond that belongs to a
        // later section and does not force a replay.
        bool hasSmallCheckPointAfterNow = false;
        // Looks ahead only as far as the next BigCheckPoint.
        for (int i = storedNowStepIndex + 1; i < module.steps.Count; i++)
        {
            step = module.steps[i];
            if (step.stepType == HelpStepType.SmallCheckPoint)
            {
                hasSmallCheckPointAfterNow = true;
                break;
            }
            else if (step.stepType == HelpStepType.BigCheckPoint)
            {
                // A BigCheckPoint ends the look-ahead, because anything after it belongs to the
                // next section.
                break;
            }
        }

        // Module 0 saved at 13: the walk back finds step 10 closed by step 11, but the look-ahead
        // meets the SmallCheckPoint at 15 before any BigCheckPoint, so the replay starts at 4.
        if (hasSmallCheckPointAfterNow ||
            hasBrokenHelp)
        {
            // No break, so this keeps the last BigCheckPoint found at or before the saved step.
            for (int i = 0; i <= storedNowStepIndex; i++)
            {
                // Walks the whole range up to the saved step and keeps overwriting nextstep, so
                // the last match wins.
                step = module.steps[i];
                if (step.stepType == HelpStepType.BigCheckPoint)
                {
                    nextstep = i;
                }
            }

            // If there is no BigCheckPoint at or before the saved step, the search falls through
            // to the forward search below.
            if (nextstep != -1)
            {
                return nextstep;
            }
        }

        // Otherwise the guide moves forward to the next BigCheckPoint at or after the saved step.
        // The stored values are cleared because the replay is over.
        for (int i = storedNowStepIndex; i < module.steps.Count; i++)
        {
            // Starts at the saved step itself, so a saved BigCheckPoint is resumed in place.
            step = module.steps[i];
            if (step.stepType == HelpStepType.BigCheckPoint)
            {
                nextstep = i;
                break;
            }
        }

        // Module 0 saved at 3: nothing behind it is open and step 4 comes before any
        // SmallCheckPoint, so this returns 4 and dialogues 0 to 3 are not replayed.
        if (nextstep != -1)
        {
            storedNowModule = -1;
            storedNowStepIndex = -1;
            return nextstep;
        }

        // -1 makes ContinueStoredHelp log an error and abandon the resume.
        return -1;
    }

    /// <summary>
    /// 获取下一个步骤的索引
    /// </summary>
    /// <returns></returns>
    private int GetNextHelpStepIndex()
    {
        // No running module means there is no next step.
        if (nowModule == -1)
        {
            return -1;
        }


        // A running id is always registered when this is called from OnStepTrigger, which checks
        // it first.
        HelpModule module = modules[nowModule] as HelpModule;

        // In normal play, with no resume in progress, this simply advances one step.
        if (nowModule != storedNowModule && nowStepIndex + 1 < module.steps.Count)
        {
            return nowStepIndex + 1;
        }

        HelpStep step;
        int nextstep = -1;

        bool hasInsertedBigCheckPoint = false;
        bool hasBrokenHelp = false;
        for (int i = storedNowStepIndex; i >= 0; i--)
        {
            // Indices past the end of the list are skipped instead of read.
            if (i >= module.steps.Count)
            {
                continue;
            }

            step = module.steps[i];
            if (step.stepType == HelpStepType.SmallCheckPoint)
            {
                if (!hasInsertedBigCheckPoint && !step.isOverNowSmallCheckPoint)
                {
                    hasBrokenHelp = true;
                }
                break;
            }
            else if (step.isOverLastSmallCheckPoint)
            {
                hasInsertedBigCheckPoint = step.isOverLastSmallCheckPoint;
            }
        }

        // While replaying toward the saved step, the guide does not walk every step. It jumps to
        // the next BigCheckPoint or BigCheckPointAppend, or to a SmallCheckPoint that no later
        // step up to the saved step has closed.
        if (nowStepIndex < storedNowStepIndex)
        {
            // Worked case, module 2 replaying a save at 7 from step 3: from 3, the append step 4
            // comes next; from 4, dialogue 5 is passed over and 6 is returned, since no step up to
            // 7 closes it; from 6, step 7 is returned.
            for (int i = nowStepIndex + 1; i <= storedNowStepIndex; i++)
            {
                if (i >= module.steps.Count)
                {
                    continue;
                }

                step = module.steps[i];
                if (step.stepType == HelpStepType.BigCheckPoint)
                {
                    nextstep = i;
                    break;
                }
                else if (step.stepType == HelpStepType.BigCheckPointAppend)
                {
                    nextstep = i;
                    break;
                }

                else if (step.stepType == HelpStepType.SmallCheckPoint)
                {
                    bool overSmallCheckPoint = false;

                    if (step.isOverNowSmallCheckPoint)
                    {
                        overSmallCheckPoint = true;
                    }

                    // The inner loop reuses step. A SmallCheckPoint that a later step closes is
                    // skipped, because its outcome is already kept.
                    for (int j = i + 1; j <= storedNowStepIndex; j++)
                    {
                        // Reading step[j] leaves step holding an inner step afterwards. The outer
                        // loop reloads it at the start of its next pass.
                        step = module.steps[j];
                        if (step.isOverLastSmallCheckPoint ||
                            step.isOverNowSmallCheckPoint)
                        {
                            overSmallCheckPoint = true;
                            break;
                        }
                    }

                    // Only a checkpoint that nothing up to the saved step closes is replayed.
                    if (!overSmallCheckPoint)
                    {
                        nextstep = i;
                        break;
                    }
                }
            }

            if (nextstep != -1)
            {
                return nextstep;
            }

            // Once the saved step is passed, the guide continues at the next checkpoint of any
            // kind and leaves replay mode.
            for (int i = storedNowStepIndex + 1; i < module.steps.Count; i++)
            {
                // Here a BigCheckPointAppend also counts, unlike in the forward scan of
                // HasBrokenHelp.
                step = module.steps[i];
                if (step.stepType == HelpStepType.BigCheckPoint ||
                    step.stepType == HelpStepType.BigCheckPointAppend ||
                    step.stepType == HelpStepType.SmallCheckPoint)
                {
                    nextstep = i;
                    break;
                }
            }

            // Clearing the stored values ends replay mode, so from the next call onward the plain
            // nowStepIndex + 1 path at the top is taken.
            if (nextstep != -1)
            {
                storedNowModule = -1;
                storedNowStepIndex = -1;
                return nextstep;
            }
        }
        else
        {
            // Reached when the replay has caught up with the saved step, or at the last step of a
            // normal run. Either way the result is one step forward, or -1 at the end.
            if (module.steps.Count > nowStepIndex + 1)
            {
                return nowStepIndex + 1;
            }
        }

        // -1 tells OnStepTrigger to finish the module. In normal play this happens only after the
        // last step.
        return -1;
    }

    /// <summary>
    /// Removes all overlay pieces and unblocks input.
    /// </summary>
    private void HideAll()
    {
        // Input is unblocked before the visual pieces are removed.
        DisableCollider();
        HideGrayBG();
        HideHighLight();

        if (null != introShowObj)
        {
            Destroy(introShowObj);
        }
    }

    public void EnableCollider()
    {
        // Sizes the blocking collider to the whole screen so every touch outside the help widgets
        // is swallowed. DisableCollider sets the size to zero so touches pass through again.
        blockCollider.size = new Vector3(screenRect.width, screenRect.height, 1);
    }

    /// <summary>
    /// Only width and height matter for blocking. The depth stays at 1.
    /// </summary>
    public void DisableCollider()
    {
        blockCollider.size = new Vector3(0, 0, 1);
    }

    #region 弹出半透明黑幕

    private void ShowGrayBG()
    {
        // The extra 10 units keep the dim layer from leaving a gap at the screen edges after
        // rounding.
        grayBG.width = (int)screenRect.width + 10;
        grayBG.height = (int)screenRect.height + 10;
        // Scale one is what makes the layer visible. Setting its size alone shows nothing.
        grayBG.transform.localScale = Vector3.one;
    }

    private void HideGrayBG()
    {
        grayBG.transform.localScale = Vector3.zero;
    }
    #endregion

    #region 闪光

    private void ShowHighLight(Vector3 pos, Vector3 scale)
    {
    }


    private void HideHighLight()
    {
    }

    #endregion

    #region 对话

    /// <summary>
    /// 显示对话
    /// </summary>
    /// <param name="showPos">显示位置</param>
    /// <param name="stringId">显示文本的ID</param>
    /// <param name="left">是否使用左侧样式</param>
    /// <param name="showSelf">是否显示玩家自己的头像</param>
    /// <param name="warriorTemplateId">头像模板ID</param>
    private void ShowIntro(Vector3 showPos, string stringId, bool left, 
                            bool showSelf, uint warriorTemplateId)
    {
        // Only one dialogue box exists at a time. An empty string id just removes the current box.
        if (null != introShowObj)
        {
            Destroy(introShowObj);
        }
		if(stringId == null || stringId == string.Empty)
		{
            return;
        }

        // Left and right dialogues use different prefabs. isLeft picks the prefab, and showPos is
        // not applied here.
        if (left)
        {
            // The chosen prefab must have a SpriteLink with a talk label and an image sprite,
            // because both are looked up by name below.
            introShowObj = GameObject.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_064YinDao02)) as GameObject;
        }
        else
        {
            introShowObj = GameObject.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_064YinDao01)) as GameObject;
        }

        // Added under the help prefab, so the box draws with the rest of the overlay.
        UIHelper.AddGO2ExistPanel(helpGO, introShowObj);

        introShowObj.transform.localScale = Vector3.one;


        SpriteLink sLink = introShowObj.GetComponent<SpriteLink>();

        UILabel talkLabel = sLink.GetSpriteText("talk");
        LanguageManager.Instance.SetSpriteTextWithStringId(talkLabel, stringId, null);

        // showSelf replaces the given template id with the player's own warrior, so such steps set
        // warriorTemplateId to 0.
        if (showSelf)
        {
            // The player's warrior is read when the box is shown, so the portrait follows the
            // current warrior.
            warriorTemplateId = HeroData.Instance.GetHeroWarrior().warrior.templateId;
        }

        // If any config lookup fails, the text stays but the portrait is left unset.
        ItemBase item = ConfigInstance.Instance().GetItem(warriorTemplateId);
        if (item == null)
        {
            return;
        }

        // The item's SublistID links it to its warrior entry.
        WarriorBase wb = ConfigInstance.Instance().GetWarriorById(item.SublistID);
        if (wb == null)
        {
            return;
        }

        // The portrait sprite comes from the warrior's fight animation entry.
        FightAnimaBase fb = ConfigInstance.Instance().GetFightAnimaById(wb.fightAnimId);
        if (fb == null)
        {
            return;
        }

        UISprite warriorImage = sLink.GetPackedSprite("image");
        // The sprite is set through the dynamic atlas manager with the atlas path and sprite name
        // from that entry.
        WarriorDynAtlasManager.Instance.SetSprite(warriorImage, fb.m_ImageAtlasPath, fb.m_ImageSpriteName);
    }

    private void HideIntro()
    {
        if (null != introShowObj)
        {
            Destroy(introShowObj);
        }
    }
    #endregion

    /// <summary>
    /// 添加新帮助模块
    /// </summary>
    /// <param name="aModule"></param>
    public void AddNewModule(HelpModule aModule)
    {
        if (aModule == null)
        {
            Debug.LogError("Input new help module is null");
            return;
        }

        // Duplicates are logged and dropped, so the first module registered with an id is the one
        // that runs.
        if (modules.Contains(aModule.moduleId))
        {
            Debug.LogError("Help module exists, module ID: " + aModule.moduleId);
            return;
        }

        modules.Add(aModule.moduleId, aModule);
    }

    /// <summary>
    /// 在对应的Manager中触发对应的模块
    /// </summary>
    /// <param name="cond"></param>
    public bool OnModuleTrigger(HelpModuleTriggerCondition cond)
    {
        // While the master switch is off, triggers are neither started nor queued.
        if (!OPEN_HELP)
        {
            return false;
        }
        // While a module runs, a repeat of its own trigger is dropped. Any other trigger is queued
        // once and reported as handled.
        if (nowModule != -1)
        {
            // Compares the running module's own trigger with the new one on type and both values.
            HelpModule module = modules[nowModule] as HelpModule;
            if (module.moduleCond.condType == cond.condType &&
                module.moduleCond.condValue == cond.condValue &&
                module.moduleCond.condValue_2 == cond.condValue_2)
            {
                return false;
            }

            bool hasAlreadyContained = false;
            for (int i = 0; i < pendedModuleTrigger.Count; i++)
            {
                HelpModuleTriggerCondition pendedCond = pendedModuleTrigger[i];
                if (pendedCond.condType == cond.condType &&
                    pendedCond.condValue == cond.condValue &&
                    pendedCond.condValue_2 == cond.condValue_2)
                {
                    hasAlreadyContained = true;
                    break;
                }
            }
            if (!hasAlreadyContained)
            {
                // Queued in arrival order. ContinueProccessPendedModule takes from the front.
                pendedModuleTrigger.Add(cond);
            }
            // true means the trigger was accepted, whether it started a module or was queued.
            return true;
        }

        bool findModule = false;

        // Every case scans modules, skips deleted modules and modules of another condition type,
        // and stops at the first match by setting nowModule.
        switch (cond.condType)
        {
            case HelpModuleTriggerConditionType.Cond_FirstEnterGame:
                // Each branch takes the first matching module that has not been deleted, in
                // Hashtable order. That order is not the order the modules were added.
                foreach (HelpModule module in modules.Values)
                {
                    if (deletedModules.Contains(module.moduleId))
                    {
                        continue;//已完成的帮助不再触发
                    }

                    // For Cond_FirstEnterGame, the first unfinished module of that type matches
                    // whatever values the trigger carries. No module built in Awake uses this
                    // type.
                    if (module.moduleCond.condType != HelpModuleTriggerConditionType.Cond_FirstEnterGame)
                    {
                        continue;
                    }

                    nowModule = module.moduleId;
                    findModule = true;
                    break;
                }
                break;
            case HelpModuleTriggerConditionType.Cond_Level:
                foreach (HelpModule module in modules.Values)
                {
                    if (deletedModules.Contains(module.moduleId))
                    {
                        continue;//已完成的帮助不再触发
                    }

                    if (module.moduleCond.condType != HelpModuleTriggerConditionType.Cond_Level)
                    {
                        continue;
                    }

                    // The type test above runs first, so only Cond_Level modules reach this cast.
                    if ((int)cond.condValue != (int)module.moduleCond.condValue)
                    {
                        continue;
                    }

                    nowModule = module.moduleId;
                    findModule = true;
                    break;
                }
                break;
            case HelpModuleTriggerConditionType.Cond_DungeonID:
                foreach (HelpModule module in modules.Values)
                {
                    if (deletedModules.Contains(module.moduleId))
                    {
                        continue;//已完成的帮助不再触发
                    }

                    if (module.moduleCond.condType != HelpModuleTriggerConditionType.Cond_DungeonID)
                    {
                        continue;
                    }

                    // Exact match. For module 2, a trigger value of 7 starts it and any other
                    // value does not.
                    if ((int)cond.condValue != (int)module.moduleCond.condValue)
                    {
                        continue;
                    }

                    nowModule = module.moduleId;
                    findModule = true;
                    break;
                }
                break;
            case HelpModuleTriggerConditionType.Cond_FirstOpenUI:
                foreach (HelpModule module in modules.Values)
                {
                    if (deletedModules.Contains(module.moduleId))
                    {
                        continue;//已完成的帮助不再触发
                    }

                    if (module.moduleCond.condType != HelpModuleTriggerConditionType.Cond_FirstOpenUI)
                    {
                        continue;
                    }

                    // Both sides are cast to int, so the trigger must carry a value that casts the
                    // same way as the module's enum.
                    if ((int)cond.condValue != (int)module.moduleCond.condValue)
                    {
                        continue;
                    }

                    nowModule = module.moduleId;
                    findModule = true;
                    break;
                }
                break;
            case HelpModuleTriggerConditionType.Cond_FirstGotItem:
                foreach (HelpModule module in modules.Values)
                {
                    if (deletedModules.Contains(module.moduleId))
                    {
                        continue;//已完成的帮助不再触发
                    }

                    if (module.moduleCond.condType != HelpModuleTriggerConditionType.Cond_FirstGotItem)
                    {
                        continue;
                    }

                    // For module 8, a trigger with condValue 8549 and condValue_2 of 2 matches,
                    // while the same item with condValue_2 of 0 does not.
                    if ((int)cond.condValue != (int)module.moduleCond.condValue)
                    {
                        continue;
                    }

                    // The hero's count must reach the module's threshold. For example, a threshold
                    // of 1 matches any count of 1 or more.
                    if ((int)cond.condValue_2 < (int)module.moduleCond.condValue_2)
                    {
                        continue;
                    }

                    nowModule = module.moduleId;
                    findModule = true;
                    break;
                }
                break;
            case HelpModuleTriggerConditionType.Cond_FirstGotEquip:
                foreach (HelpModule module in modules.Values)
                {
                    if (deletedModules.Contains(module.moduleId))
                    {
                        continue;//已完成的帮助不再触发
                    }

                    if (module.moduleCond.condType != HelpModuleTriggerConditionType.Cond_FirstGotEquip)
                    {
                        continue;
                    }

                    if ((uint)cond.condValue != (uint)module.moduleCond.condValue)
                    {
                        continue;
                    }

                    nowModule = module.moduleId;
                    findModule = true;
                    break;
                }
                break;
            case HelpModuleTriggerConditionType.Cond_FirstFightWin:
                foreach (HelpModule module in modules.Values)
                {
                    if (deletedModules.Contains(module.moduleId))
                    {
                        continue;//已完成的帮助不再触发
                    }

                    // Cond_FirstFightWin, like Cond_FirstEnterGame, ignores the trigger's values.
                    // No module built in Awake uses it.
                    if (module.moduleCond.condType != HelpModuleTriggerConditionType.Cond_FirstFightWin)
                    {
                        continue;
                    }

                    nowModule = module.moduleId;
                    findModule = true;
                    break;
                }
                break;
            case HelpModuleTriggerConditionType.Cond_DungeonMapWithStar:
                foreach (HelpModule module in modules.Values)
                {
                    if (deletedModules.Contains(module.moduleId))
                    {
                        continue;//已完成的帮助不再触发
                    }

                    if (module.moduleCond.condType != HelpModuleTriggerConditionType.Cond_DungeonMapWithStar)
                    {
                        continue;
                    }

                    if ((int)cond.condValue != (int)module.moduleCond.condValue)
                    {
                        continue;
                    }

                    // Cond_DungeonMapWithStar matches like Cond_FirstGotItem: an exact first value
                    // and a second value at least the module's. No module built in Awake uses it.
                    if ((int)cond.condValue_2 < (int)module.moduleCond.condValue_2)
                    {
                        continue;
                    }

                    nowModule = module.moduleId;
                    findModule = true;
                    break;
                }
                break;
            default:
                break;
        }

        if (findModule)
        {
            //找到对应Module，执行
            if (!modules.ContainsKey(nowModule))
            {
                Debug.LogError("Module not found, moduleId: " + nowModule);
                return false;
            }

            // From here on the matched module is running, even if its first step then fails.
            HelpModule module = modules[nowModule] as HelpModule;
            // Item and equipment modules are marked complete as soon as they start, so an
            // interrupted run does not start again.
            if (module.moduleCond.condType == HelpModuleTriggerConditionType.Cond_FirstGotItem ||
                module.moduleCond.condType == HelpModuleTriggerConditionType.Cond_FirstGotEquip)
            {
                // The id is recorded before any step runs, so even a module whose first step fails
                // will not be started again by a later trigger.
                ChangeCompletedHelpModuleWhenHelpComplete(nowModule);
            }

            if (module.closeAll)
            {
                // Runs before step 0 is processed, so a first button step looks at a screen with
                // no panels open.
                CloseAllUI();
            }

                // A fresh start always begins at step 0. Checkpoints matter only for resumes.
                nowStepIndex = 0;

                //如果正在战斗，且帮助模块被触发类型不是赢得战斗，强行插入一个结束战斗的步骤
                if (FightController.Instance.IsFighting &&
                    module.moduleCond.condType != HelpModuleTriggerConditionType.Cond_FirstFightWin)
                {
                    // Made only when a fight is running at start. The step has no content and
                    // waits for Cond_FightEnd for both conditions.
                    HelpStep step = new HelpStep();
                    step.content.contentType = HelpContentType.Content_None;

                    step.finishStepCond.condType = HelpStepTriggerConditionType.Cond_FightEnd;
                    step.nextStepCond.condType = HelpStepTriggerConditionType.Cond_FightEnd;

                    // InsertStep puts it at index 0, in front of the module's own first step, and
                    // records 0 so FinishHelpModule can remove it again. Module 6's 8 steps become
                    // 9 for the run.
                    InsertStep(step);
                }

                // The block goes on after the insert. If step 0 is the inserted fight step,
                // ProcessStep lifts the block again right away.
                EnableCollider();

                // Starts TalkingData mission tracking. FinishHelpModule reports completion.
                TDGAMission.OnBegin("MID:" + nowModule + "(新手)");
            

            //引导时隐藏手指
            if (MainMenu.Instance != null)
            {
                MainMenu.Instance.HideHand();
            }

            // A failed first step ends the module instead of leaving the screen blocked.
            if (!ProcessStep(nowStepIndex))
            {
                Debug.LogError("*** ProcessStep failed! ModuleID: " + module.moduleId + ", StepIndex: " + nowStepIndex);
                FinishHelpModule();
                return false;
            }

            // true: the module started and its first step is on screen.
            return true;
        }

        // If no module matched, the next queued trigger is tried, so one unmatched trigger does
        // not stall the queue.
        return ContinueProccessPendedModule();
    }

    /// <summary>
    /// 完成了帮助中某个触发步骤
    /// </summary>
    /// <param name="cond"></param>
    public void OnStepTrigger(HelpStepTriggerCondition cond)
    {
        // Any tap-guide animation from a wrong tap is removed as soon as a step event arrives.
        if (nowGuideGO != null)
        {
            Destroy(nowGuideGO);
        }

        if (nowModule == -1)
        {
            return;
        }

        // A running id that is not registered ends the module instead of reading a missing entry.
        if (!this.modules.ContainsKey(nowModule))
        {
            FinishHelpModule();
            return;
        }

        HelpModule module = modules[nowModule] as HelpModule;

        HelpStep step = module.steps[nowStepIndex];
        if (step == null)
        {
            Debug.Log("OnStepTrigger Next step is null!");
            return;
        }

        // Only the step's next condition is checked here. The finish condition is handled
        // separately by OnFinishStepTrigger.
        if (cond.condType == step.nextStepCond.condType)
        {
            // When the step names a value, such as a protocol name, the event's value must equal
            // it. Steps with no value accept any event of the matching type.
            if (step.nextStepCond.condValue != null &&
                !(step.nextStepCond.condValue != null &&
                Object.Equals(cond.condValue, step.nextStepCond.condValue)))
            {
                return;
            }

            // In normal play this is nowStepIndex + 1. During a replay it may jump ahead to a
            // checkpoint.
            int nextStepIndex = GetNextHelpStepIndex();

            if (nextStepIndex == -1)
            {
                //没有下一个步骤，完成帮助，清楚所有UI
                FinishHelpModule();
            }
            else
            {
                // Without a scene controller the next step is not processed, and nowStepIndex
                // stays on the old step.
                if (GameSceneController.Instance != null)
                {
                    if (!ProcessStep(nextStepIndex))
                    {
                        FinishHelpModule();
                    }
                }

                if (OpenLog)
                    Debug.Log(string.Format("Step triggered, Module: {0}, Step: {1}", nowModule, nowStepIndex));
            }
        }
    }


    /// <summary>
    /// Ends the current module: tears down its overlay, restores the module's step list, records it
    /// as complete and starts the next queued trigger.
    /// </summary>
    public void FinishHelpModule()
    {
        if (nowModule == -1 || !this.modules.ContainsKey(nowModule))
        {
            Debug.LogError("Now module not exists: " + nowModule);
            nowModule = -1;
            nowStepIndex = -1;
            return;
        }

        TDGAMission.OnCompleted("MID" + nowModule + "(新手)");

        // Removes the hand and hides the proxy in case the module ends in the middle of a button
        // step, through a skip or a failure.
        ResetBtnPosition();
        // Must run while nowModule still names the module, because it looks the module up by that
        // id.
        DeleteInsertedStepWhenFinish();

        HelpModule module = modules[nowModule] as HelpModule;
        if (module.moduleType == ModuleType.MT_Skip ||
            HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_HelpSwitch) != 0)
        {
            //跳过
            if (skipBtn != null)
            {
                skipBtn.gameObject.SetActive(false);
            }
        }

        // The finished id is recorded here for every module. For item and equipment modules it was
        // already recorded at start, so no second request is sent.
        ChangeCompletedHelpModuleWhenHelpComplete(nowModule);

        // Both the running and the stored position are cleared here, so a later HasBrokenHelp call
        // in the same session sees nothing to replay.
        nowModule = -1;
        nowStepIndex = -1;
        storedNowModule = -1;
        storedNowStepIndex = -1;
        SaveNowModuleAndStep();

        // Unblocks input and removes the dim layer and dialogue for the finished module.
        HideAll();
        if (null != introShowObj)
        {
            Destroy(introShowObj);
        }

        MainMenu.Instance.ShowHand();
        // Queued modules wait until the fight is over. Starting one mid-fight would insert another
        // wait-for-fight-end step.
        if (!FightController.Instance.IsFighting)
        {
            // Queued triggers are checked here, so modules that were triggered while another ran
            // start one after another.
            ContinueProccessPendedModule();
        }
    }

    /// <summary>
    /// 处理堆积的待处理帮助模块
    /// </summary>
    /// <returns>如果在该方法中发起相应帮助，返回true</returns>
    public bool ContinueProccessPendedModule()
    {
        // Takes the oldest queued trigger. If it matches no module, OnModuleTrigger moves on to
        // the next one in turn.
        if (pendedModuleTrigger.Count > 0)
        {
            // The trigger is removed before the call, so one that matches nothing is not tried
            // again.
            HelpModuleTriggerCondition NextcondNext = pendedModuleTrigger[0];
            pendedModuleTrigger.RemoveAt(0);
            // With no module running, this either starts the queued module or, when nothing
            // matches, recurses into the next queued trigger. A queue of [A, B] where A's module
            // is already completed drops A and starts B.
            return OnModuleTrigger(NextcondNext);
        }

        return false;
    }



    /// <summary>
    /// 完成当前步骤的条件
    /// </summary>
    /// <param name="cond"></param>
    public void OnFinishStepTrigger(HelpStepTriggerCondition cond)
    {
        if (nowModule == -1)
        {
            return;
        }

        HelpModule module = modules[nowModule] as HelpModule;

        HelpStep step = module.steps[nowStepIndex];
        if (step == null)
        {
            Debug.Log("OnFinishStepTrigger Next step is null!");
            return;
        }

        // Matches on type. A value is compared only when the step's finish condition sets one, and
        // then both sides are cast to int.
        if (cond.condType == step.finishStepCond.condType)
        {
            if (!(step.finishStepCond.condValue == null) &&
                !(step.finishStepCond.condValue != null &&
                (int)cond.condValue == (int)step.finishStepCond.condValue))
            {
                return;
            }


            // Tears down the current step's visuals but leaves nowStepIndex alone. Only
            // OnStepTrigger moves on.
            FinishNowStep();

            // A fight ending forces the main-menu command line visible again.
            if (cond.condType == HelpStepTriggerConditionType.Cond_FightEnd)
            {
                if (MainMenu.Instance && MainMenu.Instance.gameObject.activeSelf)
                {
                    MainMenu.Instance.ControlCommandLine(true);//强制显示 
                }
            }
        }
    }

    /// <summary>
    /// 插入一个步骤
    /// </summary>
    /// <param name="insertedStep"></param>
    public void InsertStep(HelpStep insertedStep)
    {
        if (!IsInHelp())
        {
            return;
        }

        HelpModule module = modules[nowModule] as HelpModule;
        // The index is recorded before the insertion, so it is the position the inserted step will
        // take.
        module.insertedStepIndex.Add(nowStepIndex);

        // A new list is built instead of inserting in place. Steps before nowStepIndex keep their
        // index and the rest shift by one: with nowStepIndex 0 and steps A, B, C, the result is X,
        // A, B, C.
        List<HelpStep> newStepList = new List<HelpStep>();
        for (int i = 0; i < module.steps.Count; i++)
        {
            if (i == nowStepIndex)
            {
                newStepList.Add(insertedStep);
            }

            newStepList.Add(module.steps[i]);
        }

        // The module's list is replaced, so code still holding the old list sees the original
        // steps.
        module.steps = newStepList;
    }

    /// <summary>
    /// Removes inserted steps in reverse insertion order, so each earlier index stays valid after a
    /// later one is removed.
    /// </summary>
    private void DeleteInsertedStepWhenFinish()
    {
        if (!this.modules.ContainsKey(nowModule))
        {
            return;
        }
        HelpModule module = modules[nowModule] as HelpModule;
        if (module.insertedStepIndex.Count > 0)
        {
            for (int i = module.insertedStepIndex.Count - 1; i >= 0; i--)
            {
                // For the 9-step list built from module 6, index 0 passes the test (0 < 8), and
                // removing it restores the 8 original steps.
                if (module.insertedStepIndex[i] < module.steps.Count - 1)
                {
                    module.steps.RemoveAt(module.insertedStepIndex[i]);
                }
            }
        }

        // Cleared in every case, so the next run of the module starts with an empty record.
        module.insertedStepIndex.Clear();
    }

    /// <summary>
    /// 处理一个模块步骤
    /// </summary>
    private bool ProcessStep(int stepIndex)
    {
        try
        {
            // nowStepIndex is updated first, so GetNowHelpStep inside SetBtnPosition already sees
            // the new step.
            nowStepIndex = stepIndex;

            // A step index of -1 ends the module silently and counts as success.
            if (nowStepIndex == -1)
            {
                nowModule = -1;
                return true;
            }

            if (nowModule == -1)
            {
                return true;
            }

            

            // An index past the end throws here, and the catch below reports it as a failed step.
            HelpModule module = modules[nowModule] as HelpModule;
            HelpStep step = module.steps[nowStepIndex];

            GameSceneController controller = GameSceneController.Instance;

            if (null == controller)
            {
                Debug.LogError("Scene controller not found!");
                return false;
            }

            // RV_INT_HelpSwitch is read from the role's properties on every step, so a change to
            // it shows or hides the skip button from the next step on.
            if (module.moduleType == ModuleType.MT_Skip ||
                HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_HelpSwitch) != 0)
            {
                if (skipBtn != null)
                {
                    skipBtn.gameObject.SetActive(true);
                }
            }
            else
            {
                if (skipBtn != null)
                {
                    skipBtn.gameObject.SetActive(false);
                }
            }

            // Progress is saved before the content is built, so a crash during setup still resumes
            // from this step.
            SaveNowModuleAndStep();   
            // Each case builds the visuals for one content type. Returning false from any case
            // leaves the caller to finish the module.
            switch (step.content.contentType)
            {

                #region CG
                // CG steps load their prefab through Resources by cgName and place it just in
                // front of the overlay, at z = -1.
                case HelpContentType.Content_CG:
                    if (CGObj)
                    {
                        GameObject.Destroy(CGObj);
                    }
                    CGObj = GameObject.Instantiate(Resources.Load(step.content.cgName)) as GameObject;
                    UIHelper.AddGO2ExistPanel(helpGO, CGObj);
                    CGObj.transform.localPosition = new Vector3(0, 0, -1);

					break;
				#endregion

				#region IntroduceOnly
                case HelpContentType.Content_IntroduceOnly:
                    ShowGrayBG();
                    // Intro-only steps have no target button, so SetBtnPosition turns screenBtn
                    // into a full-screen tap catcher.
                    nowBtnObj = null;

                    // The offset type is passed along, but with no target the method takes its
                    // full-screen branch and does not use it.
                    if (!SetBtnPosition(step.content.btnOffsetType))
                    {
                        Debug.Log("SetBtnPosition return false");
                        return false;
                    }
					break;
				#endregion
				#region Button
                case HelpContentType.Content_Button:
                    // The screen is blocked so only the highlighted button can be pressed, through
                    // the screenBtn placed over it.
                    EnableCollider();
                    // Each source names an anchor or helper to search. nowBtnObj ends up as the
                    // named child found through that object's SpriteLink.
                    switch (step.content.btnFrom)
                    {
                        case ButtonFrom.ButtonFrom_MainUI:
                            // Main UI buttons sit under open panels, so those panels are closed
                            // first and the command line is forced visible.
                            CloseAllUI();
                            MainMenu.Instance.ForceControleCommandLine(true);
                            // Looked up after closing, on the GS_UI_MAIN anchor, which CloseAllUI
                            // does not empty.
                            GameObject mainGameObject = controller.GetNowObj(GameSceneController.CAMERA_LAYER.GS_UI,
                                                                                   GameSceneController.ANCHOR_LAYER.GS_UI_MAIN);
                            SpriteLink mainSLink = mainGameObject.GetComponent<SpriteLink>();
                            nowBtnObj = mainSLink.GetTransform(step.content.btnName).gameObject;
                            break;
                        // SubTransform variants first go to the child named by subTransformName
                        // and search the SpriteLink found under it.
                        case ButtonFrom.ButtonFrom_MainUISubTransform:
                            GameObject mainGameObjectST = controller.GetNowObj(GameSceneController.CAMERA_LAYER.GS_UI,
                                                                                   GameSceneController.ANCHOR_LAYER.GS_UI_MAIN);
                            SpriteLink mainSLinkST = mainGameObjectST.GetComponent<SpriteLink>();

                            mainSLinkST = NGUITools.GetComponentInChildren<SpriteLink>(mainSLinkST.GetTransform(step.content.subTransformName).gameObject);
                            nowBtnObj = mainSLinkST.GetTransform(step.content.btnName).gameObject;
                            break;
                        case ButtonFrom.ButtonFrom_Panel:
                            GameObject panelGameObject = controller.GetNowObj(GameSceneController.CAMERA_LAYER.GS_UI,
                                                                                   GameSceneController.ANCHOR_LAYER.GS_UI_PANEL);
                            SpriteLink panelSLink = panelGameObject.GetComponent<SpriteLink>();
                            nowBtnObj = panelSLink.GetTransform(step.content.btnName).gameObject;
                            break;
                        case ButtonFrom.ButtonFrom_PanelSubTransform:
                            GameObject panelGameObjectST = controller.GetNowObj(GameSceneController.CAMERA_LAYER.GS_UI,
                                                                                   GameSceneController.ANCHOR_LAYER.GS_UI_PANEL);
                            SpriteLink panelSLinkST = panelGameObjectST.GetComponent<SpriteLink>();
                            panelSLinkST = NGUITools.GetComponentInChildren<SpriteLink>(panelSLinkST.GetTransform(step.content.subTransformName).gameObject);
                            nowBtnObj = panelSLinkST.GetTransform(step.content.btnName).gameObject;
                            break;
                        case ButtonFrom.ButtonFrom_ScrollList:
                            GameObject scrollListPanelGO = controller.GetNowObj(GameSceneController.CAMERA_LAYER.GS_UI,
                                                                                   GameSceneController.ANCHOR_LAYER.GS_UI_PANEL);
                            SpriteLink scrollListPanelSLink = scrollListPanelGO.GetComponent<SpriteLink>();
                            ScrollList scroll = scrollListPanelSLink.GetScroll(step.content.scrollListName);
                            Transform listItem = null;
                            if (scroll.grid != null)
                            {
                                // Fixed grids are looked up by child index and dynamic grids by
                                // item index. An index past the end throws, and the catch block
                                // below turns that into a failed step.
                                listItem = scroll.grid.transform.GetChild(step.content.scrollListIndex);
                            }
                            else
                            {
                                listItem = scroll.gridDyn.GetGOByIndex(step.content.scrollListIndex).transform;
                            }

                            if (listItem == null)
                            {
                                Debug.LogError("ScrollList item not got. From: " + step.content.scrollListName + ". Button name: " + step.content.btnName +
                                                ". Module: " + nowModule + ". Step: " + nowStepIndex );
                                return false;
                            }

                            // The list item's own SpriteLink holds the button name.
                            scrollListPanelSLink = listItem.gameObject.GetComponent<SpriteLink>();
                                                        
                            nowBtnObj = scrollListPanelSLink.GetTransform(step.content.btnName).gameObject;
                            break;
                        case ButtonFrom.ButtonFrom_TogglePanel:
                            GameObject togglePanelGameObject = controller.GetNowObj(GameSceneController.CAMERA_LAYER.GS_UI,
                                                                                   GameSceneController.ANCHOR_LAYER.GS_UI_PANEL);
                            ITogglePanelBase togglePanel = togglePanelGameObject.GetComponent<ITogglePanelBase>();

                            // The tab that is showing decides where the button is looked for. A
                            // panel with no shown tab fails the step.
                            GameObject toggleGO = togglePanel.NowShowingControlGO;
                            if (toggleGO == null)
                            {
                                Debug.LogError("Toggle GO not got.");
                                return false;
                            }

                            SpriteLink toggleSLink = toggleGO.GetComponent<SpriteLink>();
                            nowBtnObj = toggleSLink.GetTransform(step.content.btnName).gameObject;
                            break;
                        case ButtonFrom.ButtonFrom_TogglePanelScrollList:
                            GameObject tlPanelGO = controller.GetNowObj(GameSceneController.CAMERA_LAYER.GS_UI,
                                                                                   GameSceneController.ANCHOR_LAYER.GS_UI_PANEL);
                            ITogglePanelBase tlPanel = tlPanelGO.GetComponent<ITogglePanelBase>();

                            GameObject tlToggleGO = tlPanel.NowShowingControlGO;
                            if (tlToggleGO == null)
                            {
                                Debug.LogError("Toggle GO not got.");
                                return false;
                            }

                            SpriteLink tlToggleSLink = tlToggleGO.GetComponent<SpriteLink>();

                            ScrollList tlScroll = tlToggleSLink.GetScroll(step.content.scrollListName);
                            Transform tlListItem = null;
                            if (tlScroll.grid != null)
                            {
                                tlListItem = tlScroll.grid.transform.GetChild(step.content.scrollListIndex);
                            }
                            else
                            {
                                tlListItem = tlScroll.gridDyn.GetGOByIndex(step.content.scrollListIndex).transform;
                            }

                            if (tlListItem == null)
                            {
                                Debug.LogError("ScrollList item not got. From: " + step.content.scrollListName + ". Button name: " + step.content.btnName +
                                                ". Module: " + nowModule + ". Step: " + nowStepIndex);
                                return false;
                            }

                            tlToggleSLink = tlListItem.GetComponent<SpriteLink>();

                            nowBtnObj = tlToggleSLink.GetTransform(step.content.btnName).gameObject;
                            break;
                        case ButtonFrom.ButtonFrom_ModuleDialog:
                            GameObject moduleDlgGameObject = controller.GetNowObj(GameSceneController.CAMERA_LAYER.GS_UI,
                                                                                   GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
                            SpriteLink moduleDlgSLink = moduleDlgGameObject.GetComponent<SpriteLink>();
                            nowBtnObj = moduleDlgSLink.GetTransform(step.content.btnName).gameObject;
                            break;
                        // Priority dialogs sit on their own anchor, GS_UI_PRIORITY_DIALOG. The _2
                        // dialog steps use this source.
                        case ButtonFrom.ButtonFrom_ModuleDialog_2:
                            GameObject moduleDlgGameObject2 = controller.GetNowObj(GameSceneController.CAMERA_LAYER.GS_UI,
                                                                                   GameSceneController.ANCHOR_LAYER.GS_UI_PRIORITY_DIALOG);
                            SpriteLink moduleDlgSLink2 = moduleDlgGameObject2.GetComponent<SpriteLink>();
                            nowBtnObj = moduleDlgSLink2.GetTransform(step.content.btnName).gameObject;
                            break;
                        // Fight-scene modal dialogs sit on GS_UI_FIGHT_SCENE_DIALOG. No step built
                        // in Awake uses this source.
                        case ButtonFrom.ButtonFrom_FightModalDialog:
                            GameObject fightModalDlgGameObject = controller.GetNowObj(GameSceneController.CAMERA_LAYER.GS_UI,
                                                                                   GameSceneController.ANCHOR_LAYER.GS_UI_FIGHT_SCENE_DIALOG);
                            SpriteLink fightModalDlgSLink = fightModalDlgGameObject.GetComponent<SpriteLink>();
                            nowBtnObj = fightModalDlgSLink.GetTransform(step.content.btnName).gameObject;
                            break;
                        case ButtonFrom.ButtonFrom_QiYuScrollList:
                            GameObject qyGameObject = controller.GetNowObj(GameSceneController.CAMERA_LAYER.GS_UI,
                                                                                   GameSceneController.ANCHOR_LAYER.GS_UI_PANEL);
                            AdventurePanel qyScroll = qyGameObject.GetComponent<AdventurePanel>();
                            
                            if (qyScroll == null)
                            {
                                Debug.LogError("Adventure panel not found");
                                return false;
                            }

                            // The adventure type is set on the panel first, and
                            // GetGOWithStartIndex then supplies the object to search.
                            qyScroll.SetStartAdventureType((uint)step.content.adventureType);
                            qyGameObject = qyScroll.GetGOWithStartIndex();

                            SpriteLink qySLink = qyGameObject.GetComponent<SpriteLink>();
                            nowBtnObj = qySLink.GetTransform(step.content.btnName).gameObject;
                            break;
                        case ButtonFrom.ButtonFrom_QiYuPanel:
                            GameObject qyPanel = controller.GetNowObj(GameSceneController.CAMERA_LAYER.GS_UI,
                                                                                   GameSceneController.ANCHOR_LAYER.GS_UI_PANEL);
                            AdventurePanel qyPanelScript = qyPanel.GetComponent<AdventurePanel>();
                            if (qyPanelScript == null)
                            {
                                Debug.LogError("Adventure panel not found");
                                return false;
                            }

                            qyPanel = qyPanelScript.GetNowAdventurePanelGO();

                            if (qyPanel == null)
                            {
                                Debug.LogError("Now adventure go not found");
                                return false;
                            }

                            SpriteLink qyPanelSLink = qyPanel.GetComponent<SpriteLink>();
                            nowBtnObj = qyPanelSLink.GetTransform(step.content.btnName).gameObject;
                            break;
                        case ButtonFrom.ButtonFrom_BagWithTemplateId:
                            BagShowController bsc = BagManager.Instance.CurrentBagShowController;
                            if (bsc == null)
                            {
                                Debug.LogError("Bag show controller not found");
                                return false;
                            }
                            // The first object the bag view shows is searched. This branch does
                            // not choose an item by template id.
                            GameObject bagGameObject = bsc.GetFirstGO();
                            SpriteLink bagSLink = bagGameObject.GetComponent<SpriteLink>();
                            nowBtnObj = bagSLink.GetTransform(step.content.btnName).gameObject;
                            break;
                        case ButtonFrom.ButtonFrom_AnimAnchor:
                            GameObject guideGO = controller.GetNowObj(GameSceneController.CAMERA_LAYER.GS_UI,
                                                                                   GameSceneController.ANCHOR_LAYER.GS_UI_ANIM_ANCHOR);
                            if (guideGO == null)
                            {
                                Debug.LogError("Go not got!. Module: " + nowModule + ". Step: " + nowStepIndex);
                                return false;
                            }

                            // The first SpriteLink found among the anchor object's children is
                            // used.
                            SpriteLink slink = NGUITools.GetComponentInChildren<SpriteLink>(guideGO);
                            
                            nowBtnObj = slink.GetTransform(step.content.btnName).gameObject;
                            break;
                        // An unknown source leaves nowBtnObj as it was, which is normally null
                        // after FinishNowStep, so the check below fails the step.
                        default:
                            break;
                    }

                    if (nowBtnObj == null)
                    {
                        Debug.LogError("Button not got. From: " + step.content.btnFrom + ". Button name: " + step.content.btnName);
                        return false;
                    }

                    if (!SetBtnPosition(step.content.btnOffsetType))
                    {
                        Debug.Log("SetBtnPosition return false");
                        return false;
                    }

					break;
				#endregion

				#region ShowNewButton
                // Reveals a button with a fly-in. The real button is hidden at scale zero and a
                // copy with its sprite appears on the help layer. A tap on the copy runs
                // OnClickPlayNewFunAni, and OnShowNewBtnComplete restores the button and raises
                // Cond_ShowNewBtnEnd.
                case HelpContentType.Content_ShowNewButton:
                    {

                        SpriteLink sLink = null;
                        switch (step.content.btnFrom)
                        {
                            case ButtonFrom.ButtonFrom_MainUI:
                                // The same four anchors that CloseAllUI empties are emptied
                                // directly here.
                                controller.DestroyAllGO(GameSceneController.CAMERA_LAYER.GS_UI,
                                                             GameSceneController.ANCHOR_LAYER.GS_UI_MAIN_MENU_PANEL);
                                controller.DestroyAllGO(GameSceneController.CAMERA_LAYER.GS_UI,
                                                             GameSceneController.ANCHOR_LAYER.GS_UI_PANEL);
                                controller.DestroyAllGO(GameSceneController.CAMERA_LAYER.GS_UI,
                                                             GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
                                controller.DestroyAllGO(GameSceneController.CAMERA_LAYER.GS_UI,
                                                             GameSceneController.ANCHOR_LAYER.GS_UI_PRIORITY_DIALOG);
                                
                                GameObject mainGameObject = controller.GetNowObj(GameSceneController.CAMERA_LAYER.GS_UI, 
                                                                                       GameSceneController.ANCHOR_LAYER.GS_UI_MAIN);
                                sLink = mainGameObject.GetComponent<SpriteLink>();
                                nowBtnObj = sLink.GetTransform(step.content.btnName).gameObject;
                                if (nowBtnObj == null)
                                {
                                    Debug.LogError("Main menu button not found: " + step.content.btnName);
                                    return false;
                                }

                                // Main-menu buttons may be hidden until unlocked, so one is
                                // activated here before it is measured and animated.
                                if (!nowBtnObj.gameObject.active)
                                {
                                    //因直接把主界面UI按钮隐藏，故此处判断需要显示时，即激活按钮
                                    nowBtnObj.gameObject.SetActive(true);
                                    nowBtnObj.transform.localScale = Vector3.one;
                                }

                                // The command buttons are laid out again with the newly active
                                // button before its position is measured.
                                MainMenu.Instance.RepositeCommandBtns();
                                MainMenu.Instance.ForceControleCommandLine(true);
                                // The real button stays at scale zero until the fly-in animation
                                // reaches it (OnShowNewBtnComplete).
                                nowBtnObj.transform.localScale = Vector3.zero;
                                // The sprite name is copied so the flying copy looks like the
                                // button it reveals.
                                string nowBtnSprName = nowBtnObj.transform.Find("Background").GetComponent<UISprite>().spriteName;

                                GameObject newFuncAni = GameObject.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.Ani016_NewFunc)) as GameObject;
                                UIHelper.AddGO2ExistPanel(helpGO, newFuncAni);
                                newFuncAni.transform.Find("Background").GetComponent<UISprite>().spriteName = nowBtnSprName;
                                // A tap on the copy calls OnClickPlayNewFunAni with the copy as
                                // its argument.
                                UIButtonMessage btnMsgA = newFuncAni.AttachUIButtonMessageForGO();
                                btnMsgA.functionName = "OnClickPlayNewFunAni";
                                btnMsgA.target = gameObject;
                                break;
                            // The panel source hides the button and creates no fly-in copy.
                            case ButtonFrom.ButtonFrom_Panel:
                                GameObject prePanelGO = controller.GetNowObj(GameSceneController.CAMERA_LAYER.GS_UI,
                                                                                       GameSceneController.ANCHOR_LAYER.GS_UI_PANEL);
                                sLink = prePanelGO.GetComponent<SpriteLink>();
                                nowBtnObj = sLink.GetTransform(step.content.btnName).gameObject;

                                if (nowBtnObj == null)
                                {
                                    Debug.LogError("Main menu button not found: " + step.content.btnName);
                                    return false;
                                }

                                nowBtnObj.transform.localScale = Vector3.zero;
                                break;
                            default:
                                // ShowNewButton needs one of the two sources above. Any other
                                // source fails the step.
                                Debug.LogError("Show new btn need button from. Module: " + nowModule + ", Step: " + nowStepIndex);
                                return false;
                        }
                    }

					break;
				#endregion
				#region CloseALlUI
                // Unlike the MainUI button branch, this step also schedules the Cond_AllUIClosed
                // event.
                case HelpContentType.Content_CloseAllUI:
                    CloseAllUI();
                    // The finish and next events for closing all UI are raised one second later,
                    // giving the destroyed panels time to go.
                    base.Invoke("OnAllUIClosed", 1f);
					break;
				#endregion
				#region ShowNewPlay
                // Shows the new-play dialog. See ShowNewPlay.
                case HelpContentType.Content_ShowNewPlay:
                    if (!ShowNewPlay())
                    {
                        Debug.Log("ShowNewPlay return false");
                        return false;
                    }
					break;
				#endregion

				#region None
                // Content_None steps draw nothing. Their only effect is on the block collider.
                case HelpContentType.Content_None:
                    // Steps that wait for the fight or its dialogue let input through, so the
                    // player can fight. FinishNowStep blocks input again afterwards.
                    if (step.finishStepCond.condType == HelpStepTriggerConditionType.Cond_FightEnd||
                        step.finishStepCond.condType == HelpStepTriggerConditionType.Cond_FightSceneDialogOpen )
                    {
                        DisableCollider();
					}
                    break;
				#endregion
                default:
                    break;
            }

            // Runs for every content type. With no text id it only removes the previous dialogue.
            ShowIntro(step.content.showPos, step.content.introduceStrId, step.content.isLeft, step.content.showSelf, step.content.warriorTemplateId);
        }
        catch (System.Exception e)
        {
            Debug.LogError("Exception in help manager: " + e.ToString());
            return false;
        }

        return true;
    }

    /// <summary>
    /// Empties the main-menu panel, panel, module and priority dialog anchors. The main UI anchor
    /// is kept.
    /// </summary>
    private void CloseAllUI()
    {
        GameSceneController controller = GameSceneController.Instance;

        if (null == controller)
        {
            Debug.LogError("Scene controller not found!");
            return;
        }

        controller.DestroyAllGO(GameSceneController.CAMERA_LAYER.GS_UI,
                            GameSceneController.ANCHOR_LAYER.GS_UI_MAIN_MENU_PANEL);
        controller.DestroyAllGO(GameSceneController.CAMERA_LAYER.GS_UI,
                          GameSceneController.ANCHOR_LAYER.GS_UI_PANEL);
        controller.DestroyAllGO(GameSceneController.CAMERA_LAYER.GS_UI,
                            GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
        controller.DestroyAllGO(GameSceneController.CAMERA_LAYER.GS_UI,
                                      GameSceneController.ANCHOR_LAYER.GS_UI_PRIORITY_DIALOG);

        // MainMenu.Instance is tested with Unity's implicit bool, which is false for a missing or
        // destroyed object.
        if (MainMenu.Instance && MainMenu.Instance.gameObject.activeSelf)
        {
            MainMenu.Instance.ControlCommandLine(true);//强制显示 
        }
    }

    private bool ShowNewPlay()
    {
        HelpModule module = modules[nowModule] as HelpModule;
        HelpStep step = module.steps[nowStepIndex];
        if (step.content.contentType != HelpContentType.Content_ShowNewPlay)
        {
            Debug.LogError("Wrong content type: " + step.content.contentType);
            return false;
        }

        GameObject go = GameObject.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_026XinWanFa)) as GameObject;
        if (go == null)
        {
            return false;
        }

        SpriteLink sLink = go.GetComponent<SpriteLink>();
        //Pic Anchor
        GameObject prefab = ResourceLoader.GetPrefab(step.content.newGuidePicPrefab);
        if (prefab != null)
        {
            UIHelper.AddChild(sLink.GetTransform("picAnchor").gameObject, prefab);
        }

        LanguageManager.Instance.SetSpriteTextWithStringId(sLink.GetSpriteText("desc"), step.content.newGuideDesc, null);
        
        UIButton btn = sLink.GetButton("closeBtn");
        UIButtonMessage btnMsg = btn.gameObject.AttachUIButtonMessageForGO();
        btnMsg.functionName = "OnClickCloseNewGuide";
        btnMsg.target = gameObject;

        btn = sLink.GetButton("gotoBtn");
        btnMsg = btn.gameObject.AttachUIButtonMessageForGO();
        btnMsg.functionName = "OnClickGotoNewGuide";
        btnMsg.target = gameObject;
        // The step is passed in the button's data so OnClickGotoNewGuide can open the panel it
        // names.
        btnMsg.data = step;

        // Shown as a modal on GS_UI_MODULE, and both buttons close that modal. Neither raises a
        // step event, so the step waits for its conditions from elsewhere.
        GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, go);

        return true;
    }

    private void OnClickCloseNewGuide(GameObject go)
    {
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
    }

    private void OnClickGotoNewGuide(GameObject go)
    {
        // Reads back the step that ShowNewPlay stored in the button's message data.
        UIButtonMessage btnMsg = go.GetComponent<UIButtonMessage>();
        HelpStep step = (HelpStep)btnMsg.data;
        if (step != null)
        {
            // Opens the prefab named by newGuidePrefab on the GS_CMAP camera layer under the main
            // UI anchor.
            GameObject panelGO = GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP,
                GameSceneController.ANCHOR_LAYER.GS_UI_MAIN,
                step.content.newGuidePrefab);
            if (panelGO != null)
            {
                // A toggleIndex of -1 leaves the panel on its default tab.
                if (step.content.toggleIndex != -1)
                {
                    ITogglePanelBase toggleBase = panelGO.GetComponent<ITogglePanelBase>();
                    // Sets the tab the opened panel starts on.
                    toggleBase.StartPanelIndex = step.content.toggleIndex;
                }
            }
        }
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
    }


    /// <summary>
    /// Raises both the finish and the next event, in that order, because close-all steps use the
    /// same condition for both.
    /// </summary>
    private void OnAllUIClosed()
    {
        // Carries no value, which matches close-all steps that set none.
        HelpStepTriggerCondition cond = new HelpStepTriggerCondition();
        cond.condType = HelpStepTriggerConditionType.Cond_AllUIClosed;

        OnFinishStepTrigger(cond);
        OnStepTrigger(cond);
    }

    /// <summary>
    /// Raises a plain button click for both conditions without calling the real button's handlers.
    /// </summary>
    private void OnButtonClick(GameObject go)
    {
        {
            HelpStepTriggerCondition cond = new HelpStepTriggerCondition();
            cond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;

            OnFinishStepTrigger(cond);
            OnStepTrigger(cond);
        }
    }
    private void OnShowNewBtnComplete(UITweener tweener)
    {
        // The tweened copy is destroyed first.
        Destroy(tweener.gameObject);

        if (nowBtnObj == null)
        {
            Debug.LogError("No button set???");
            return;
        }

        // Restores the real button that ProcessStep hid.
        nowBtnObj.transform.localScale = Vector3.one;

        HelpStepTriggerCondition cond = new HelpStepTriggerCondition();
        cond.condType = HelpStepTriggerConditionType.Cond_ShowNewBtnEnd;
        // Cleared before the triggers, so FinishNowStep and the next step start with no target.
        nowBtnObj = null;
        OnFinishStepTrigger(cond);
        OnStepTrigger(cond);
    }

    /// <summary>
    /// Places screenBtn over the target button and attaches the pointing hand. screenBtn takes the
    /// press while the screen is blocked and forwards it.
    /// </summary>
    private bool SetBtnPosition(BtnOffsetType btnOffsetType)
    {
        // With no target, screenBtn covers the whole screen and counts any tap as
        // Cond_TouchScreen.
        if (null == nowBtnObj)
        {
            btnMsg.target = gameObject;
            btnMsg.functionName = "OnClickScreenBtnForBlockScreen";

            // Centred on the help layer, keeping the current depth.
            screenBtn.transform.localPosition = new Vector3(0, 0, screenBtn.transform.localPosition.z);
            screenBtn.transform.localScale = Vector3.one;
            (screenBtn.collider as BoxCollider).size = new Vector3(screenRect.width, screenRect.height, screenBtn.transform.localScale.z);
            return true;
        }

        // Taps that reach the help root, meaning outside the target, go to OnClickScreen, which
        // shows the wrong-tap hint.
        UIButtonMessage btnMsg2 = helpGO.AttachUIButtonMessageForGO();
        // Routes taps that land on the help root to OnClickScreen.
        btnMsg2.target = gameObject;
        btnMsg2.functionName = "OnClickScreen";


        UIButtonMessage btn = null;
        UIToggle toggle = null;

        // A UIButtonMessage marks an ordinary button, and a UIToggle marks a checkbox. Anything
        // else fails the step.
        btn = nowBtnObj.GetComponent<UIButtonMessage>();

        Vector3 originSize = Vector3.zero;
        Vector3 originCenter = Vector3.zero;

        if (null != btn)
        {
            // A disabled target cannot receive the forwarded click, so the step fails rather than
            // leaving the player stuck.
            if (!btn.enabled)
            {
                Debug.LogError("ButtonMessage is disabled, help cant go on. ModuleId: " + nowModule + ", StepId: " + nowStepIndex);
                return false;
            }

            btnMsg.target = gameObject;
            btnMsg.functionName = "OnClickScreenBtnForNormalButton";

            // Size and centre are taken from the real button's collider, so the proxy's hit area
            // matches it.
            originSize = (btn.collider as BoxCollider).size;
            originCenter = (btn.collider as BoxCollider).center;
        }
        else
        {
            toggle = nowBtnObj.GetComponent<UIToggle>();
            if (null != toggle)
            {
                btnMsg.target = gameObject;
                btnMsg.functionName = "OnClickScreenBtnForCheckBox";

                originSize = (toggle.collider as BoxCollider).size;
                originCenter = (toggle.collider as BoxCollider).center;
            }
            else
            {
                Debug.LogError("nowBtnObj has nothing to do with UIButton or UICheckBox! NowModule: " + nowModule + ", nowStep: " + nowStepIndex);
                return false;
            }
        }

        Vector3 scale = nowBtnObj.transform.localScale;
        // The collider is scaled by the button's local scale. For example, a 100x40 collider at
        // scale 1.2 becomes 120x48.
        Vector3 size = new Vector3(originSize.x * scale.x, originSize.y * scale.y, originSize.z * scale.z);

        (screenBtn.collider as BoxCollider).size = size;
        (screenBtn.collider as BoxCollider).center = originCenter;

        screenBtn.transform.localScale = Vector3.one;

        // The world position is copied first, and then only the depth is overridden.
        screenBtn.transform.position = nowBtnObj.transform.position;

        // z = -10 keeps screenBtn in front of the target button so it is hit first.
        screenBtn.transform.localPosition = new Vector3(screenBtn.transform.localPosition.x, 
                                                        screenBtn.transform.localPosition.y, 
                                                        -10);

        //Get Btn Screen Info
        string btnPath = string.Empty;
        float x = 0;

        // The hand sits at the button's edge: +size.x/2 with one hand prefab, -size.x/2 with the
        // mirrored one. For a 120-wide button that is ±60, before btnPosOffset is added.
        switch (btnOffsetType)
        {
            case BtnOffsetType.BT_None:
                if (IsNowObjAtLeft())
                {
                    btnPath = Consts.GamePrefabPath + Consts.Ani016_Hand;
                    x = size.x / 2;
                }
                else
                {
                    btnPath = Consts.GamePrefabPath + Consts.Ani016_Hand01;
                    x = -size.x / 2;
                }
                break;
            case BtnOffsetType.BT_Left:
                btnPath = Consts.GamePrefabPath + Consts.Ani016_Hand;
                x = size.x / 2;
                break;
            case BtnOffsetType.BT_Right:
                btnPath = Consts.GamePrefabPath + Consts.Ani016_Hand01;
                x = -size.x / 2;
                break;
            default:
                break;
        }

        // GetNowHelpStep works here because ProcessStep set nowStepIndex before calling this
        // method.
        HelpStep btnOffset = GetNowHelpStep();
        Vector3 btnPos = Vector3.zero;
        if (btnOffset != null)
        {
            btnPos = btnOffset.content.btnPosOffset;
        }

        // The hand is a child of screenBtn, so it moves and hides with it, and ResetBtnPosition
        // removes it through the same object. Its y follows the collider centre: centre y 5,
        // offset (-17, 0, 0) and a 100-wide collider with the left-side hand give (33, 5, 0).
        GameObject buttonAnimGO = AnimAttacher.Instance().AddChildGO(screenBtn.gameObject, btnPath, new Vector3(x, originCenter.y, 0) + btnPos, Vector3.zero);
        buttonAnimGO.transform.localScale = Vector3.one;

        ShowHighLight(screenBtn.transform.localPosition + originCenter, size);

        return true;
    }


    /// <summary>
    /// A button is counted as left of the UI camera's centre unless its camera-space x is positive.
    /// Returns true when no camera is found.
    /// </summary>
    private bool IsNowObjAtLeft()
    {
        if (null != nowBtnObj)
        {
            CameraAnchorInfo cai = GameSceneController.Instance.AllCameras[(int)GameSceneController.CAMERA_LAYER.GS_UI];
            if (cai != null)
            {
                Camera camera = cai.camera.gameObject.GetComponent<Camera>();
                if (camera != null)
                {
                    // Camera-space x of the button's world position. A value of 0 or less counts
                    // as left.
                    if (camera.transform.InverseTransformPoint(nowBtnObj.transform.position).x > 0)
                    {
                        return false;
                    }
                }
            }
        }

        return true;
    }

    private void ResetBtnPosition()
    {
        // Hides the proxy by scale. Its collider keeps the size set for the last target.
        screenBtn.transform.localScale = Vector3.zero;
        HideHighLight();

        if (null != nowBtnObj)
        {
            AnimAttacher.Instance().RemoveChildGO(screenBtn.gameObject);
        }
    }

    private void ShowDungeonPoint(uint id)
    {
    }

    private void OnClickDungeonPoint(GameObject go)
    {
    }

    /// <summary>
    /// Tears down the current step's visuals. Button steps hide screenBtn and the hand.
    /// Content_None steps restore the full-screen block removed in ProcessStep.
    /// </summary>
    private void FinishNowStep()
    {
        HelpModule module = modules[nowModule] as HelpModule;

        HelpStep step = module.steps[nowStepIndex];
        if (step.content.contentType == HelpContentType.Content_Button)
        {
            ResetBtnPosition();
        }
        else if (step.content.contentType == HelpContentType.Content_None)
        {
            EnableCollider();
        }
        if (null != introShowObj)
        {
            Destroy(introShowObj);
        }

        // Cleared after ResetBtnPosition above, which only removes the hand while nowBtnObj is
        // still set.
        nowBtnObj = null;
        // Hidden for every content type, including steps that never showed the dim layer.
        HideGrayBG();

        if (OpenLog)
            Debug.Log(string.Format("Step finished, Module: {0}, Step: {1}", nowModule, nowStepIndex));
    }

    #region Mono Method
    private void OnClickScreenBtnForNormalButton()
    {
        // The touch lands on screenBtn, not on the real button, so every UIButtonMessage on the
        // real button is called by hand before the help advances.
        UIButtonMessage[] btns = nowBtnObj.GetComponents<UIButtonMessage>();

        for (int i = 0; i < btns.Length; i++)
        {
            // Each handler receives the real button as its argument. A target without the named
            // method is ignored.
            btns[i].target.SendMessage(btns[i].functionName, nowBtnObj, SendMessageOptions.DontRequireReceiver);
        }

        HelpStepTriggerCondition cond = new HelpStepTriggerCondition();
        cond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;

        // Finish comes before next, so the step's visuals are gone before OnStepTrigger processes
        // the following step.
        OnFinishStepTrigger(cond);
        OnStepTrigger(cond);
    }

    private void OnClickScreenBtnForCheckBox()
    {
        if (null == nowBtnObj)
        {
            Debug.LogError("Now button not found!");
            return;
        }

        UIToggle toggle = nowBtnObj.GetComponent<UIToggle>();
        // The touch lands on screenBtn, so the checkbox is flipped here.
        toggle.value = !toggle.value;

        HelpStepTriggerCondition cond = new HelpStepTriggerCondition();
        cond.condType = HelpStepTriggerConditionType.Cond_ButtonClick;

        OnFinishStepTrigger(cond);
        OnStepTrigger(cond);
    }

    private void OnClickScreenBtnForBlockScreen()
    {
        // While the typewriter effect is still running, the first tap only completes the text. The
        // next tap advances the step.
        if (null != introShowObj)
        {
            SpriteLink sLink = introShowObj.GetComponent<SpriteLink>();
            UILabel label = sLink.GetSpriteText("talk");

            TypewriterEffect ef = label.gameObject.GetComponent<TypewriterEffect>();
            if (null != ef)
            {
                GameObject.Destroy(ef);
                return;
            }
        }

        HelpStepTriggerCondition cond = new HelpStepTriggerCondition();
        cond.condType = HelpStepTriggerConditionType.Cond_TouchScreen;

        OnFinishStepTrigger(cond);
        OnStepTrigger(cond);

    }

    private void OnClickBuildingBtn()
    {
        // Raises Cond_MapBuildingClick for both conditions. No step built in Awake waits for it.
        HelpStepTriggerCondition cond = new HelpStepTriggerCondition();
        cond.condType = HelpStepTriggerConditionType.Cond_MapBuildingClick;

        OnFinishStepTrigger(cond);
        OnStepTrigger(cond);
    }

    private void OnClickPlayNewFunAni(GameObject go)
    {
        // Hides the copy's label before it flies.
        go.transform.Find("Label").gameObject.SetActive(false);
        if (nowBtnObj == null)
        {
            return;
        }

        // Sums local positions up to the main UI root to get the button's position in that root's
        // space. Parent scale and rotation are ignored.
        Transform parent = nowBtnObj.transform;
        // Worked case: a button at (10, 5) under a parent at (100, -20) that sits directly under a
        // main UI root at (0, 0) ends at (110, -15). The root's own local position is added as
        // well.
        Vector3 rPos = parent.localPosition;
        while (parent != GameSceneController.Instance.GetNowObj(GameSceneController.CAMERA_LAYER.GS_UI,
                                                                        GameSceneController.ANCHOR_LAYER.GS_UI_MAIN).transform)
        {
            parent = parent.parent;
            rPos += parent.localPosition;
        }

        TweenPosition tp = go.AddComponent<TweenPosition>();
        tp.from = go.transform.localPosition;
        tp.to = rPos;
        tp.eventReceiver = gameObject;
        // Half a second to reach the button, whatever the distance.
        tp.duration = 0.5f;
        tp.callWhenFinished = "OnShowNewBtnComplete";
    }

    void OnClickSkipBtn()
    {
        Debug.Log("OnClickSkipBtn.....");
        // Ends the whole module and records it as completed, the same as playing it through.
        FinishHelpModule();
        if (skipBtn != null)
        {
            skipBtn.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// A tap outside the target shows an error hint. It also sends a hand from the tap point to the
    /// target, but only when no such hand is already on screen.
    /// </summary>
    void OnClickScreen()
    {
        // Only button steps with no dialogue box show the hint. Dialogue steps have their own
        // full-screen catcher.
        if (nowBtnObj != null && null == introShowObj)
        {
            // The hint is shown on every wrong tap, even while a guide hand is already moving.
            GameSceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextByIdWithArgs("help.error", null), "Audio/Activity/006_youngwoman_yindao");

            if (nowGuideGO == null)
            {
                // The first mocked touch gives the tap's screen position.
                UITouchInner[] touches = InputHelp.MockTouches();
                RaycastHit rayHit = new RaycastHit();
                UICamera uiCamera = NGUITools.FindInParents<UICamera>(gameObject);

                Ray ray = uiCamera.camera.ScreenPointToRay(touches[0].position);
                // The hit point of this ray, converted into the error anchor's space, is where the
                // click effect and the hand start.
                Physics.Raycast(ray, out rayHit, uiCamera.camera.farClipPlane - uiCamera.camera.nearClipPlane);

                Vector3 fromPos = ISceneController.Instance.InverseErrorAnchorPoint(rayHit.point);

                // 误点击事件动画
                GameObject clickAni = ISceneController.Instance.AddGO2ErrorGO(Consts.GamePrefabPath + Consts.GM_Ani024_ClickEffect);
                clickAni.transform.localPosition = fromPos;

                nowGuideGO = ISceneController.Instance.AddGO2ErrorGO(Consts.GamePrefabPath + Consts.GM_03Fight_Award_Help);           

                UISprite sprite = nowGuideGO.transform.FindChild("GameObject").FindChild("Sprite").GetComponent<UISprite>();
                sprite.color = new Color(1, 1, 1, 0.7f);
                // The prefab's own tween on the sprite is turned off, so only the tween added
                // below moves the hand.
                sprite.GetComponent<TweenPosition>().enabled = false;
                nowGuideGO.transform.localPosition = fromPos;
                // The target's world position, converted into the same error-anchor space as the
                // start point.
                Vector3 toTransformPos = nowBtnObj.transform.parent.TransformPoint(nowBtnObj.transform.localPosition);
                toTransformPos = ISceneController.Instance.InverseErrorAnchorPoint(toTransformPos);

                TweenPosition tweenPos = nowGuideGO.AddComponent<TweenPosition>();
                tweenPos.from = new Vector2(fromPos.x, fromPos.y);
                tweenPos.to = new Vector2(toTransformPos.x, toTransformPos.y);
                // The duration keeps the speed constant. A 500-unit trip at speed 1000 takes 0.5
                // s.
                tweenPos.duration = Vector3.Distance(new Vector2(fromPos.x, fromPos.y), new Vector2(toTransformPos.x, toTransformPos.y)) / speed;
                tweenPos.callWhenFinished = "DestroyGuideGO";
                tweenPos.eventReceiver = gameObject;
            }
        }
    }

    /// <summary>
    /// Speed of the wrong-tap guide animation, in UI units per second.
    /// </summary>
    public float speed = 1000;
    /// <summary>
    /// Called by the tween when the hand reaches the target.
    /// </summary>
    private void DestroyGuideGO(UITweener tween)
    {
        if (nowGuideGO != null)
        {
            Destroy(nowGuideGO);
        }
    }
    #endregion
}
