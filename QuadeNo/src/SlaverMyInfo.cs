/*
 * Shows the player's own slave record (times as holder and as slave, today's income, nick, level,
 * VIP and icon) and, while a holder period runs, the holder's card above it, plus a pooled
 * scrolling list of messages. OnUpdate polls HeroData.Instance.mSlaveData every 0.2 s against
 * server time to switch between free and held layouts and to run the cooldown that enables the
 * "gainst" button. Pressing that button runs a chain of callbacks: a three-choice picker, a
 * CGGainstReq, OnRecvGainstResult, a result animation whose tween callbacks end in a clickable
 * close that refreshes messages and may show a gold reward dialog.
 */
using System.Collections.Generic;
using UnityEngine;
using data;
using protocol;

public class SlaverMyInfo : IPanelBase
{
	/// <summary>
	/// ESI_None is only the default of lastSelectedIdx before any pick; the other three values
	/// travel in button data and are mapped to sprite names by GetSpriteNameBySelectIdx.
	/// </summary>
	private enum ESelectIdx
	{
		ESI_None,
		ESI_STone,
		ESI_Scissor,
		ESI_Cloth,
	}

	/// <summary>
	/// Assigned in Awake, so Instance stays null until a panel has woken and then refers to the
	/// most recently woken one.
	/// </summary>
	private static SlaverMyInfo instance;

	private SpriteLink 				spriteLink;
	private ScrollList 				scroll;
	/// <summary>
	/// Rebound by GetMsgData to HeroData's sorted id list, so it is the same list object rather
	/// than a copy.
	/// </summary>
	private List<uint> 				msgIds = new List<uint>();
	/// <summary>
	/// Daily cap read from config; once today_gainst_num reaches it, OnUpdate keeps canGainst false
	/// whatever the cooldown says.
	/// </summary>
	private uint 					maxRefreshTimes;
	private uint 					refreshListCD;
	/// <summary>
	/// True when no holder period is running; starts false and is corrected by the first OnUpdate
	/// pass that reads slaveholder_over_time.
	/// </summary>
	private bool 					free;
	/// <summary>
	/// Seconds accumulated since the last full OnUpdate pass; reset to 0 once it reaches 0.2.
	/// </summary>
	private float 					refreshCD;
	private bool 					canGainst;

	/// <summary>
	/// Result and gold from OnRecvGainstResult, kept until OnClickDelateResultGO decides whether to
	/// show the reward dialog.
	/// </summary>
	private uint					lastResult;
	private uint					lastAwardCoin;

	private GameObject				nowSlectGO;
	private ESelectIdx				lastSelectedIdx;
	/// <summary>
	/// Set when the pick is sent and cleared when the result object is clicked away, so RefreshInfo
	/// does not redraw the panel mid-animation.
	/// </summary>
	private bool					animPlaying;

	private GameObject				nowSelectResultGO;

	#region define
	public static SlaverMyInfo Instance
	{
		get
		{
			return instance;
		}
	}
	#endregion

	#region recycle unity function
	private void Awake()
	{
		instance = this;

		spriteLink = gameObject.GetComponent<SpriteLink>();
		
		scroll = spriteLink.GetScroll("msg");
	}
	
	/// <summary>
	/// The gainst button is wired before the null check, so it exists even without slave data.
	/// Example: holder id 7 and slaveholder_over_time 1000 with now 900 shows the owner card; id 0
	/// or now 1001 hides it and moves "mine" to the origin.
	/// </summary>
	protected override void OnStart()
	{
		base.OnStart();

		UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("gainst").gameObject);
		msg.target = gameObject;
		msg.functionName = "OnClickGainst";

		maxRefreshTimes = ConfigInstance.Instance().SCGetConstantValueById(31010);
		refreshListCD = ConfigInstance.Instance().SCGetConstantValueById(31005);

		scroll.gridDyn.SetContentProvider(new SlaverMyInfoMsgContentProvider(this));

		PBSlaveDataDB data = HeroData.Instance.mSlaveData;
		if (null == data)
		{
			return;
		}

		uint nowTime = LocalServerTimeManager.Instance.GetNowTime();

		if (0 == data.slaveholder_roleid
			|| nowTime > data.slaveholder_over_time)
		{
			spriteLink.GetTransform("ownner").gameObject.SetActive(false);

			spriteLink.GetTransform("mine").localPosition = Vector3.zero;
		}
		else
		{
			InitOwnnerInfo();
		}
		InitMyInfo();
	}

	/// <summary>
	/// Each refresh asks the server for messages through SendGCSlaveMsgReq.
	/// </summary>
	public override void RefreshSpec()
	{
		base.RefreshSpec();

		SendGCSlaveMsgReq();
	}

	private void RefreshGanistBtn()
	{
		spriteLink.GetButton("gainst").gameObject.SetActive(!free);
	}

	/// <summary>
	/// The owner card fills in asynchronously through OnGetOwnnerBaseInfo once base info for the
	/// holder id is available.
	/// </summary>
	private void InitOwnnerInfo()
	{
		PBSlaveDataDB data = HeroData.Instance.mSlaveData;
		if (null == data)
		{
			return;
		}

		if (0 != data.slaveholder_roleid)
		{
			LocalCacheInfoController.Instance.GetPlayerBaseInfo(data.slaveholder_roleid, OnGetOwnnerBaseInfo);
		}
	}

	/// <summary>
	/// If no role config matches the hero's job, gender and level, the method returns before the
	/// icon and before slaverSign, leaving slaverSign as it was.
	/// </summary>
	private void InitMyInfo()
	{
		PBSlaveDataDB data = HeroData.Instance.mSlaveData;
		if (null == data)
		{
			return;
		}

		LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("beOwnnerTimes"), "slaver.myInfo.becomeownnertimes",
			data.become_slaveholder_num);

		LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("beSlaverTimes"), "slaver.myInfo.becomeslavertimes",
			data.become_slaver_num);

		PlayerBaseInfo info = LocalCacheInfoController.Instance.GetHeroBaseInfo();
		LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("nick"), info.baseInfo.nick);
		LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("lv"), "lvAppend", info.baseInfo.level);
		LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("todayIncome"), data.today_get_slaver_money.ToString());

		// Concatenating with string.Empty turns the numeric VIP level into text.
		spriteLink.GetSpriteText("vipLv").text = string.Empty + info.baseInfo.vip_level;

		UISprite icon = spriteLink.GetPackedSprite("icon");
		RoleBase roleCfg = ConfigInstance.Instance().GetRole(ConfigInstance.Instance().GetRoleImageId(info.baseInfo.job, info.baseInfo.gender, info.baseInfo.level));
		if (null == roleCfg)
		{
			return;
		}
		// The config atlas icon is shown first and is replaced by the downloaded portrait only if
		// the URL is non-empty and OnImageLoaded fires.
		IconDynAtlasManager.Instance.SetSprite(icon, roleCfg.iconAtlasPath, roleCfg.iconSpriteName);
		string url = info.baseInfo.icon;
		if (!string.IsNullOrEmpty(url))
		{
			ImageManager.Instance.GetTexture(url, OnImageLoaded, icon);
		}

		spriteLink.GetPackedSprite("slaverSign").gameObject.SetActive(data.slaveholder_roleid != 0);
	}

	protected override void OnUpdate()
	{
		base.OnUpdate();

		// Throttles the pass: at 60 fps, deltaTime is about 0.0167, so roughly every 12th frame
		// does the work below.
		refreshCD += RealTime.deltaTime;
		if (refreshCD < 0.2f)
		{
			return ;
		}
		refreshCD = 0;

		PBSlaveDataDB data = HeroData.Instance.mSlaveData;
		if (null == data)
		{
			return;
		}

		uint now = LocalServerTimeManager.Instance.GetNowTime();
		Transform ownner = spriteLink.GetTransform("ownner");
		Transform mine = spriteLink.GetTransform("mine");
		// Held state: keep the cooldown and the free-time countdown current, and detect the end of
		// the holder period.
		if (!free)
		{
			if (canGainst)
			{
				// Example: max 3 and today_gainst_num 3 disables the button even if the cooldown
				// is over; next_gainst_time 120 with now 100 disables it as well.
				if (data.next_gainst_time > now
					|| maxRefreshTimes <= data.today_gainst_num)
				{
					canGainst = false;
					RefreshChangeBtn(data.today_gainst_num);
				}
			}
			else
			{
				UILabel label = spriteLink.GetSpriteText("cd");
				if (data.next_gainst_time <= now
					&& maxRefreshTimes > data.today_gainst_num)
				{
					canGainst = true;

					label.text = string.Empty;

					RefreshChangeBtn(data.today_gainst_num);
				}
				else if (data.next_gainst_time > now)
				{
					// The subtraction is done only when next_gainst_time > now, so the uint
					// difference cannot wrap before the cast to int.
					label.text = string.Empty + Utility.IntToTime((int)(data.next_gainst_time - now));
				}
				else
				{
					label.text = string.Empty;
				}
			}

			// The holder period has ended: flip to free, hide the gainst button and, only while a
			// SlaverPanel exists, request fresh slave data.
			if (now >= data.slaveholder_over_time)
			{
				free = true;
				RefreshGanistBtn();

				RefreshChangeBtn(data.today_gainst_num);

				if (null != SlaverPanel.Instance)
				{
					GSNetManager.Instance.SendCGSlaveDataReq();
				}
			}
			else
			{
				// A holder period has started while the owner card was hidden: show it, load the
				// holder and shift "mine" down by 70 to make room.
				if (!ownner.gameObject.activeSelf)
				{
					ownner.gameObject.SetActive(true);
					InitOwnnerInfo();
					mine.localPosition = new Vector3(0, -70, 0);
				}

				LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("freeTime"), "slaver.mine.befree",
					Utility.IntToTime((int)(data.slaveholder_over_time - now)));
			}
		}
		else
		{
			spriteLink.GetSpriteText("freeTime").text = string.Empty;

			if (ownner.gameObject.activeSelf)
			{
				ownner.gameObject.SetActive(false);
				mine.localPosition = Vector3.zero;
			}

			// Free state ends as soon as server time falls before slaveholder_over_time again, for
			// example after new data arrives with a later end time.
			if (now < data.slaveholder_over_time)
			{
				free = false;
				RefreshGanistBtn();
				RefreshChangeBtn(data.today_gainst_num);
			}
		}
	}

	/// <summary>
	/// Enabled state comes from canGainst alone; nowTimes is not read.
	/// </summary>
	private void RefreshChangeBtn(uint nowTimes)
    {
        spriteLink.GetButton("gainst").isEnabled = canGainst;
	}

	#endregion

	#region scroll list
	private void GetMsgData()
	{
		msgIds = HeroData.Instance.mSortedSlaverMsgIds;
	}

	public int GetContentCount()
	{
		return msgIds.Count;
	}

	/// <summary>
	/// Rows come from the shared pool and must go back through ReleaseObj; indexes at or past
	/// msgIds.Count yield null.
	/// </summary>
	public GameObject FetchObj(int idx)
	{
		if (idx >= msgIds.Count)
		{
			return null;
		}

		GameObject go = PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_071NuLi_MyInfo_MsgRes);
		return go;
	}

	/// <summary>
	/// Rows whose id has no text in mSlaverMsg, or whose grid object is missing, are left as
	/// fetched.
	/// </summary>
	public void InitObj(int idx)
	{
		if (idx >= msgIds.Count)
		{
			return;
		}

		uint id = msgIds[idx];

		if (!HeroData.Instance.mSlaverMsg.ContainsKey(id))
		{
			return;
		}
		string text = HeroData.Instance.mSlaverMsg[id];
			
		GameObject go = scroll.gridDyn.GetGOByIndex(idx);

		if (null == go)
		{
			return;
		}

		UILabel label = go.GetComponent<UILabel>();
		LanguageManager.Instance.SetSpriteText(label, text);

		// The collider lets the label row take input in the scroll list.
		NGUITools.AddWidgetCollider(go);
	}

	public void ReleaseObj(GameObject go)
	{
		if (null == go)
		{
			return;
		}

		PoolManager.Instance().ReleaseObj(go);
	}

	/// <summary>
	/// Skipped while the panel is inactive, so an inactive panel keeps its old list until the next
	/// call while active.
	/// </summary>
	public void RefreshMsgList()
	{
		if (!gameObject.activeSelf)
		{
			return;
		}

		GetMsgData();
		scroll.gridDyn.ResetContentProvider();
	}
	#endregion

	#region function
	/// <summary>
	/// Sends the first id of mSortedSlaverMsgIds, or 0 when that list is empty.
	/// </summary>
	private void SendGCSlaveMsgReq()
	{
		CGSlaveMsgReq req = new CGSlaveMsgReq();

		if (0 == HeroData.Instance.mSortedSlaverMsgIds.Count)
		{
			req.id = 0;
		}
		else
		{
			req.id = HeroData.Instance.mSortedSlaverMsgIds[0];
		}

		GSNetManager.Instance.SendData("protocol.CGSlaveMsgReq", req);
	}

	/// <summary>
	/// Binds the role button each time owner info arrives, storing role_id in its data for
	/// OnClickOneRole.
	/// </summary>
	private void OnGetOwnnerBaseInfo(PlayerBaseInfo info, object obj)
	{
		LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("ownnerNick"), info.baseInfo.nick);
		LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("ownnerLevel"), "lvAppend", info.baseInfo.level);

		UISprite icon = spriteLink.GetPackedSprite("ownnerIcon");

		spriteLink.GetSpriteText("ownnerVipLv").text = string.Empty + info.baseInfo.vip_level;

		RoleBase roleCfg = ConfigInstance.Instance().GetRole(ConfigInstance.Instance().GetRoleImageId(info.baseInfo.job, info.baseInfo.gender, info.baseInfo.level));
		if (null == roleCfg)
		{
			return;
		}
		IconDynAtlasManager.Instance.SetSprite(icon, roleCfg.iconAtlasPath, roleCfg.iconSpriteName);
		string url = info.baseInfo.icon;
		if (!string.IsNullOrEmpty(url))
		{
			ImageManager.Instance.GetTexture(url, OnImageLoaded, icon);
		}

		UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("role").gameObject);
		msg.target = gameObject;
		msg.functionName = "OnClickOneRole";
		msg.data = info.baseInfo.role_id;
	}

	/// <summary>
	/// The button data holds the holder's role_id set in OnGetOwnnerBaseInfo.
	/// </summary>
	private void OnClickOneRole(GameObject go)
	{
		uint id = (uint)go.GetComponent<UIButtonMessage>().data;
		LocalCacheInfoController.Instance.GetAllPlayerInfo(id, CheckRoleInfo);
	}

	/// <summary>
	/// Opens the other-player view on the lower UI anchor and passes it a role-type PBHero whose id
	/// is read from the returned properties.
	/// </summary>
	private void CheckRoleInfo(PlayerAllInfo info, object obj)
	{
		if (null == info)
		{
			return;
		}

		GameObject inst = Instantiate(ResourceLoader.GetPrefab(
			Consts.GamePrefabPath + Consts.GM_053ChaKanTaRenXinXi)) as GameObject;

		GameSceneController.Instance.ShowGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP,
			(int)GameSceneController.ANCHOR_LAYER.GS_UI_LOWER, inst);

		PBHero hero = new PBHero();
		hero.type = (uint)EHeroType.HT_Role;
		hero.id = info.allInfo.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_RoleId);
		
		CheckPlayerInfoController checker = inst.GetComponent<CheckPlayerInfoController>();
		checker.SetInfo(info, hero);
	}

	/// <summary>
	/// Does nothing while inactive or while a round's animation is open.
	/// </summary>
	public void RefreshInfo()
	{
		if (!gameObject.activeSelf
			|| animPlaying)
		{
			return;
		}

		RefreshGanistBtn();

		InitMyInfo();
		InitOwnnerInfo();
	}

	/// <summary>
	/// obj is the UISprite passed as user data to GetTexture; the loaded atlas and sprite replace
	/// its current image.
	/// </summary>
	private void OnImageLoaded(UIAtlasDyn atlas, string spriteName, object obj)
	{
		if (null == obj)
		{
			return;
		}
		UISprite icon = (UISprite)obj;
		icon.atlas = atlas;
		icon.spriteName = spriteName;
	}
	#endregion

	#region gainst
	private void OnClickGainst()
	{
		ShowSelectAnim();
	}

	/// <summary>
	/// With several gold entries the last one's value is kept; the result animation waits for the
	/// holder's base info.
	/// </summary>
	public void OnRecvGainstResult(uint result, PBLootReward reward)
	{
		lastResult = result;

		if (null != reward)
		{
			for (int i = 0; i < reward.param_awards.Count; ++i)
			{
				if (reward.param_awards[i].param_award_type == (uint)EGainAwardType.EGT_GOLD)
				{
					lastAwardCoin = reward.param_awards[i].value;
				}
			}
		}

		PBSlaveDataDB data = HeroData.Instance.mSlaveData;
		if (null == data)
		{
			return;
		}
		LocalCacheInfoController.Instance.GetPlayerBaseInfo(data.slaveholder_roleid, ShowSelectResultAnim);
	}

	/// <summary>
	/// An existing picker is reused; its three choice buttons and close button are rebound on each
	/// call, carrying their ESelectIdx in data.
	/// </summary>
	private void ShowSelectAnim()
	{
		if (null == nowSlectGO)
		{
			nowSlectGO = GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP,
				GameSceneController.ANCHOR_LAYER.GS_UI_ANIM, Consts.GamePrefabPath + Consts.GM_071NuLi_CaiQuan);
			if (null == nowSlectGO)
			{
				return;
			}
		}

		SpriteLink link = nowSlectGO.GetComponent<SpriteLink>();

		UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(link.GetButton("item1").gameObject);
		msg.target = gameObject;
		msg.functionName = "OnClickOneIdx";
		msg.data = ESelectIdx.ESI_STone;

		msg = UIButtonMessage.AttachUIButtonMessageForGO(link.GetButton("item2").gameObject);
		msg.target = gameObject;
		msg.functionName = "OnClickOneIdx";
		msg.data = ESelectIdx.ESI_Scissor;

		msg = UIButtonMessage.AttachUIButtonMessageForGO(link.GetButton("item3").gameObject);
		msg.target = gameObject;
		msg.functionName = "OnClickOneIdx";
		msg.data = ESelectIdx.ESI_Cloth;

		msg = UIButtonMessage.AttachUIButtonMessageForGO(link.GetButton("close").gameObject);
		msg.target = gameObject;
		msg.functionName = "OnClickCloseSelectAnim";
	}

	private void OnClickCloseSelectAnim()
	{
		if (null != nowSlectGO)
		{
			Destroy(nowSlectGO);
		}
	}

	/// <summary>
	/// The request carries no choice set here; the pick stays in lastSelectedIdx and only drives
	/// the sprites shown after the reply.
	/// </summary>
	private void OnClickOneIdx(GameObject go)
	{
		lastSelectedIdx = (ESelectIdx)go.GetComponent<UIButtonMessage>().data;

		if (null != nowSlectGO)
		{
			GameSceneController.Instance.DestroyGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP,
				(int)GameSceneController.ANCHOR_LAYER.GS_UI_ANIM);
		}

		CGGainstReq req = new CGGainstReq();
		animPlaying = true;
		GSNetManager.Instance.SendData("protocol.CGGainstReq", req);
	}

	/// <summary>
	/// Every sprite's TweenPosition starts, but only the first reports completion, carrying the
	/// result in its data.
	/// </summary>
	private void ShowSelectResultAnim(PlayerBaseInfo info, object obj)
	{
		if (null == info)
		{
			return;
		}
		uint result = lastResult;

		if (null == nowSelectResultGO)
		{
			nowSelectResultGO = GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP,
				GameSceneController.ANCHOR_LAYER.GS_UI_ANIM, Consts.GamePrefabPath + Consts.GM_071NuLi_CaiQuan02);
			if (null == nowSelectResultGO)
			{
				return;
			}
		}
		SpriteLink link = nowSelectResultGO.GetComponent<SpriteLink>();

		PlayerBaseInfo myInfo = LocalCacheInfoController.Instance.GetHeroBaseInfo();
		LanguageManager.Instance.SetSpriteText(link.GetSpriteText("myName"), myInfo.baseInfo.nick);
		LanguageManager.Instance.SetSpriteText(link.GetSpriteText("otherName"), info.baseInfo.nick);

		for (int i = 0; i < link.sprites.Length; ++i)
		{
			TweenPosition tw = link.sprites[i].sprite.GetComponent<TweenPosition>();
			tw.enabled = true;
			if (i == 0)
			{
				tw.eventReceiver = gameObject;
				tw.callWhenFinished = "OnSelectResultAnimEnd";
				tw.data = result;
			}
		}
	}

	/// <summary>
	/// Result 0 sets the other side to Scissor for Cloth, STone for Scissor and Cloth for STone;
	/// result 1 sets STone, Cloth and Scissor; other results leave otherSprite as the prefab set
	/// it.
	/// </summary>
	private void OnSelectResultAnimEnd(UITweener tween)
	{
		if (null == nowSelectResultGO)
		{
			return;
		}

		uint result = (uint)tween.data;

		SpriteLink link = nowSelectResultGO.GetComponent<SpriteLink>();
		UISprite mySprite = link.GetPackedSprite("mySelect");
		mySprite.spriteName = GetSpriteNameBySelectIdx(lastSelectedIdx);
		UISprite otherSprite = link.GetPackedSprite("otherSelect");


		switch (result)
		{
			case 0:
				switch (lastSelectedIdx)
				{
					case SlaverMyInfo.ESelectIdx.ESI_Cloth:
						otherSprite.spriteName = GetSpriteNameBySelectIdx(SlaverMyInfo.ESelectIdx.ESI_Scissor);
						break;
					case SlaverMyInfo.ESelectIdx.ESI_Scissor:
						otherSprite.spriteName = GetSpriteNameBySelectIdx(SlaverMyInfo.ESelectIdx.ESI_STone);
						break;
					case SlaverMyInfo.ESelectIdx.ESI_STone:
						otherSprite.spriteName = GetSpriteNameBySelectIdx(SlaverMyInfo.ESelectIdx.ESI_Cloth);
						break;
				}
				break;
			case 1:
				switch (lastSelectedIdx)
				{
					case SlaverMyInfo.ESelectIdx.ESI_Cloth:
						otherSprite.spriteName = GetSpriteNameBySelectIdx(SlaverMyInfo.ESelectIdx.ESI_STone);
						break;
					case SlaverMyInfo.ESelectIdx.ESI_Scissor:
						otherSprite.spriteName = GetSpriteNameBySelectIdx(SlaverMyInfo.ESelectIdx.ESI_Cloth);
						break;
					case SlaverMyInfo.ESelectIdx.ESI_STone:
						otherSprite.spriteName = GetSpriteNameBySelectIdx(SlaverMyInfo.ESelectIdx.ESI_Scissor);
						break;
				}
				break;
			default:
				break;
		}
		
		Transform ani = link.GetTransform("ani");

		GameObject aniInst = UIHelper.AddChild(ani.gameObject,
			ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_071NuLi_CaiQuan02_Ani));

		// When this child's scale tween finishes, AddSuccessAni makes the result closable; the
		// picture depends only on whether the result is 0.
		Transform one = aniInst.transform.FindChild("01");
		TweenScale sc = one.GetComponent<TweenScale>();
		sc.eventReceiver = gameObject;
		sc.callWhenFinished = "AddSuccessAni";

		UISprite pic = one.FindChild("01").GetComponent<UISprite>();
		if (0 == result)
		{
			pic.spriteName = "NuLi_Bai";
		}
		else
		{
			pic.spriteName = "NuLi_Sheng";
		}
	}

	/// <summary>
	/// The result object becomes clickable only after the scale tween ends, so it cannot be
	/// dismissed mid-animation.
	/// </summary>
	private void AddSuccessAni(UITweener tween)
	{
		if (null == nowSelectResultGO)
		{
			return;
		}

		UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(nowSelectResultGO);
		msg.target = gameObject;
		msg.functionName = "OnClickDelateResultGO";
	}

	/// <summary>
	/// Unblocks RefreshInfo, removes the result, re-requests messages, and shows the reward dialog
	/// only when the result and the gold amount are both nonzero.
	/// </summary>
	private void OnClickDelateResultGO()
	{
		animPlaying = false;
		if (null != nowSelectResultGO)
		{
			Destroy(nowSelectResultGO);
		}
		RefreshSpec();

		if (lastResult > 0 
			&& lastAwardCoin > 0)
		{
			GameSceneController.Instance.ShowModalDialog(
				GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, false,
				LanguageManager.Instance.GetTextByIdWithArgs("slaver.myinfo.gainstreward", lastAwardCoin), string.Empty,
				LanguageManager.Instance.GetTextById("static.ok"), OnClickRewardModal);
		}
	}

	private void OnClickRewardModal(GameSceneController.ANCHOR_LAYER anchorLayer, ENModalButtonIndex idx)
	{
		GameSceneController.Instance.CloseModalDialog(anchorLayer);
	}

	/// <summary>
	/// ESI_None and any unmatched value give an empty sprite name.
	/// </summary>
	private string GetSpriteNameBySelectIdx(ESelectIdx idx)
	{
		string name = string.Empty;

		switch (idx)
		{
			case ESelectIdx.ESI_Cloth:
				name = "NuLi_B";
				break;
			case ESelectIdx.ESI_Scissor:
				name = "NuLi_JD";
				break;
			case ESelectIdx.ESI_STone:
				name = "NuLi_ST";
				break;
			default:
				break;
		}

		return name;
	}
	#endregion
}
