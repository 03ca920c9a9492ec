/*
 * Shows one expert-advice entry: its experience reward, a warrior portrait, and either claim
 * buttons or a countdown to the claim timestamp. SetDataAndRefresh stores the entry's type,
 * timestamp and id and then calls Refresh, which rebuilds the view from those fields. OnUpdate
 * ticks the countdown each frame and calls Refresh once server time reaches the timestamp. The
 * normal button sends a gift request right away. The double button first checks the player holds
 * enough of the item from the consumption template chosen in Refresh, and offers a jump to the
 * store if not. Either claim may play a random voice line.
 */
using System.Collections;
using System.Collections.Generic;
using data;
using protocol;
using UnityEngine;

public class ExpertAdvice : IAdventureBase
{
    private SpriteLink spriteLink;

    /// <summary>
    /// Entry id, echoed back as the request id in SendCGExpertAdviceGiftReq.
    /// </summary>
    private uint idx;

    /// <summary>
    /// Advice tier (1 to 3, per the switch in Refresh); it selects the portrait, the consumption
    /// template, the experience text and the voice line.
    /// </summary>
    private uint adviceType;

    /// <summary>
    /// Server time from which the reward can be claimed; it is compared against
    /// LocalServerTimeManager time.
    /// </summary>
    private uint canGetStamp;

    private uint cd;

    private UILabel cdLabel;

    private uint consumptionId;

    /// <summary>
    /// True once the wait has ended, i.e. the claim buttons are showing; while true, OnUpdate stops
    /// updating the countdown.
    /// </summary>
    private bool isCoolDown = false;

    /// <summary>
    /// Maps each advice tier to the item id that SetImageWithWarriorId resolves into a portrait.
    /// </summary>
    private Dictionary<EExpertAdviceType, uint> imageList = new Dictionary<EExpertAdviceType, uint>();

    private void Awake()
    {
        spriteLink = gameObject.GetComponent<SpriteLink>();
        // A tier missing here makes the dictionary indexer in Refresh throw, so every tier the
        // server sends needs an entry.
        imageList[EExpertAdviceType.EAdviceType_Low] = 2026u;
        imageList[EExpertAdviceType.EAdviceType_Middle] = 2020u;
        imageList[EExpertAdviceType.EAdviceType_High] = 2019u;
    }

    protected override void OnStart()
    {
        base.OnStart();
        cdLabel = spriteLink.GetSpriteText("cd");
        // The functionName strings are resolved by name at click time, so they must match the
        // private handler names below exactly.
        UIButtonMessage uIButtonMessage = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("normalBtn").gameObject);
        uIButtonMessage.target = gameObject;
        uIButtonMessage.functionName = "OnClickNormalBtn";
        uIButtonMessage = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("doubleRewardBtn").gameObject);
        uIButtonMessage.target = gameObject;
        uIButtonMessage.functionName = "OnClickDoubleRewardBtn";
    }

    protected override void OnUpdate()
    {
        base.OnUpdate();
        // Skips all work when the wait has already ended or before OnStart has cached the label.
        if (!isCoolDown && !(cdLabel == null))
        {
            uint nowTime = LocalServerTimeManager.Instance.GetNowTime();
            if (canGetStamp > nowTime)
            {
                // Remaining seconds are formatted for display, e.g. a stamp 90 seconds ahead gives
                // IntToTime(90).
                cdLabel.text = Utility.IntToTime((int)(canGetStamp - LocalServerTimeManager.Instance.GetNowTime()));
                return;
            }
            // Refresh runs once, when the stamp is reached, to swap the countdown for the buttons.
            isCoolDown = true;
            Refresh();
        }
    }

    public override void Refresh()
    {
        base.Refresh();
        LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("exp"), "exp", LuaCalcValue.GetAdviceExp(adviceType));
        // The cast feeds the raw tier into the dictionary, so a tier outside the three registered
        // keys throws here.
        SetImageWithWarriorId(spriteLink.GetPackedSprite("image"), imageList[(EExpertAdviceType)adviceType]);
        // For any tier other than 1 to 3, consumptionId keeps its previous value.
        switch (adviceType)
        {
            case 1u:
                consumptionId = ConfigInstance.Instance().SCGetConstantValueById(20000u);
                break;
            case 2u:
                consumptionId = ConfigInstance.Instance().SCGetConstantValueById(20001u);
                break;
            case 3u:
                consumptionId = ConfigInstance.Instance().SCGetConstantValueById(20002u);
                break;
        }
        ConsumptionTemplate consumption = ConfigInstance.Instance().GetConsumption(consumptionId);
        if (consumption != null)
        {
            PBUIntPair firstConsumptionItem = consumption.GetFirstConsumptionItem();
            if (firstConsumptionItem != null)
            {
                // The button label shows the required count (second) of the first consumption
                // item.
                LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("btnlabel"), "static.advice.doublethanks", firstConsumptionItem.second);
            }
        }
        uint nowTime = LocalServerTimeManager.Instance.GetNowTime();
        Transform transform = spriteLink.GetTransform("btnTrans");
        Transform transform2 = spriteLink.GetTransform("cdTrans");
        // At exactly canGetStamp the entry counts as ready, matching the strict > test in
        // OnUpdate.
        if (nowTime >= canGetStamp)
        {
            isCoolDown = true;
            transform.gameObject.SetActive(true);
            transform2.gameObject.SetActive(false);
        }
        else
        {
            // Resetting to false lets OnUpdate resume the countdown when new data pushes the stamp
            // into the future.
            isCoolDown = false;
            transform.gameObject.SetActive(false);
            transform2.gameObject.SetActive(true);
            LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("cdtext"), "static.advice.explain", LuaCalcValue.GetAdviceExp(adviceType));
        }
    }

    public override void SetDataAndRefresh(object obj)
    {
        base.SetDataAndRefresh(obj);
        // obj must be ExpertAdviceData; null fails on the next line and any other type fails at
        // the cast.
        ExpertAdviceData expertAdviceData = (ExpertAdviceData)(obj as IAdventureDataBase);
        adviceType = expertAdviceData.AdviceType;
        canGetStamp = expertAdviceData.CanGetTimeStamp;
        idx = expertAdviceData.Idx;
        // Refresh reads the fields set above, so it has to run after them.
        Refresh();
    }

    /// <summary>
    /// Walks item, then warrior via SublistID, then fight animation, stopping quietly at the first
    /// missing link; the name label is set even if the portrait is not.
    /// </summary>
    private void SetImageWithWarriorId(UISprite sprite, uint warriorId)
    {
        ItemBase item = ConfigInstance.Instance().GetItem(warriorId);
        if (item == null)
        {
            return;
        }
        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("warriorName"), item.m_ItemName);
        WarriorBase warriorById = ConfigInstance.Instance().GetWarriorById(item.SublistID);
        if (warriorById == null)
        {
            return;
        }
        FightAnimaBase fightAnimaById = ConfigInstance.Instance().GetFightAnimaById(warriorById.fightAnimId);
        if (fightAnimaById != null && (bool)sprite)
        {
            WarriorDynAtlasManager.Instance.SetSprite(sprite, fightAnimaById.m_ImageAtlasPath, fightAnimaById.m_ImageSpriteName);
        }
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
    }

    private void OnClickNormalBtn()
    {
        // Sends the normal-reward choice (0) before the optional voice line.
        SendCGExpertAdviceGiftReq(0u);
        if (!SoundManager.Instance().EffectIsPlaying())
        {
            ArrayList constantArrayById = ConfigInstance.Instance().GetConstantArrayById(214u);
            if (constantArrayById == null || constantArrayById.Count <= 2)
            {
                return;
            }
            // Element 2 of constant array 214 must itself be a list of voice names; anything else
            // aborts the voice.
            constantArrayById = constantArrayById[2] as ArrayList;
            if (constantArrayById == null || constantArrayById.Count == 0)
            {
                return;
            }
            string voice = string.Empty;
            // Picks the voice at the tier index, else the last one: with three voices, tier 1
            // plays index 1, and tier 3 falls back to index 2.
            voice = ((constantArrayById.Count > (int)adviceType) ? constantArrayById[(int)adviceType].ToString() : constantArrayById[constantArrayById.Count - 1].ToString());
            uint constantValue = (uint)ConfigInstance.Instance().GetConstantFloatValue(212u);
            // The voice plays only when RandomChecker passes for the value read from constant 212.
            if (UIHelper.RandomChecker(constantValue))
            {
                SoundManager.Instance().PlaySound(voice);
            }
        }
    }

    private void OnClickDoubleRewardBtn()
    {
        ConsumptionTemplate consumption = ConfigInstance.Instance().GetConsumption(consumptionId);
        if (consumption != null)
        {
            PBUIntPair firstConsumptionItem = consumption.GetFirstConsumptionItem();
            // first is the item id and second the required count; with too few held, the modal is
            // shown and no request is sent.
            if (HeroData.Instance.GetItem(firstConsumptionItem.first) < firstConsumptionItem.second)
            {
                GameSceneController.Instance.ShowModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, true, LanguageManager.Instance.GetTextById("adventure.buywine"), LanguageManager.Instance.GetTextById("static.cancel"), LanguageManager.Instance.GetTextById("static.sure"), OnClickModalBtn, string.Empty);
                return;
            }
        }
        // Reached also when no consumption template exists, in which case no item check is made.
        SendCGExpertAdviceGiftReq(1u);
        if (!SoundManager.Instance().EffectIsPlaying())
        {
            ArrayList constantArrayById = ConfigInstance.Instance().GetConstantArrayById(214u);
            if (constantArrayById == null || constantArrayById.Count <= 2)
            {
                return;
            }
            constantArrayById = constantArrayById[2] as ArrayList;
            if (constantArrayById == null || constantArrayById.Count == 0)
            {
                return;
            }
            string voice = string.Empty;
            voice = ((constantArrayById.Count > adviceType) ? constantArrayById[(int)adviceType].ToString() : constantArrayById[constantArrayById.Count - 1].ToString());
            uint constantValue = (uint)ConfigInstance.Instance().GetConstantFloatValue(212u);
            if (UIHelper.RandomChecker(constantValue))
            {
                SoundManager.Instance().PlaySound(voice);
            }
        }
    }

    private void OnClickModalBtn(GameSceneController.ANCHOR_LAYER anchorLayer, ENModalButtonIndex idx)
    {
        // Only the RIGHT button opens the store; both buttons close the dialog afterwards.
        if (idx == ENModalButtonIndex.RIGHT)
        {
            GameObject obj = GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, Consts.GamePrefabPath + Consts.GM_022ShangCheng);
            ITogglePanelBase component = obj.GetComponent<ITogglePanelBase>();
            component.StartPanelIndex = 0;
            ConsumptionTemplate consumption = ConfigInstance.Instance().GetConsumption(consumptionId);
            if (consumption != null)
            {
                PBUIntPair firstConsumptionItem = consumption.GetFirstConsumptionItem();
                if (firstConsumptionItem != null)
                {
                    // NeedItemId points the store at the item that was missing.
                    obj.GetComponent<StorePanel>().NeedItemId = firstConsumptionItem.first;
                }
            }
        }
        GameSceneController.Instance.CloseModalDialog(anchorLayer);
    }

    private void SendCGExpertAdviceGiftReq(uint isDouble)
    {
        CGExpertAdviceGiftReq cGExpertAdviceGiftReq = new CGExpertAdviceGiftReq();
        // 0 requests the normal reward and 1 the double reward.
        cGExpertAdviceGiftReq.choose_type = isDouble;
        cGExpertAdviceGiftReq.id = idx;
        GSNetManager.Instance.SendData("protocol.CGExpertAdviceGiftReq", cGExpertAdviceGiftReq, false);
    }
}
