/*
 * Drives a drag-and-drop formation editor in which the player's fighting warriors and one borrowed
 * companion card sit in numbered slots. CompanionFormationController builds the slots in Awake,
 * stores the borrowed card and its slot, and works out which compose skills the formation plus
 * that card completes. Init must run before Start, which draws the slots. Each
 * CompanionFormationFightPos draws one warrior; when dropped on an empty position or another slot,
 * it sends a position request, moves borrowPos when the borrowed card is involved, and redraws the
 * whole formation through the controller's static Instance. CompanionFormationEmptyPos only
 * carries a slot number for drop detection.
 */
using UnityEngine;
using System.Collections.Generic;

public class CompanionFormationController : MonoBehaviour
{

    private static CompanionFormationController instance;
    public static CompanionFormationController Instance{get{return instance;}}

    void Awake(){
        instance = this;
        spriteLink = GetComponent<SpriteLink>();

        /*init empty*/
        Transform[] emptyPosTrans = spriteLink.GetTransformArr("allRecvEventTrans");
        // Drop targets: each "allRecvEventTrans" transform gets its array index as pos, which
        // OnDragDropRelease compares with the fight slot positions.
        for (uint i = 0; i < emptyPosTrans.Length; i++)
        {
            CompanionFormationEmptyPos emptyPos = emptyPosTrans[i].gameObject.AddComponent<CompanionFormationEmptyPos>();
            emptyPos.pos = i;
        }

        /*init fight pos*/
        Transform[] fightPosTrans = spriteLink.GetTransformArr("allWarriorTrans");
        // Each warrior slot is keyed by its array index, the same number used as a position key in
        // formation.fightWarriors. localPosBak records where the slot snaps back after a drag.
        for (uint i = 0; i < fightPosTrans.Length; i++)
        {
	    CompanionFormationFightPos fightPos = fightPosTrans[i].gameObject.AddComponent<CompanionFormationFightPos>();
            fightPos.localPosBak = fightPosTrans[i].localPosition;
            fightPos.pos = i;
            allFightWarriorPos[i] = fightPos;
        }
    }

    void OnDestroy(){
        instance = null;
    }

    private SpriteLink spriteLink;

    /// <summary>
    /// Maps slot number to warrior slot; borrowPos and every formation position are looked up here.
    /// </summary>
    private Dictionary<uint, CompanionFormationFightPos> allFightWarriorPos = new Dictionary<uint,CompanionFormationFightPos>();
    private data.PBCardWarriorBase mBorrowWarrior;
    /// <summary>
    /// Slot of the borrowed card; set by Init and moved by drops in CompanionFormationFightPos.
    /// </summary>
    public uint borrowPos = 0;
    /// <summary>
    /// Compose skills completed by the formation plus the borrowed card, in first-seen order. A
    /// skill's position in this list picks its sign sprite in InitIcon.
    /// </summary>
    public List<uint> complatedComposeSkillIds = new List<uint>();
    public void Init(data.PBCardWarriorBase baseWarrior,uint pos)
    {
        mBorrowWarrior = baseWarrior;
        borrowPos = pos;

        Formation formation = HeroData.Instance.GetFormation();
        List<uint> allFightWarriorTemplateId = new List<uint>(formation.fightWarriors.Values);

        // Only skills reached from warriors already fighting are candidates, so a skill reached
        // only through the borrowed card is never listed.
        List<uint> warriorComposeSkillIds = new List<uint>();
        for (int i = 0; i < allFightWarriorTemplateId.Count; i++)
        {
            uint warriorComposeSkillId = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_ComposeSkill) as ComposeSkillConfig).GetComposeSkillIdByWarriorTemplateId(allFightWarriorTemplateId[i]);
            if (warriorComposeSkillId != 0 && !warriorComposeSkillIds.Contains(warriorComposeSkillId))
            {
                warriorComposeSkillIds.Add(warriorComposeSkillId);
            }
        }

        // Starts with every candidate, then removes any skill with a member that is neither
        // fighting nor the borrowed card. Example: a skill needing A and B, with A fighting, stays
        // when the borrowed card is B and is removed when the card is anything else or null.
        complatedComposeSkillIds.Clear();
        complatedComposeSkillIds.AddRange(warriorComposeSkillIds);

        for (int i = 0; i < warriorComposeSkillIds.Count; i++)
        {
            ComposeSkillBase composeSkillBase = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_ComposeSkill) as ComposeSkillConfig).GetComposeSkillById(warriorComposeSkillIds[i]);
            for (int j = 0; j < composeSkillBase.warriors.Count; j++)
            {
                if (!allFightWarriorTemplateId.Contains(composeSkillBase.warriors[j]))
                {
                    if (mBorrowWarrior == null || mBorrowWarrior.template_id != composeSkillBase.warriors[j])
                    {
                        complatedComposeSkillIds.Remove(warriorComposeSkillIds[i]);
                        break;
                    }
                }
            }
        }
    }

    /// <summary>
    /// When the dialog is opened as in CompanionController.OnRecvInviteSuccess, this runs after
    /// Init, so the slots drawn here include the borrowed card.
    /// </summary>
    void Start()
    {
        UIButtonMessage tButtonMessage = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closebtn").gameObject);
        tButtonMessage.target = gameObject;
        tButtonMessage.functionName = "OnClickClose";

        tButtonMessage = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("challenge").gameObject);
        tButtonMessage.target = gameObject;
        tButtonMessage.functionName = "OnClickChallenge";
        SetWithFormationData();
    }

    void OnClickClose()
    {
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
    }

    void OnClickChallenge()
    {
        FightController.Instance.SendFightReq(null, true);
    }

    /// <summary>
    /// Makes the same DestroyGO(0, 8) call as the companion list's close button, then closes this
    /// dialog.
    /// </summary>
    public void CloseSelf()
    {
        GameSceneController.Instance.DestroyGO(0, 8);
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
    }


    public void SetWithFormationData() {
        // Hides every slot, then shows one per formation position that has a warrior and a
        // matching slot, logging positions with no slot. The borrowed slot is set last, so if
        // borrowPos equals a fighting position the borrowed card replaces that warrior's drawing.
        // A borrowPos that is not a slot key makes the indexer throw.
        foreach (CompanionFormationFightPos pos in allFightWarriorPos.Values) {
            pos.gameObject.SetActive(false);
        }

        Formation formation = HeroData.Instance.GetFormation();

        foreach (uint tContainPos in formation.fightWarriors.Keys) {
            WrapWarrior tWarrior = HeroData.Instance.GetFightWarriorByPos(tContainPos);

            if (tWarrior == null) {
                continue;
            }

            if (!allFightWarriorPos.ContainsKey(tContainPos)) {
                Debug.LogError("Pos not found: " + tContainPos);
                continue;
            }
            CompanionFormationFightPos tPos = allFightWarriorPos[tContainPos];
            tPos.gameObject.SetActive(true);

            tPos.SetWarrior(tWarrior);
        }

        CompanionFormationFightPos borrowPosition = allFightWarriorPos[borrowPos];
        borrowPosition.gameObject.SetActive(true);

        borrowPosition.BaseWarrior = mBorrowWarrior;
    }
}

/// <summary>
/// Marks an empty drop position; pos is the index assigned in CompanionFormationController.Awake.
/// </summary>
public class CompanionFormationEmptyPos : MonoBehaviour {
    private uint _pos;
    public uint pos {
        get {
            return _pos;
        }
        set {
            _pos = value;
        }
    }
}
/// <summary>
/// One draggable slot showing either an owned warrior (wrapWarrior set) or the borrowed card
/// (wrapWarrior null, mBaseWarrior used).
/// </summary>
public class CompanionFormationFightPos : UIDragDropItem {
    public uint pos;
    private data.PBCardWarriorBase mBaseWarrior;

    public data.PBCardWarriorBase BaseWarrior {
        get {
            return mBaseWarrior;
        }
        set {
            mBaseWarrior = value;
            // Clearing wrapWarrior switches the slot to the borrowed-card branch of InitIcon.
            wrapWarrior = null;
            InitIcon();
        }
    }

    private WrapWarrior wrapWarrior;
    private ItemBase itemTemplate;
    private WarriorBase warriorTemplate;

    private UISprite icon;
    private UISprite quality;
    private Transform composeTrans;
    private UISprite composeText;

    void Awake() {
        icon = transform.FindChild("Icon").gameObject.GetComponent<UISprite>();
        quality = transform.FindChild("Quality").gameObject.GetComponent<UISprite>();

        composeTrans = transform.FindChild("compose");
        composeText = composeTrans.FindChild("text").GetComponent<UISprite>();
    }

    public void SetWarrior(WrapWarrior ww) {
        // mBaseWarrior is left as it is but ignored while wrapWarrior is set.
        this.wrapWarrior = ww;
        InitIcon();
    }

    public Vector3 localPosBak;

    private void InitIcon() {
        uint templateId = 0;
        uint star = 0;

        // Takes the template id from the card when the slot holds the borrowed card, and from the
        // wrapped warrior otherwise.
        if (wrapWarrior == null) {
            templateId = mBaseWarrior.template_id;
            for (int i = 0; i < mBaseWarrior.int_props.Count; i++) {
                if (mBaseWarrior.int_props[i].prop_id == 5) {
                    star = mBaseWarrior.int_props[i].value;
                }
            }
        }
        else {
            templateId = wrapWarrior.warrior.templateId;
            star = wrapWarrior.warrior.GetIntProp(data.EWarriorIntProps.WarriorIntProps_Stars);
        }

        // If the item or warrior config is missing, the icon, quality and compose mark keep their
        // previous state.
        itemTemplate = ConfigInstance.Instance().GetItem(templateId);
        if (itemTemplate == null) {
            return;
        }

        warriorTemplate = ConfigInstance.Instance().GetWarriorById(itemTemplate.SublistID);
        if (warriorTemplate == null) {
            return;
        }

        IconDynAtlasManager.Instance.SetSprite(icon, itemTemplate.m_AtlasPath, itemTemplate.m_SpriteName);

        UIHelper.SetQualitySpriteByQuality(quality, itemTemplate.Quality);

        uint composeSkillId = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_ComposeSkill) as ComposeSkillConfig).GetComposeSkillIdByWarriorTemplateId(templateId);

        if (composeSkillId == 0) {
            composeTrans.gameObject.SetActive(false);
            return;
        }
        else {
            // Needs CompanionFormationController.Instance to exist. The sprite index is the list
            // position plus one, so the first completed skill uses entry 1 and the second entry 2.
            // A skill that is not completed hides the mark.
            int tmpIdx = CompanionFormationController.Instance.complatedComposeSkillIds.IndexOf(composeSkillId);
            if (tmpIdx >= 0) {
                composeTrans.gameObject.SetActive(true);
                composeText.spriteName = Consts.ComposeSkillSignIconSpriteName[tmpIdx + 1];
            }
            else {
                composeTrans.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Request for moving an owned warrior; sent when the dragged slot holds wrapWarrior.
    /// </summary>
    private void SendCGSetFightWarriorReq(uint newPos, uint templateId) {
        protocol.CGSetFightWarriorReq warriorReq = new protocol.CGSetFightWarriorReq();
        warriorReq.pos = newPos;
        warriorReq.template_id = templateId;

        GSNetManager.Instance.SendData("protocol.CGSetFightWarriorReq", warriorReq);
    }

    /// <summary>
    /// Request sent whenever the borrowed card takes part in a drop.
    /// </summary>
    private void SendCGRelyOnSetFormationReq(uint pos, uint templateId) {
        protocol.CGRelyOnSetFormationReq req = new protocol.CGRelyOnSetFormationReq();
        req.templateid = templateId;
        req.pos = pos;
        GSNetManager.Instance.SendData("protocol.CGRelyOnSetFormationReq", req);
    }

    protected override void OnDragDropStart() {
        base.OnDragDropStart();
        // Enlarged while dragged. Release sets a smaller scale and snaps back to localPosBak, so
        // what a slot shows changes only through the redraw.
        transform.localScale = new Vector3(1.5f, 1.5f, 1f);
    }

    protected override void OnDragDropRelease(GameObject surface) {
        base.OnDragDropRelease(surface);
        transform.localScale = new Vector3(.85f, .85f, 1f);
        transform.localPosition = localPosBak;
        AnimAttacher.Instance().AddChildGO(surface, Consts.GamePrefabPath + Consts.Ani015_BuZhen_Ani, Vector3.zero, Vector3.zero);

        // Looks for an empty position first, then for another warrior slot, in the surface or its
        // parents. A null surface matches neither, so no request is sent.
        CompanionFormationEmptyPos endPos = surface ? NGUITools.FindInParents<CompanionFormationEmptyPos>(surface) : null;
        if (endPos != null) {
            // Dropping onto the slot's own number does nothing.
            if (endPos.pos != this.pos) {
                if (wrapWarrior == null) {
                    // For the borrowed card, borrowPos moves to the target before the redraw, so
                    // the card is drawn in its new slot.
                    SendCGRelyOnSetFormationReq(endPos.pos, mBaseWarrior.template_id);
                    if (CompanionFormationController.Instance != null) {
                        CompanionFormationController.Instance.borrowPos = endPos.pos;
                        CompanionFormationController.Instance.SetWithFormationData();
                    }
                }
                else {
                    SendCGSetFightWarriorReq(endPos.pos, wrapWarrior.warrior.templateId);
                    // The fake position change lasts only for the redraw: SetWithFormationData
                    // reads the moved position, then ResetFakeChangeFighterPos undoes it.
                    HeroData.Instance.GetFormation().FakeChangeFighterPos(pos, endPos.pos);
                    if (CompanionFormationController.Instance != null) {
                        CompanionFormationController.Instance.SetWithFormationData();
                        HeroData.Instance.GetFormation().ResetFakeChangeFighterPos();
                    }
                }
               
            }
        }
        else {
            CompanionFormationFightPos endFightPos = surface ? NGUITools.FindInParents<CompanionFormationFightPos>(surface) : null;
            if (endFightPos != null) {
                // The dragged slot is the borrowed card, so it takes the target's slot number. The
                // request carries this slot's position and the target's item id; itemTemplate is
                // set only if the target's InitIcon found its item.
                if (wrapWarrior == null) {
                    if (CompanionFormationController.Instance != null) {
                        CompanionFormationController.Instance.borrowPos = endFightPos.pos;                    
                    }
                    SendCGRelyOnSetFormationReq(this.pos, endFightPos.itemTemplate.ItemID);
                }
                else if (endFightPos.wrapWarrior == null) {
                    if (CompanionFormationController.Instance != null) {
                        CompanionFormationController.Instance.borrowPos = this.pos;
                    }
                    SendCGRelyOnSetFormationReq(pos, endFightPos.itemTemplate.ItemID);
                }
                else {
                    // Both slots hold owned warriors, so the dragged warrior is sent to the
                    // target's position.
                    SendCGSetFightWarriorReq(endFightPos.pos, wrapWarrior.warrior.templateId);
                }

                // All three cases then swap the two positions for the redraw, using the same
                // fake-then-reset pattern.
                HeroData.Instance.GetFormation().FakeChangeFighterPos(pos, endFightPos.pos);
                if (CompanionFormationController.Instance != null) {
                    CompanionFormationController.Instance.SetWithFormationData();
                    HeroData.Instance.GetFormation().ResetFakeChangeFighterPos();
                }
            }
        }
    }

}
