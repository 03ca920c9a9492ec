/*
 * Drives a tabbed assistant window whose tabs are given as checkbox-to-prefab pairs. Awake
 * publishes the object as the static Instance, maps each sub-panel type to a slot in the "num"
 * badge array and routes the close button to OnClickClose. OnStart fills allToggleControlls with
 * three checkbox/prefab pairs, then hands the list to OnUIToggleSet and calls RefreshSpec. SetNum
 * turns a sub-panel type into a badge slot through that map and, for the daily-target tab, shows
 * the count of unrewarded targets. OnDestroyCallBack clears Instance, so Instance is null both
 * before Awake and after destruction.
 */
using UnityEngine;
using System.Collections.Generic;
using data;

public class AssistantPanel : ITogglePanelBase 
{
	private static AssistantPanel instance;

	public static AssistantPanel Instance
    {
        get { return instance; }
    }

    public enum EAssistantSubPanelType
    {
        Panel_DailyTarget = 0,  //每日目标
		Panel_GameGift,     //游戏礼包
    }

    /// <summary>
    /// Holds badge slot indexes into numTrans; a type with no entry here makes SetNum return
    /// without touching any badge.
    /// </summary>
    Dictionary<EAssistantSubPanelType, int> subPanelType2Index = new Dictionary<EAssistantSubPanelType, int>();
    
    private SpriteLink spriteLink;
    private Transform[] numTrans;

	// Use this for initialization
	void Awake ()
    {
        instance = this;
        subPanelType2Index[EAssistantSubPanelType.Panel_DailyTarget] = 0;
        subPanelType2Index[EAssistantSubPanelType.Panel_GameGift] = 1;
        spriteLink = this.gameObject.GetComponent<SpriteLink>();
        // UIButtonMessage calls the method whose name is in functionName on target, so this string
        // must match OnClickClose exactly.
        UIButtonMessage closeMsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
        closeMsg.target = this.gameObject;
        closeMsg.functionName = "OnClickClose";

        numTrans = spriteLink.GetTransformArr("num");
	}

    protected override void OnStart()
    {
        base.OnStart();
        // Without a SpriteLink no toggles are built and nothing is refreshed.
        if (spriteLink == null)
        {
            return;
        }
        // Each control pairs a checkbox from the SpriteLink with the prefab path for its tab; all
        // three are added before OnUIToggleSet runs so it receives the full list.
        UIToggleControlGO item = new UIToggleControlGO();
        item.toggle = spriteLink.GetCheckBox("dailyTarget");
        item.prefabPath = Consts.GamePrefabPath + Consts.GM_048XiaoZhuShou_02MeiRi;
        this.allToggleControlls.Add(item);

        item = new UIToggleControlGO();
        item.toggle = spriteLink.GetCheckBox("gift");
        item.prefabPath = Consts.GamePrefabPath + Consts.GM_022ShangCheng_03LiBao;
        this.allToggleControlls.Add(item);

        item = new UIToggleControlGO();
        item.toggle = spriteLink.GetCheckBox("invite");
        item.prefabPath = Consts.GamePrefabPath + Consts.GM_048XiaoZhuShou_04YaoQing;
        this.allToggleControlls.Add(item);


        OnUIToggleSet();
        RefreshSpec();
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        instance = null;
    }

    void SetNum(EAssistantSubPanelType subPanelType)
    {
        if (!this.subPanelType2Index.ContainsKey(subPanelType))
        {
            return;
        }
        // Guards the array access: for example, with a numTrans of length 1, GameGift's index 1
        // exceeds 0 and the method returns.
        if (this.subPanelType2Index[subPanelType] > this.numTrans.Length - 1)
        {
            return;
        }
        Transform trans = this.numTrans[this.subPanelType2Index[subPanelType]];
        if (trans == null)
        {
            return;
        }
        // Only the daily-target type has a count; GameGift passes the checks above but changes
        // nothing.
        if (subPanelType == EAssistantSubPanelType.Panel_DailyTarget)
        {
            int notRewarded = HeroData.Instance.GetNotRewardedDailyTarget();
            // Zero or a negative count hides the badge; a count of 3 shows it with the label "3".
            if (notRewarded <= 0)
            {
                trans.gameObject.SetActive(false);
            }
            else
            {
                trans.gameObject.SetActive(true);
                UILabel label = trans.FindChild("Num").GetComponent<UILabel>();
                label.text = string.Empty + notRewarded;
            }
        }

    }

    public override void RefreshSpec()
    {
        base.RefreshSpec();

    }
	
    /// <summary>
    /// 
    /// 处理UI点击事件
    /// 
    /// 关闭
    /// 
    /// </summary>
    /// <param name="obj"></param>
    void OnClickClose(GameObject obj)
    {
        //直接销毁
        GameSceneController.Instance.DestroyGO(0, (uint)GameSceneController.ANCHOR_LAYER.BOTTOM);
    }

}
