/*
 * Runs repeated mop-ups of one dungeon and logs each round as a row in a scrolling list. Init arms
 * a two-second timer, SendMop sends one request, and OnRecvMopResult adds the result row, then
 * re-arms the timer or ends the run. The play flag, toggled by the start button, gates both
 * sending and re-arming. Every row goes through SetPosAndAddBoxCollider, which stacks it under the
 * previous row and scrolls to keep it visible.
 */
using UnityEngine;

public class SaoDangController : MonoBehaviour
{
	private static SaoDangController instance;
	private SpriteLink spritelink;
	private uint dunId;
	private uint times;
	private UIGrid grid;
	private UIPanel panel;
	private float primiPos;
	private float clipPos;
	private Transform lastTrans;
	private int index;
	private int maxIndex;
	private bool play = true;
	private bool waiting;
	public static SaoDangController Instance
	{
		get
		{
			return SaoDangController.instance;
		}
	}
	private void Awake()
	{
		SaoDangController.instance = this;
		this.spritelink = base.gameObject.GetComponent<SpriteLink>();
		UIButtonMessage closeButton = this.spritelink.GetButton("closebtn").gameObject.AddComponent<UIButtonMessage>();
		closeButton.target = base.gameObject;
		closeButton.functionName = "OnClickClose";
		this.grid = this.spritelink.GetScroll("list").grid;
		this.panel = this.spritelink.GetScroll("list").panel.gameObject.GetComponent<UIPanel>();
		this.maxIndex = (int)(this.panel.clipRange.w / this.grid.cellHeight);
		this.primiPos = this.panel.transform.localPosition.y;
		this.clipPos = this.panel.clipRange.y;
	}
	private void OnDestroy()
	{
		SaoDangController.instance = null;
	}
	private void OnClickClose()
	{
		// Closes the GS_UI_MODULE_2 layer, the layer SaoDangSetController opens this dialog on.
		GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE_2);
	}
	/// <summary>
	/// Call once after adding the component; play starts true, so the button first reads pause and
	/// the first request goes out two seconds later. With _times of 0 one request is still sent,
	/// and its result ends the run.
	/// </summary>
	public void Init(uint _dunId, uint _times)
	{
		this.dunId = _dunId;
		this.times = _times;
		UIButtonMessage startButton = this.spritelink.GetButton("start").gameObject.AddComponent<UIButtonMessage>();
		startButton.target = base.gameObject;
		startButton.functionName = "OnClickStart";
		LanguageManager.Instance.SetSpriteTextWithStringId(NGUITools.GetComponentInChildren<UILabel>(this.spritelink.GetButton("start").gameObject), "static.pause", null);
		this.AddTextGO("saodangset.start");
		this.Sleep();
	}
	private void SetPosAndAddBoxCollider(Transform nowTrans)
	{
		// The first row sits at the origin and only becomes the reference for the next row.
		if (this.lastTrans == null)
		{
			nowTrans.transform.localPosition = Vector3.zero;
			this.lastTrans = nowTrans;
			return;
		}
		Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(this.lastTrans);
		// Places the new row under the previous one by that row's height plus a 5-unit gap, e.g.
		// previous at y -100 and 60 high puts this row at -165.
		nowTrans.transform.localPosition = new Vector3(0f, this.lastTrans.localPosition.y - (bounds.max.y - bounds.min.y) - 5f, 0f);
		// The collider goes on the previous row, whose content is final now; the newest row gets
		// its collider only when a later row arrives.
		NGUITools.AddWidgetCollider(this.lastTrans.gameObject);
		this.lastTrans = nowTrans;
		bounds = NGUIMath.CalculateRelativeWidgetBounds(nowTrans);
		// If the new row's bottom falls below the clip region's bottom edge, the panel springs so
		// the two line up, e.g. clip centre 0 and height 400 give an edge at -200, and a row at
		// -165 that is 60 high ends at -225, so the target is 165 - 200 + 60 = 25.
		if (this.lastTrans.localPosition.y - (bounds.max.y - bounds.min.y) < this.panel.baseClipRegion.y - this.panel.baseClipRegion.w / 2f)
		{
			SpringPanel.Begin(this.panel.gameObject, new Vector3(0f, -this.lastTrans.localPosition.y - this.panel.baseClipRegion.w / 2f + (bounds.max.y - bounds.min.y), 0f), 8f);
		}
	}
	private void OnClickStart()
	{
		// Resume path. It logs, flips `play` and schedules the next request 2 seconds later,
		// unless a sent request is still awaiting its result, which then schedules it.
		if (!this.play)
		{
			this.AddTextGO("static.start");
			this.play = !this.play;
			if (!this.waiting)
			{
				this.Sleep();
			}
			LanguageManager.Instance.SetSpriteTextWithStringId(NGUITools.GetComponentInChildren<UILabel>(this.spritelink.GetButton("start").gameObject), "static.pause", null);
			return;
		}
		// Pause path: CancelInvoke drops the pending SendMop; a request already sent still reaches
		// OnRecvMopResult, which does not re-arm while play is false.
		this.AddTextGO("static.pause");
		this.play = !this.play;
		base.CancelInvoke();
		LanguageManager.Instance.SetSpriteTextWithStringId(NGUITools.GetComponentInChildren<UILabel>(this.spritelink.GetButton("start").gameObject), "static.start", null);
	}
	private void AddTextGO(string strId)
	{
		// Text-only row built from the same prefab as result rows, with the drop area hidden and
		// the string id shown in the point label.
		GameObject textGO = UIHelper.AddChild(this.grid.gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_SaoDangRes01));
		SpriteLink link = textGO.GetComponent<SpriteLink>();
		Transform dropText = link.GetTransform("dropText");
		dropText.gameObject.SetActive(false);
		Transform point = link.GetTransform("point");
		point.gameObject.SetActive(true);
		LanguageManager.Instance.SetSpriteTextWithStringId(point.FindChild("num").GetComponent<UILabel>(), strId, null);
		this.SetPosAndAddBoxCollider(textGO.transform);
	}
	private void SendMop()
	{
		if (this.play)
		{
			// mapType comes from the dungeon id range: below 1000000 gives 1, below 2000000 gives
			// 2, otherwise 3, e.g. id 1500000 gives 2.
			uint mapType = 0u;
			if (this.dunId < 1000000u)
			{
				mapType = 1u;
			}
			else if (this.dunId < 2000000u)
			{
				mapType = 2u;
			}
			else
			{
				mapType = 3u;
			}
			// Set before sending so a resume in the meantime does not arm a second timer;
			// OnRecvMopResult clears it.
			this.waiting = true;
			GSNetManager.Instance.SendCGInstanceMonsterMopUpReq(this.dunId, mapType);
		}
	}
	public void OnRecvMopResult(bool win, data.PBLootReward reward)
	{
		// Refresh runs before index is incremented, so the row shows index + 1 as a 1-based round
		// number.
		this.waiting = false;
		this.Refresh(win, reward);
		this.index++;
		// E.g. times 3 ends the run after the third result; the long casts compare the int and the
		// uint.
		if ((long)this.index >= (long)((ulong)this.times))
		{
			this.MopUpOver();
			return;
		}
		// While paused no timer is armed here; OnClickStart arms it on resume because waiting is
		// now false.
		if (this.play)
		{
			this.Sleep();
		}
	}
	/// <summary>
	/// Merges all reward kinds into one map from template id to count: each entry in the six item
	/// lists adds 1 and each template award adds its num, so ids shared across lists add up, e.g.
	/// two equips with id 5 plus an award of id 5 with num 3 give 5.
	/// </summary>
	private System.Collections.Generic.Dictionary<uint, uint> GetTemplateList(data.PBLootReward reward)
	{
		System.Collections.Generic.Dictionary<uint, uint> dictionary = new System.Collections.Generic.Dictionary<uint, uint>();
		for (int i = 0; i < reward.equips.Count; i++)
		{
			uint templateId = reward.equips[i].template_id;
			if (!dictionary.ContainsKey(templateId))
			{
				dictionary[templateId] = 1u;
			}
			else
			{
				dictionary[templateId] += 1u;
			}
		}
		for (int j = 0; j < reward.form_book.Count; j++)
		{
			uint templateId = reward.form_book[j].template_id;
			if (!dictionary.ContainsKey(templateId))
			{
				dictionary[templateId] = 1u;
			}
			else
			{
				dictionary[templateId] += 1u;
			}
		}
		for (int k = 0; k < reward.org_air.Count; k++)
		{
			uint templateId = reward.org_air[k].template_id;
			if (!dictionary.ContainsKey(templateId))
			{
				dictionary[templateId] = 1u;
			}
			else
			{
				dictionary[templateId] += 1u;
			}
		}
		for (int l = 0; l < reward.skill.Count; l++)
		{
			uint templateId = reward.skill[l].template_id;
			if (!dictionary.ContainsKey(templateId))
			{
				dictionary[templateId] = 1u;
			}
			else
			{
				dictionary[templateId] += 1u;
			}
		}
		for (int m = 0; m < reward.warrior_cards.Count; m++)
		{
			uint templateId = reward.warrior_cards[m].base_warrior.template_id;
			if (!dictionary.ContainsKey(templateId))
			{
				dictionary[templateId] = 1u;
			}
			else
			{
				dictionary[templateId] += 1u;
			}
		}
		for (int n = 0; n < reward.words.Count; n++)
		{
			uint templateId = reward.words[n].template_id;
			if (!dictionary.ContainsKey(templateId))
			{
				dictionary[templateId] = 1u;
			}
			else
			{
				dictionary[templateId] += 1u;
			}
		}
		for (int t = 0; t < reward.template_awards.Count; t++)
		{
			uint template_id = reward.template_awards[t].template_id;
			if (!dictionary.ContainsKey(template_id))
			{
				dictionary[template_id] = 0u;
			}
			dictionary[template_id] += reward.template_awards[t].num;
		}
		return dictionary;
	}
	private void Refresh(bool win, data.PBLootReward reward)
	{
		GameObject rowGO = NGUITools.AddChild(this.grid.gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_SaoDangRes01));
		SpriteLink link = rowGO.GetComponent<SpriteLink>();
		if (win)
		{
			Transform point = link.GetTransform("point");
			point.gameObject.SetActive(true);
			Transform dropText = link.GetTransform("dropText");
			UILabel expLabel = dropText.FindChild("exp").GetComponent<UILabel>();
			dropText.gameObject.SetActive(true);
			LanguageManager.Instance.SetSpriteTextWithStringId(point.FindChild("num").GetComponent<UILabel>(), "saodang.content", new object[]
			{
				this.index + 1
			});
			if (reward != null)
			{
				Transform dropItem = link.GetTransform("dropItem");
				System.Collections.Generic.Dictionary<uint, uint> templateList = this.GetTemplateList(reward);
				uint shown = 0u;
				// Fills slots Item0 to Item3 in order, templates first, then param awards; shown
				// counts filled slots, and entries with count 0 or no item config are skipped
				// without taking a slot.
				foreach (uint templateId in templateList.Keys)
				{
					if (shown >= 4u)
					{
						break;
					}
					if (!dropItem.gameObject.activeSelf)
					{
						dropItem.gameObject.SetActive(true);
					}
					uint count = templateList[templateId];
					if (count == 0u)
					{
						continue;
					}
					ItemBase item = ConfigInstance.Instance().GetItem(templateId);
					if (item == null)
					{
						continue;
					}
					GameObject itemGO = dropItem.FindChild(string.Format("Item{0}", shown)).gameObject;
					itemGO.SetActive(true);
					SpriteLink itemLink = itemGO.GetComponent<SpriteLink>();
					IconDynAtlasManager.Instance.SetSprite(itemLink.GetPackedSprite("icon"), item.m_AtlasPath, item.m_SpriteName);
					UIHelper.SetQualitySpriteByQuality(itemLink.GetPackedSprite("quality"), item.Quality);
					if (count >= 1u)
					{
						itemLink.GetSpriteText("num").text = string.Empty + count;
					}
					LanguageManager.Instance.SetSpriteText(itemLink.GetSpriteText("name"), Consts.ItemQualityColorStr[(data.EItemQuality)item.Quality] + item.m_ItemName + "[-]");
					itemLink.GetTransform("hun").gameObject.SetActive(false);
					// Item type 31 also shows the hun label, hidden above for every other item.
					if (item.ItemType == 31u)
					{
						itemLink.GetTransform("hun").gameObject.SetActive(true);
						LanguageManager.Instance.SetSpriteTextWithStringId(itemLink.GetSpriteText("hun"), "acupoint.hun", null);
					}
					this.SetRewardItemShowEffect(itemGO, shown);
					shown += 1u;
				}
				// Param awards fill the remaining slots; type 13 is skipped and type 1 goes to the
				// exp label instead of a slot. The loop stops at four shown slots, so an exp entry
				// after that point does not reach the label.
				for (int p = 0; p < reward.param_awards.Count; p++)
				{
					if (shown >= 4u)
					{
						break;
					}
					if (reward.param_awards[p].param_award_type == 13u)
					{
						continue;
					}
					if (reward.param_awards[p].param_award_type == 1u)
					{
						LanguageManager.Instance.SetSpriteText(expLabel, LanguageManager.Instance.GetTextById(data.EParamAwardType.PAT_Exp.ToString()) + ":" + reward.param_awards[p].value);
					}
					else
					{
						if (!dropItem.gameObject.activeSelf)
						{
							dropItem.gameObject.SetActive(true);
						}
						GameObject paramGO = dropItem.FindChild(string.Format("Item{0}", shown)).gameObject;
						paramGO.SetActive(true);
						SpriteLink paramLink = paramGO.GetComponent<SpriteLink>();
						UIHelper.InitRewardParamSprite(paramLink.GetPackedSprite("icon"), (data.EParamAwardType)reward.param_awards[p].param_award_type);
						UIHelper.SetQualitySpriteByQuality(paramLink.GetPackedSprite("quality"), 1u);
						if (reward.param_awards[p].value >= 1u)
						{
							paramLink.GetSpriteText("num").text = string.Empty + reward.param_awards[p].value;
						}
						LanguageManager.Instance.SetSpriteText(paramLink.GetSpriteText("name"), Consts.ItemQualityColorStr[data.EItemQuality.IQ_WHITE] + LanguageManager.Instance.GetTextById(((data.EParamAwardType)reward.param_awards[p].param_award_type).ToString()) + "[-]");
						paramLink.GetTransform("hun").gameObject.SetActive(false);
						this.SetRewardItemShowEffect(paramGO, shown);
						shown += 1u;
					}
				}
			}
		}
		this.SetPosAndAddBoxCollider(rowGO.transform);
	}
	/// <summary>
	/// Each slot pops from scale 2 to 0.6 over 0.2 s, delayed 0.1 s per slot, so Item3 starts 0.3 s
	/// after Item0.
	/// </summary>
	private void SetRewardItemShowEffect(GameObject go, uint index)
	{
		if (go != null)
		{
			TweenScale tweenScale = go.gameObject.AddComponent<TweenScale>();
			tweenScale.from = new Vector3(2f, 2f, 1f);
			tweenScale.to = new Vector3(0.6f, 0.6f, 1f);
			tweenScale.duration = 0.2f;
			tweenScale.delay = (float)index * 0.1f;
			tweenScale.method = UITweener.Method.BounceOut;
		}
	}
	private void Sleep()
	{
		// Invoke by method name; the pause path's CancelInvoke removes this timer.
		base.Invoke("SendMop", 2f);
	}
	public void MopUpOver(uint errorCode)
	{
		ErrorBase error = ConfigInstance.Instance().GetError(errorCode);
		if (error != null)
		{
			this.AddTextGO(error.stringId);
		}
		this.MopUpOver();
	}
	/// <summary>
	/// Logs the over text and turns the start button into a close button by repointing its existing
	/// UIButtonMessage, adding one only if none is present.
	/// </summary>
	public void MopUpOver()
	{
		this.AddTextGO("saodang.over");
		GameObject startGO = this.spritelink.GetButton("start").gameObject;
		LanguageManager.Instance.SetSpriteTextWithStringId(NGUITools.GetComponentInChildren<UILabel>(startGO.gameObject), "saodang.close", null);
		UIButtonMessage button = (!(startGO.GetComponent<UIButtonMessage>() == null)) ? startGO.GetComponent<UIButtonMessage>() : startGO.AddComponent<UIButtonMessage>();
		button.functionName = "OnClickClose";
	}
	private void Start()
	{
	}
	private void Update()
	{
	}
}
