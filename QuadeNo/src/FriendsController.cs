/*
 * Drives a paged friend list with four tabs (friends, one-way follows, fans, enemies) over a
 * dynamic grid that asks for rows through FriendPanelProvider. Switching a tab reloads ids from
 * HeroData into allFriends, or into allEnemies for enemies, and nowType decides which list later
 * calls read. Rows are built in steps: FetchObj takes a pooled row with blank text, InitObj binds
 * buttons and requests base info, and OnPlayerBaseInfoGot fills the row by grid index when the
 * reply arrives. Row buttons message this panel, which opens detail, chat or fight screens or
 * sends lock, delete and despise requests.
 */
using UnityEngine;
using System.Collections.Generic;
using data;

/// <summary>
/// Forwards every grid request to the FriendPanel it was built with; the release call ignores the
/// index and only returns the object to the pool.
/// </summary>
public class FriendPanelProvider : IUIGridDynContentProvider
{
	private FriendPanel m_FriendPanel;

	public FriendPanelProvider(FriendPanel _friendPanel)
	{
		m_FriendPanel = _friendPanel;
	}

	public override GameObject FetchGameObject(int index)
	{
		return m_FriendPanel.FetchObj(index);
	}

	public override int GetContentCount()
	{
		return m_FriendPanel.GetCount();
	}

	public override void InitGameObject(int index)
	{
		m_FriendPanel.InitObj(index);
	}

	public override void ReleaseGameObject(int index, GameObject go)
	{
		m_FriendPanel.ReleaseObj(go);
	}
}

public class FriendPanel : IPanelBase {

	public enum FriendPanelSubType
	{
		Friend,		//好友
		Respect,	//单向关注
		Fans,		//粉丝
		Enemy,		//仇敌
	};

	private static FriendPanel instance;
	SpriteLink spriteLink;
	ScrollList scrollList;
	/// <summary>
	/// Taken from UIToggle.NowToggleGroup in Awake and given to all four tabs, so at most one of
	/// them is on at a time.
	/// </summary>
	int toggleGroup;
	/// <summary>
	/// Holds ids for the Friend, Respect and Fans tabs; allEnemies is used only by the Enemy tab,
	/// and the list not in use keeps its old contents.
	/// </summary>
	List<uint> allFriends = new List<uint>();
	List<uint> allEnemies = new List<uint>();
	FriendPanelSubType nowType;
	/// <summary>
	/// Remembers the target between the confirm dialog and its callback, because
	/// OnClickDeleteModalBtn only receives the layer and the pressed button.
	/// </summary>
	uint tobeDeletedRespect;

	#region 类方法
	public FriendPanel()
	{
	}

	#endregion

	#region get, set
	public static FriendPanel Instance
	{
		get
		{
			return instance;
		}
	}
	#endregion

	#region	  MonoBehaviour methods
	void Awake()
	{
		instance = this;
		toggleGroup = UIToggle.NowToggleGroup;
		
		spriteLink = this.gameObject.GetComponent<SpriteLink>();
		
		UIButtonMessage closeButtonMsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
		closeButtonMsg.target = this.gameObject;
		closeButtonMsg.functionName = "OnClickClose";

		scrollList = spriteLink.GetScroll("list");

		UIToggle toggle = null;

		toggle = spriteLink.GetCheckBox("friend");
		toggle.group = toggleGroup;
		// The friend tab is the one switched on at start.
		toggle.startsActive = true;
		toggle.data = FriendPanelSubType.Friend;
		EventDelegate.Add(toggle.onChange, new EventDelegate.Callback(OnToggleChange));
		
		toggle = spriteLink.GetCheckBox("respect");
		toggle.group = toggleGroup;
		toggle.data = FriendPanelSubType.Respect;
		EventDelegate.Add(toggle.onChange, new EventDelegate.Callback(OnToggleChange));

		toggle = spriteLink.GetCheckBox("fans");
		toggle.group = toggleGroup;
		toggle.data = FriendPanelSubType.Fans;
		EventDelegate.Add(toggle.onChange, new EventDelegate.Callback(OnToggleChange));
		
		toggle = spriteLink.GetCheckBox("enemy");
		toggle.group = toggleGroup;
		toggle.data = FriendPanelSubType.Enemy;
		EventDelegate.Add(toggle.onChange, new EventDelegate.Callback(OnToggleChange));
	}

	protected override void OnStart()
	{
		base.OnStart();
		// Hooks the grid to this panel through the provider, then shows the label for the first
		// page.
		scrollList.gridDyn.SetContentProvider(new FriendPanelProvider(this));
		scrollList.panel.ResetPosition();
		scrollList.panel.onPageChanged = OnPageChange;
		OnPageChange(0);
	}

	protected override void OnDestroyCallBack()
	{
		base.OnDestroyCallBack();
		instance = null;
	}
	#endregion

	#region CallBacks
	void OnToggleChange(object obj)
	{
		bool val = (bool)obj;
		if (val)
		{
			// Only the tab being switched on does work; the one being switched off passes false
			// and is ignored. UIToggle.current is the toggle raising the event, and its data holds
			// the sub type set in Awake.
			FriendPanelSubType subType = (FriendPanelSubType)UIToggle.current.data;
			nowType = subType;
			if (subType == FriendPanelSubType.Friend)
			{
				allFriends = HeroData.Instance.GetFriends();
			}
			else if (nowType == FriendPanelSubType.Respect)
			{
				allFriends = HeroData.Instance.GetUnidirectionalRespects();
			}
			else if (nowType == FriendPanelSubType.Fans)
			{
				allFriends = HeroData.Instance.GetUnidirectionalFans();
			}
			else if (nowType == FriendPanelSubType.Enemy)
			{
				allEnemies = HeroData.Instance.GetEnemies();
			}

			// After the list changes, the grid re-reads the count, lays rows out again, scrolls
			// back to the top, and the page label is rewritten.
			scrollList.gridDyn.Refresh();
			scrollList.gridDyn.Reposition(true);
			scrollList.panel.ResetPosition();
			OnPageChange(0);
		}
	}

	void OnPageChange(int page)
	{
		UILabel pageText = spriteLink.GetSpriteText("page");
		// Pages are 0-based in the grid, so nowPage 0 of totalPage 3 displays as 1/3.
		pageText.text = (scrollList.gridDyn.nowPage + 1) + "/" + scrollList.gridDyn.totalPage;
	}

	//玩家升级 控制面板 来刷新
	public void ReInitAllItems()
	{
		if (scrollList != null) {
			scrollList.gridDyn.ReInitAllShowedItems();	
		}
	}
	
	public void RefreshSubTypePanel(FriendPanelSubType subType)
	{
		// Outside updates only matter for the tab on screen; a refresh for another tab is dropped,
		// and that tab reloads its list when it is selected.
		if (subType == nowType)
		{
			if (subType == FriendPanelSubType.Friend)
			{
				allFriends = HeroData.Instance.GetFriends();
			}
			else if (nowType == FriendPanelSubType.Respect)
			{
				allFriends = HeroData.Instance.GetUnidirectionalRespects();
			}
			else if (nowType == FriendPanelSubType.Fans)
			{
				allFriends = HeroData.Instance.GetUnidirectionalFans();
			}
			else if (nowType == FriendPanelSubType.Enemy)
			{
				allEnemies = HeroData.Instance.GetEnemies();
			}
			scrollList.gridDyn.Refresh();
			scrollList.gridDyn.Reposition(true);
			scrollList.panel.ResetPosition();
		}
	}

	public int GetCount()
	{
		// The grid always gets at least four rows so short lists still fill the view: 2 friends
		// give 4 rows, with rows 2 and 3 filled by the empty prefab in the fetch methods, while 7
		// friends give 7. A null list also gives 4.
		int minCount = 4;
		if (nowType == FriendPanelSubType.Enemy)
		{
			if (allEnemies == null)
			{
				return minCount;			
			}
			return allEnemies.Count > minCount ? allEnemies.Count : minCount;
		}
		else
		{
			if (allFriends == null)
			{
				return minCount;
			}
			return allFriends.Count > minCount ? allFriends.Count : minCount;
		}
	}
	
	public GameObject FetchObj(int index)
	{
		if (nowType == FriendPanelSubType.Enemy)
		{
			return FetchEnemyObj(index);
		}
		else
		{
			return FetchFriendObj(index);
		}
	}

	private GameObject FetchFriendObj(int index)
	{
		// Rows past the end of the list are the padding rows from GetCount and get the empty slot
		// prefab.
		if (index >= allFriends.Count)
		{
			return PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_001BeiBao_Kong);
		}

		uint roleId = allFriends[index];
		// Pooled rows may carry text from an earlier use, so labels and icon are blanked here and
		// filled later by OnPlayerBaseInfoGot.
		GameObject entry = PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_041HaoYou_Res);
		SpriteLink s = entry.GetComponent<SpriteLink>();
		UIButton button;
		UIButtonMessage btnMsg;

		button = s.GetButton("detect");
		btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(button.gameObject);
		btnMsg.functionName = "OnClickDetectBtn";
		btnMsg.target = this.gameObject;
		// The role id rides on the button message so the click handlers can read it back from the
		// clicked object.
		btnMsg.data = roleId;
				
		button = s.GetButton("btn");
		btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(button.gameObject);
		btnMsg.functionName = "OnClickChatBtn";
		btnMsg.target = this.gameObject;
		btnMsg.data = roleId;

		UILabel label;
		label = s.GetSpriteText("name");
		label.text = string.Empty;

		label = s.GetSpriteText("level");
		label.text = string.Empty;

		label = s.GetSpriteText("guild");
		label.text = string.Empty;

		label = s.GetSpriteText("worth");
		label.text = string.Empty;

		UISprite headIcon = s.GetPackedSprite("icon");
		headIcon.spriteName = string.Empty;

		return entry;
	}

	void OnClickDetectBtn(GameObject go)
	{
		UIButtonMessage msg = go.GetComponent<UIButtonMessage>();
		uint id = (uint)msg.data;
		PBHero hero = new PBHero();
		hero.id = id;
		// The same PBHero is passed as request and as callback state, so DetateHero can hand it to
		// the info dialog.
		hero.type = 1;
		LocalCacheInfoController.Instance.GetAllPlayerInfo(hero, DetateHero, hero);
	}

	void DetateHero(PlayerAllInfo info, object data)
	{
		// Nothing opens when no info is returned.
		if (info == null)
		{
			return;
		}
		
		GameObject btnInfoPanel = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_053ChaKanTaRenXinXi)) as GameObject;
		GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE_2, btnInfoPanel);
		CheckPlayerInfoController c = btnInfoPanel.GetComponent<CheckPlayerInfoController>();
		c.SetInfo(info, (PBHero)data);
	}

	void OnClickDeleteRespectBtn(GameObject go)
	{
		tobeDeletedRespect = (uint)go.GetComponent<UIButtonMessage>().data;
		PlayerBaseInfo info = LocalCacheInfoController.Instance.GetPlayerBaseInfo(tobeDeletedRespect);
		if (info == null)
		{
			Debug.LogError("Player base info not found!");
			return;
		}
		// Stops with an error log when the player is not in the local cache, because the confirm
		// text needs the nickname.
		GameSceneController.Instance.ShowModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, true, 
			LanguageManager.Instance.GetTextByIdWithArgs("friend.confirmDeleteRespect", new object[]{Utility.GetStringFromUnicode(info.baseInfo.nick)}),
			LanguageManager.Instance.GetTextById("static.cancel"),
			LanguageManager.Instance.GetTextById("static.sure"),
			OnClickDeleteModalBtn, string.Empty);
	}

	void OnClickDeleteModalBtn(GameSceneController.ANCHOR_LAYER anchorlayer, ENModalButtonIndex idx)
	{
		// Only the RIGHT button sends the despise request; either button closes the dialog.
		if (idx == ENModalButtonIndex.RIGHT)
		{
			SendCGDespiseReq(tobeDeletedRespect);
		}
		GameSceneController.Instance.CloseModalDialog(anchorlayer);
	}
	
	void OnClickChatBtn(GameObject go)
	{
		uint id = (uint)go.GetComponent<UIButtonMessage>().data;

		// The chat window is only created once the player's base info arrives, since
		// SingleChatPanel is given that info.
		LocalCacheInfoController.Instance.GetPlayerBaseInfo(id, OnPlayerBaseInfoGotForPrivateChat);
	}

	void OnPlayerBaseInfoGotForPrivateChat(PlayerBaseInfo info, object obj)
	{
		GameObject go = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_021XiaoXi_SiLiao)) as GameObject;
        GameSceneController.Instance.ShowGO(GameSceneController.AnchorPos.UPPER_LEFT, GameSceneController.ANCHOR_LAYER.GS_UI_MODULE_4, go);
		SingleChatPanel p = go.GetComponent<SingleChatPanel>();
		p.SetPlayerInfo(info);
	}

	private GameObject FetchEnemyObj(int index)
	{
		if (index >= allEnemies.Count)
		{
			return PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_001BeiBao_Kong);
		}

		// Enemy rows look up the full record by id; a missing record logs an error and returns
		// null to the grid.
		PBEnemyInfo einfo = HeroData.Instance.GetEnemy(allEnemies[index]);
		if (einfo == null)
		{
			Debug.LogError("Enemy not found!");
			return null;
		}

		GameObject entry = PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_041HaoYou_EnemyRes);
		SpriteLink s = entry.GetComponent<SpriteLink>();
		UIButton button;
		UIButtonMessage btnMsg;

		button = s.GetButton("detect");
		btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(button.gameObject);
		btnMsg.functionName = "OnClickDetectBtn";
		btnMsg.target = this.gameObject;
		btnMsg.data = einfo.enemy;

		button = s.GetButton("btn");
		btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(button.gameObject);
		btnMsg.functionName = "OnClickRevengeBtn";
		btnMsg.target = this.gameObject;
		btnMsg.data = einfo.enemy;

		UILabel label;
		label = s.GetSpriteText("name");
		label.text = string.Empty;
		
		label = s.GetSpriteText("level");
		label.text = string.Empty;
		
		label = s.GetSpriteText("guild");
		label.text = string.Empty;
		
		label = s.GetSpriteText("worth");
		label.text = string.Empty;
		
		UISprite headIcon = s.GetPackedSprite("icon");
		headIcon.spriteName = string.Empty;

		// Unlike friend rows, enemy rows already request base info at fetch time, passing the
		// index so the reply finds the row.
		LocalCacheInfoController.Instance.GetPlayerBaseInfo(einfo.enemy, OnPlayerBaseInfoGot, index);

		return entry;
	}

	void OnClickDeleteEnemyBtn(GameObject go)
	{
		uint id = (uint)go.GetComponent<UIButtonMessage>().data;
		SendCGDelEnemyReq(id);
	}
	
	void OnClickLockEnemyBtn(GameObject go)
	{
        uint id = (uint)go.GetComponent<UIButtonMessage>().data;
		SendCGLockEnemyReq(id);
	}

	void OnClickRevengeBtn(GameObject go)
	{
		uint id = (uint)go.GetComponent<UIButtonMessage>().data;
		// The id is the enemy's role id stored on the row's button.
		FightController.Instance.StartFight (FightType.Revenge, id);		
	}

	public void InitObj(int index)
	{
		// Padding rows past the list end need no binding.
		if (nowType == FriendPanelSubType.Enemy)
		{
			if (index >= allEnemies.Count)
			{
				return;
			}
			InitEnemyObj(index);
		}
		else
		{
			if (index >= allFriends.Count)
			{
				return;
			}
			InitFriendObj(index);
		}
	}

	public void InitFriendObj(int index)
	{
		uint roleId = allFriends[index];
		// Reads the row back from the grid by index, so this relies on the grid already holding
		// the object FetchObj returned.
		GameObject entry = scrollList.gridDyn.GetGOByIndex(index);
		SpriteLink s = entry.GetComponent<SpriteLink>();
		UIButton button = s.GetButton("detect");
		UIButtonMessage btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(button.gameObject);
		btnMsg.functionName = "OnClickDetectBtn";
		btnMsg.target = this.gameObject;
		btnMsg.data = roleId;
		
		LocalCacheInfoController.Instance.GetPlayerBaseInfo(roleId, OnPlayerBaseInfoGot, index);
	}

	public void InitEnemyObj(int index)
	{
		if (index >= allEnemies.Count)
		{
			return;
		}
		PBEnemyInfo einfo = HeroData.Instance.GetEnemy(allEnemies[index]);
		if (einfo == null)
		{
			Debug.LogError("Enemy not found!");
			return;
		}
		GameObject entry = scrollList.gridDyn.GetGOByIndex(index);
		SpriteLink s = entry.GetComponent<SpriteLink>();
		
		UIButton button = s.GetButton("detect");
		UIButtonMessage btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(button.gameObject);
		btnMsg.functionName = "OnClickDetectBtn";
		btnMsg.target = this.gameObject;
		btnMsg.data = einfo.enemy;

		// A locked enemy row shows only the delete button and an unlocked one only the lock
		// button, so lock and delete requests each come from one state.
		if (einfo.locked)
		{
			button = s.GetButton("delete");
			button.gameObject.SetActive(true);
			btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(button.gameObject);
			btnMsg.functionName = "OnClickDeleteEnemyBtn";
			btnMsg.target = this.gameObject;
			btnMsg.data = einfo.enemy;

			button = s.GetButton("lock");
			button.gameObject.SetActive(false);
		}
		else
		{
			button = s.GetButton("lock");
			button.gameObject.SetActive(true);
			btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(button.gameObject);
			btnMsg.functionName = "OnClickLockEnemyBtn";
			btnMsg.target = this.gameObject;
			btnMsg.data = einfo.enemy;

			button = s.GetButton("delete");
			button.gameObject.SetActive(false);
		}

		LocalCacheInfoController.Instance.GetPlayerBaseInfo(einfo.enemy, OnPlayerBaseInfoGot, index);
	}

	public void OnPlayerBaseInfoGot(PlayerBaseInfo info, object obj)
	{
		if (info == null)
		{
			return;
		}
		// The state is the row index passed with the request. The reply may arrive after
		// scrolling, so the row is looked up again by index and skipped when the grid has none
		// there.
		int index = (int)obj;
		GameObject entry = scrollList.gridDyn.GetGOByIndex(index);
		if (entry != null)
		{
			SpriteLink s = entry.GetComponent<SpriteLink>();
			UILabel label;
			label = s.GetSpriteText("name");
			LanguageManager.Instance.SetSpriteText(label, Utility.GetStringFromUnicode(info.baseInfo.nick));
			
			label = s.GetSpriteText("level");
			LanguageManager.Instance.SetSpriteTextWithStringId(label, "lvAppend", new object[] {info.baseInfo.level});
			
			label = s.GetSpriteText("guild");
			label.text = string.Empty;
			
			label = s.GetSpriteText("worth");
			LanguageManager.Instance.SetSpriteText(label, info.baseInfo.price.ToString());
			
			UISprite headIcon = s.GetPackedSprite("icon");
			
			// The role picture chosen by job, gender and level is set first as the default head;
			// when the player has a custom icon name, the loaded texture later replaces it in
			// OnImageLoaded. If no role config exists, the custom icon is not requested either.
			RoleBase rb = ConfigInstance.Instance().GetRole (ConfigInstance.Instance ().GetRoleImageId(info.baseInfo.job, info.baseInfo.gender, info.baseInfo.level)) as RoleBase;
			if (rb == null) {
				return;
			}
			
			IconDynAtlasManager.Instance.SetSprite(headIcon, rb.iconAtlasPath, rb.iconSpriteName);
			string iconName = info.baseInfo.icon;
			if (!string.IsNullOrEmpty(iconName))
			{
				ImageManager.Instance.GetTexture(iconName, OnImageLoaded, headIcon);
			}
		}
	}

	void OnImageLoaded(UIAtlasDyn atlas, string spriteName, object obj)
	{
		// The state is the head sprite passed to GetTexture; it receives the loaded atlas and
		// sprite name.
		if(obj == null)
		{
			return;
		}
		UISprite headIcon = (UISprite)obj;
		headIcon.atlas = atlas;
		headIcon.spriteName = spriteName;
	}

	public void ReleaseObj(GameObject go)
	{
		PoolManager.Instance().ReleaseObj(go);
	}

	#endregion

	#region 游戏服务器交互

	/// <summary>
	/// Each request carries only the target role id and is sent under its message name; the rows
	/// are not changed here.
	/// </summary>
	void SendCGDespiseReq(uint roleId)
	{
		protocol.CGDespiseReq req = new protocol.CGDespiseReq();
		req.role_id = roleId;
		GSNetManager.Instance.SendData("protocol.CGDespiseReq", req);
	}
	
	void SendCGLockEnemyReq(uint roleId)
	{
		protocol.CGLockEnemyReq req = new protocol.CGLockEnemyReq();
		req.role_id = roleId;
		GSNetManager.Instance.SendData("protocol.CGLockEnemyReq", req);
	}
	
	void SendCGDelEnemyReq(uint roleId)
	{
		protocol.CGDelEnemyReq req = new protocol.CGDelEnemyReq();
		req.role_id = roleId;
		GSNetManager.Instance.SendData("protocol.CGDelEnemyReq", req);
	}
	#endregion

	void OnClickClose(GameObject obj)
	{
        // Closes the panel by removing the object at the upper-left anchor on module layer 2.
        GameSceneController.Instance.DestroyGO(GameSceneController.AnchorPos.UPPER_LEFT, GameSceneController.ANCHOR_LAYER.GS_UI_MODULE_2);
	}

}
