/*
 * Shows a ranking list panel whose category toggles each request a list from the server. The reply
 * arrives through OnRecvGCGetRankListAck, which copies the entries, stores the player's own rank,
 * gives the dynamic grid its provider, switches the header and scrolls near the player. FetchGO,
 * ReleaseGO and GetContentCount serve pooled row objects by zero-based index from NowRankingList.
 * nowRankListType is shared state: it is set when a toggle is checked, before the reply, and
 * FetchGO reads it to pick each row's layout.
 */
using UnityEngine;
using System.Collections.Generic;
using data;

public class RankingListPanel : MonoBehaviour
{
	/// <summary>
	/// Set in Awake and cleared in OnDestroy, so Instance is null whenever no panel is alive.
	/// </summary>
	private static RankingListPanel instance;

	private SpriteLink m_SpriteLink;

	//each items infors
	private List<PBRankListEntry> NowRankingList;

	private UIGridDyn gridDyn;
	private UIScrollView scrollView;
	private RankingListProvider provider;
	
	private List<UIToggle> rankingListToggles;

	/// <summary>
	/// All five toggles get this one group number, so checking one unchecks the others.
	/// </summary>
	private int groupCount;

	/// <summary>
	/// Zero-based: it is shown as rank plus one and compared directly with grid row indices.
	/// </summary>
	private uint ownNowRanking;
	private ERankListType nowRankListType;

	public static RankingListPanel Instance
	{
		get {return instance;}
	}

	void Awake()
	{
		instance = this;
		NowRankingList = new List<PBRankListEntry>();
		m_SpriteLink =  gameObject.GetComponent<SpriteLink>();
		UIButtonMessage btn_closeMessage = UIButtonMessage.AttachUIButtonMessageForGO(m_SpriteLink.GetButton("closeBtn").gameObject);
		btn_closeMessage.target = gameObject;
		btn_closeMessage.functionName = "OnClickCloseBtn";

		//Init toggle
		groupCount = UIToggle.NowToggleGroup;
		rankingListToggles = new List<UIToggle>();

		UIToggle checkBox = m_SpriteLink.GetCheckBox("fight");
		rankingListToggles.Add(checkBox);

		checkBox = m_SpriteLink.GetCheckBox("level");
		rankingListToggles.Add(checkBox);
		
		checkBox = m_SpriteLink.GetCheckBox("celebrity");
		rankingListToggles.Add(checkBox);

		checkBox = m_SpriteLink.GetCheckBox("lunjian");
		rankingListToggles.Add(checkBox);
		// The hidden toggles stay in the list so that list positions 3 and 4 still line up with
		// GetERankListTypeByIndex.
		DisableToggle(checkBox);

		checkBox = m_SpriteLink.GetCheckBox("force");
		rankingListToggles.Add(checkBox);
		DisableToggle(checkBox);
		
		int i = 0;
		foreach(UIToggle item in rankingListToggles)
		{
			item.group = groupCount;
			
			// Each toggle carries its rank type, which OnClickOneSubRankingList reads back from
			// UIToggle.current.
			item.data = this.GetERankListTypeByIndex(i);

			// A checked toggle cannot be cleared by clicking it again, so one category always
			// stays selected.
			item.optionCanBeNone = false;
			
			EventDelegate.Set(item.onChange, OnClickOneSubRankingList);
			i ++;
		}

		gridDyn = m_SpriteLink.GetScroll("playerList").gridDyn;
		gridDyn.initType = UIGridDyn.InitType.FromHead;
		scrollView = m_SpriteLink.GetScroll("playerList").panel;

		// Starts on fight capacity, matching the type at toggle position 0.
		nowRankListType = ERankListType.RLT_FightCapacity;
	
		provider = new RankingListProvider(this);
	}

	void OnDestroy()
	{
		instance = null;
	}

	private void ResetAllItem(List<PBRankListEntry> list)
	{
		NowRankingList.Clear();

		foreach(PBRankListEntry item in list)
		{
			NowRankingList.Add(item);
		}
	}

	private void DisableToggle(UIToggle toggle)
	{
		toggle.gameObject.SetActive(false);
	}

	void OnClickCloseBtn()
	{
		ISceneController.Instance.DestroyGO((int)GameSceneController.CAMERA_LAYER.GS_CMAP, 
		                                    (int)GameSceneController.ANCHOR_LAYER.GS_UI_POP);
	}

	void OnClickOneSubRankingList(object obj)
	{
		// onChange fires for the toggle being unchecked too; only the newly checked one sends a
		// request, so a switch sends one request.
		bool falg = (bool)obj;
		if (falg)
		{
			nowRankListType = (ERankListType)UIToggle.current.data;
			SendCGGetRankListReq(nowRankListType);
		}
	}

	void SendCGGetRankListReq(ERankListType type)
	{
		// Without a network manager nothing is sent and the current list stays as it is.
		if(GSNetManager.Instance != null)
		{
			GSNetManager.Instance.SendCGGetRankListReq(type);
		}
	}

	public void OnRecvGCGetRankListAck(uint self_rank, List<PBRankListEntry> rankInforList)
	{
		ResetAllItem(rankInforList);
		ownNowRanking = self_rank;
		
		// The provider must be set before ClearAndInitFromIndex rebuilds the rows from the new
		// entries.
		gridDyn.SetContentProvider(provider);

		RefreshHeadShowByNowRankType();

		RefreshRankingListByPlayerNowRanking();
	} 

	private void RefreshRankingListByPlayerNowRanking()
	{
		UILabel text_nowRanking = m_SpriteLink.GetSpriteText("nowRanking");
		LanguageManager.Instance.SetSpriteTextWithStringId(text_nowRanking, "rankingList.nowRanking", new object[] { ownNowRanking + 1 });

		//hard code 
		//get the position that the player is in..
		int nowIndex = 0;
		// The scroll starts three rows above the player, capped so it stays within the first 100.
		// For example, rank 5 gives 0, rank 50 gives 47, rank 98 gives 91, and rank 150 gives 0.
		if(ownNowRanking <= 100 && ownNowRanking > 8)
		{
			nowIndex = (int)((ownNowRanking > 94) ? 94 : ownNowRanking);
			nowIndex -= 3;
		}
		gridDyn.ClearAndInitFromIndex(nowIndex);
	}

	//when donw the response, refresh head show 
	private void RefreshHeadShowByNowRankType()
	{
		Transform[] transs = m_SpriteLink.GetTransformArr("showPanel");
		for(int i = 0; i < transs.Length; i ++)
		{
			// An unmapped type yields 100, which matches no child, so every header is hidden.
			transs[i].gameObject.SetActive(i == GetTransIndexByRankingListType(nowRankListType));
		}
	}

	public void InitGameObject(int index)
	{
	}

	public GameObject FetchGO(int index)
	{
		// Returns null for indices past the current list, for example after a shorter list
		// replaced a longer one.
		if(GetContentCount() <= index )
			return null;

		GameObject go = PoolManager.Instance().FetchObj(Consts.GamePrefabPath+Consts.GM_077PaiHangBang_Res);
		//highlight the row of the player's own ranking
		if(ownNowRanking == index)
		{
			go.transform.FindChild("15bg").FindChild("bg").gameObject.GetComponent<UISprite>().color 
					= new Color(0.8f, 1.0f, 0.7f, 1.0f);
		}else
		{
			go.transform.FindChild("15bg").FindChild("bg").gameObject.GetComponent<UISprite>().color 
					= new Color(1.0f, 1.0f, 1.0f, 1.0f);
		}

		SpriteLink spriteLink = go.GetComponent<SpriteLink>();

		PBRankListEntry info = NowRankingList[index];

		//refresh specific right infors by ranklist type
		Transform[] trans = spriteLink.GetTransformArr("playerListInfor");
		// Falls back to the first layout if no child matches the current type.
		Transform mainTransform = trans[0];
		for(int i = 0; i < trans.Length; i++)
		{
			if(i == GetTransIndexByRankingListType(nowRankListType))
			{
				trans[i].gameObject.SetActive(true);
				mainTransform = trans[i];
			}else
			{
				trans[i].gameObject.SetActive(false);
			}
		}

		//set left rank image
		Transform playerl = mainTransform.FindChild("01PaiMing123");
		Transform playr = mainTransform.FindChild("02PaiMing");
		UILabel label;
		// The top three rows use a separate layout with a bare number. Later rows get a formatted
		// rank string.
		if(index < 3)
		{
			playerl.gameObject.SetActive(true);
			playr.gameObject.SetActive(false);

			label = playerl.FindChild("L01").GetComponent<UILabel>();
			LanguageManager.Instance.SetSpriteTextWithStringId(label, "rankingList.rankingSpecial", null);
			
			label = playerl.FindChild("L02").GetComponent<UILabel>();
			LanguageManager.Instance.SetSpriteText(label, (index + 1).ToString());
		}else
		{
			playerl.gameObject.SetActive(false);
			playr.gameObject.SetActive(true);
			
			label = playr.FindChild("L01").GetComponent<UILabel>();
			LanguageManager.Instance.SetSpriteTextWithStringId(label, "rankingList.ranking", new object[] { index + 1 });
		}

		//name
		label = mainTransform.FindChild("03Name").GetComponent<UILabel>();
		LanguageManager.Instance.SetSpriteText(label, info.role_nick);
		
		//LV
		label = mainTransform.FindChild("04LV").GetComponent<UILabel>();
		LanguageManager.Instance.SetSpriteText(label, info.role_level.ToString());
		
		//VIP
		label = mainTransform.FindChild("06VIP/L02").GetComponent<UILabel>();
		LanguageManager.Instance.SetSpriteText(label, info.role_viplevel.ToString());
			
		// Fight and level layouts show role_capability. Celebrity, gang force and lunjian show
		// role_value.
		if(GetTransIndexByRankingListType(nowRankListType) == 0 
		   || GetTransIndexByRankingListType(nowRankListType) == 1)
		{
			label = mainTransform.FindChild("06ZhanLi").GetComponent<UILabel>();
			LanguageManager.Instance.SetSpriteText(label, info.role_capability.ToString());
		}else
		{
			label = mainTransform.FindChild("05MingQi").GetComponent<UILabel>();
			LanguageManager.Instance.SetSpriteText(label, info.role_value.ToString());
		}
		
		//BanghuiName
		label = mainTransform.FindChild("07BangHuiName").GetComponent<UILabel>();
		// The guild name is always set to the no-guild text, whatever the entry holds.
		LanguageManager.Instance.SetSpriteTextWithStringId(label, "rankingList.noBangHui", null);
		
		return go;
	}

	/// <summary>
	/// Maps a rank type to its child position under showPanel and playerListInfor. Unknown types
	/// log an error and return 100, which matches no child.
	/// </summary>
	private int GetTransIndexByRankingListType(ERankListType type)
	{
		switch(type)
		{
		case ERankListType.RLT_FightCapacity:
			return 0;
		case ERankListType.RLT_Level:
			return 1;
		case ERankListType.RLT_GangForce:
			return 3;
		case ERankListType.RLT_LunJian:
			return 4;
		case ERankListType.RLT_Celebrity:
			return 2;
		default:
			Debug.LogError("type" + type.ToString() + "is not used in here!");
			return 100;
		}
	}

	/// <summary>
	/// Maps a toggle's list position to its rank type. Any other index logs an error and yields
	/// RLT_None.
	/// </summary>
	private ERankListType  GetERankListTypeByIndex(int index)
	{
		switch(index)
		{
			case 0:
				return ERankListType.RLT_FightCapacity;
			case 1:
				return ERankListType.RLT_Level;
			case 2:
				return ERankListType.RLT_Celebrity;
			case 3:
				return ERankListType.RLT_GangForce;
			case 4:
				return ERankListType.RLT_LunJian;
		default:
			Debug.LogError("this index " + index + "is not allowed!");
			return ERankListType.RLT_None;
		}
	}

	/// <summary>
	/// Released rows return to the pool, so FetchGO must reset every field it sets.
	/// </summary>
	public void ReleaseGO(GameObject go)
	{
		PoolManager.Instance().ReleaseObj(go);
	}

	public int GetContentCount()
	{
		return NowRankingList.Count;
	}

}
