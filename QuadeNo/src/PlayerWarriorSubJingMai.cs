/*
 * Shows the acupoints of the warrior currently selected in PlayerWarriorDetailPanel, reading it
 * through that panel's static Instance on each call. RefreshSpec switches between the reached and
 * not-reached views using the unlock level from LuaCalcValue. It then fills each slot's name, lock
 * and quality frame and wires clicks to the slot index. A click stores the index, and
 * OnSelectOneAcupointIndex moves the highlight onto that slot and fills the detail labels. The
 * stored index survives refreshes, so after a warrior change the same slot stays selected if that
 * warrior has it.
 */
using UnityEngine;
using System;
using data;

public class PlayerWarriorSubJingMai : IPanelBase
{
	private static PlayerWarriorSubJingMai instance = null;
	public static PlayerWarriorSubJingMai Instance {
		get { 
			return instance; 
		}
	}
	
	private SpriteLink spriteLink = null;
	/// <summary>
	/// Key into the warrior's acupoints dictionary. Kept across refreshes and warrior changes.
	/// </summary>
	private uint nowSelectIndex = 0;
	public uint NowSelectAcupointIndex
	{
		get {
			return nowSelectIndex;
		}
	}
	private GameObject selectOneAcupointAnim;

	/// <summary>
	/// Frame sprite names for qualities 1 to 5, picked by GetSpriteNameByQuality.
	/// </summary>
	private string WHITE = "013JinMai00";
	private string GREEN = "013JinMai01";
	private string BLUE = "013JinMai04";
	private string PURPLE = "013JinMai02";
	private string GOLDEN = "013JinMai03";

	void Awake()
	{
		instance = this;
		spriteLink = gameObject.GetComponent<SpriteLink>();
		selectOneAcupointAnim = spriteLink.GetTransform("nowSelection").gameObject;
	}

	protected override void OnDestroyCallBack ()
	{
		base.OnDestroyCallBack ();
		instance = null;
	}

	public override void RefreshSpec ()
	{
		base.RefreshSpec ();

		// Returns early when the detail panel has been destroyed and cleared its Instance.
		if(PlayerWarriorDetailPanel.Instance == null)
		{
			return;
		}
		
		WrapWarrior w = PlayerWarriorDetailPanel.Instance.NowWarrior;

		Transform Reached = spriteLink.GetTransform ("reached");
		Transform NotReached = spriteLink.GetTransform ("notReached");
		if(selectOneAcupointAnim != null)
		{
			// Hidden first; OnSelectOneAcupointIndex shows it again only when the stored index
			// exists for this warrior.
			selectOneAcupointAnim.SetActive(false);
		}
		uint unLockLevel = LuaCalcValue.GetAcupointUnlockLevel (0);
		// The view stays locked while the level is below the first acupoint's unlock level or the
		// warrior has no acupoints.
		if (w.warrior.GetIntProp (EWarriorIntProps.WarriorIntProps_Level)<unLockLevel || w.warrior.acupoints.Count<=0) 
		{
			Reached.gameObject.SetActive(false);
			NotReached.gameObject.SetActive(true);
		}
		else
		{
			Reached.gameObject.SetActive(true);
			NotReached.gameObject.SetActive(false);

			if(w.warrior.acupoints.Count <= 0)
			{
				Debug.LogError("If warrior reached level, meridians can not be 0");
				return;
			}
			
			OnSelectOneAcupointIndex(nowSelectIndex);
		}
		
		//acupoints
		UIButtonMessage umsg;
		
		Transform[] acupoints = spriteLink.GetTransformArr("acupoints");
		for(int i = 0; i < acupoints.Length; i++)
		{
			UILabel effect = acupoints[i].FindChild("Effect").GetComponent<UILabel>();
			UILabel name = acupoints[i].FindChild("Name").GetComponent<UILabel>();
			UISprite lockNode = acupoints[i].FindChild("Lock").GetComponent<UISprite>();
			UISprite quality = acupoints[i].FindChild("Quality").GetComponent<UISprite>();

			// Slots beyond the warrior's acupoint count are drawn locked, with empty text and the
			// quality-1 frame.
			if(w.warrior.acupoints.Count == 0 || i >= w.warrior.acupoints.Count)
			{
				effect.text = "";
				name.text = "";
				lockNode.gameObject.SetActive(true);
				quality.spriteName = GetSpriteNameByQuality(1);	//white
				continue;
			}

			PBAcupoint acu = w.warrior.acupoints[(uint)i];
			AcupointTemplate temp = ConfigInstance.Instance().GetAcupointByID(acu.id);

			LanguageManager.Instance.SetSpriteText(name, temp.name);
			lockNode.gameObject.SetActive(false);
			quality.spriteName = GetSpriteNameByQuality(temp.quality);

			umsg = UIButtonMessage.AttachUIButtonMessageForGO(acupoints[i].gameObject);
			umsg.functionName = "OnClickOneAcupointIndex";
			umsg.target = gameObject;
			// The slot index is boxed as uint so that OnClickOneAcupointIndex can unbox it.
			umsg.data = (uint)i;
		}
	}
	
	/// <summary>
	/// Any quality outside 1 to 5 returns an empty sprite name.
	/// </summary>
	string GetSpriteNameByQuality(uint quality)
	{
		if(quality == 1)
		{
			return WHITE;
		}
		else if(quality == 2)
		{
			return GREEN;
		}
		else if(quality == 3)
		{
			return BLUE;
		}
		else if(quality == 4)
		{
			return PURPLE;
		}
		else if(quality == 5)
		{
			return GOLDEN;
		}
		
		return "";
	}
	
	/// <summary>
	/// Returns empty text for an unknown template. Otherwise the effect enum's name is used as the
	/// text id, followed by the value from LuaCalcValue.
	/// </summary>
	string GetEffectByIdAndLevel(uint acupointId, uint level)
	{
		string effect = "";
		
		AcupointTemplate temp = ConfigInstance.Instance().GetAcupointByID(acupointId);
		if(temp == null)
		{
			return effect;
		}
		uint value = LuaCalcValue.GetAcupointProp(acupointId, level);

		effect = LanguageManager.Instance.GetTextById("" + (EWarriorIntProps)temp.effectType);
		if(temp.effectType == (uint)EWarriorIntProps.WarriorIntProps_Crit || temp.effectType == (uint)EWarriorIntProps.WarriorIntProps_Shove)
		{
			// Crit and Shove are shown as percentages by integer division by 100. For example,
			// 1250 is shown as +12%, while other effects show the raw value, such as +1250.
			effect += "+" + (value/100) + "%";
		}
		else
		{
			effect += "+" + value;
		}

		return effect;
	}
    //当前选取穴点
	void OnClickOneAcupointIndex(GameObject go)
	{
		uint idx = (uint)go.GetComponent<UIButtonMessage>().data;
		WrapWarrior w = PlayerWarriorDetailPanel.Instance.NowWarrior;
		// Clicks on indexes the warrior does not have are ignored, and the old selection stays.
		if(w.warrior.acupoints.ContainsKey(idx))
		{
			nowSelectIndex = idx;
            //当前穴点位置
			OnSelectOneAcupointIndex(nowSelectIndex);
		}
	}
    //当前穴点位置
	void OnSelectOneAcupointIndex(uint index)
	{
		WrapWarrior w = PlayerWarriorDetailPanel.Instance.NowWarrior;
		// Does nothing when the index is missing, so the highlight state is left as it was.
		if(!w.warrior.acupoints.ContainsKey(index))
		{
			return;
		}
		
		Transform[] acupointTransforms = spriteLink.GetTransformArr("acupoints");
		if(!selectOneAcupointAnim.activeSelf)
		{
			selectOneAcupointAnim.SetActive(true);
		}
        //动画效果
		UIHelper.AddGO2ExistPanel(acupointTransforms[index].gameObject, selectOneAcupointAnim);

        //设置面版信息
        //当前是哪个穴点
		PBAcupoint acupoint = w.warrior.acupoints[index];
		AcupointTemplate temp = ConfigInstance.Instance().GetAcupointByID(acupoint.id);
		// The acupoint name is shown in brackets with its quality colour. The level, effect and
		// description go to their own labels.
		LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText ("name"), 
		                                       Consts.ItemQualityColorStr[(EItemQuality)(int)temp.quality] + 
		                                       "[" + temp.name + "]");

		LanguageManager.Instance.SetSpriteTextWithStringId (spriteLink.GetSpriteText ("level"), "lv", acupoint.level);
		LanguageManager.Instance.SetSpriteText (spriteLink.GetSpriteText ("effect"),
		                                        GetEffectByIdAndLevel (acupoint.id, acupoint.level));
		LanguageManager.Instance.SetSpriteText (spriteLink.GetSpriteText ("desc"), temp.desc);
	}
}
