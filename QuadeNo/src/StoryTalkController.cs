/*
 * Shows a dungeon's story dialogue one line per click, alternating a left and a right panel, and
 * calls an end delegate when the lines run out. CreateInstance makes the single host object; Init
 * loads the lines and shows the first, and each click on a panel calls OnClickNext to advance. The
 * delegate is stored in mDel and cleared after it runs, so it fires once per conversation.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class StoryTalkController : MonoBehaviour
{
	public delegate void OnStoryTalkEndDel();
	private static StoryTalkController instance;
	private StoryTalkController.OnStoryTalkEndDel mDel;
	private GameObject talkLeftGO;
	private GameObject talkRightGO;
	private List<StoryTalkTemplate> mTalkList;
	private int talkIdx;
	public static void CreateInstance()
	{
		if (StoryTalkController.instance == null)
		{
			GameObject go = new GameObject("STC");
			StoryTalkController.instance = go.AddComponent<StoryTalkController>();
		}
	}
	public static StoryTalkController Instance
	{
		get
		{
			return StoryTalkController.instance;
		}
	}
	public void Init(uint dungeonId, bool isBegin, StoryTalkController.OnStoryTalkEndDel del = null)
	{
		// In help mode, or when the dungeon has no lines, the delegate runs at once and no panel
		// is created.
		if (HelpManager.Instance().IsInHelp())
		{
			if (del != null)
			{
				del();
			}
			return;
		}
		this.mTalkList = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_StoryTalk) as StoryTalkConfig).GetStroyTalkById(dungeonId, isBegin);
		if (this.mTalkList == null || this.mTalkList.Count == 0)
		{
			if (del != null)
			{
				del();
			}
			return;
		}
		this.talkIdx = 0;
		this.mDel = del;
		this.CreateTalkGO(this.mTalkList[this.talkIdx]);
	}
	private void CreateTalkGO(StoryTalkTemplate sttb)
	{
		if (sttb == null)
		{
			if (this.mDel != null)
			{
				this.mDel();
				this.mDel = null;
			}
			return;
		}
		GameObject talkGO = null;
		// Even indices use the left panel and odd ones the right; each panel is created on first
		// use, wired to OnClickNext and reused, while the other one is hidden.
		if (this.talkIdx % 2 == 0)
		{
			if (this.talkLeftGO == null)
			{
				this.talkLeftGO = GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_ANIM, Consts.GamePrefabPath + Consts.GM_018FB_StoryTalkLeft);
				UIButtonMessage leftButton = UIButtonMessage.AttachUIButtonMessageForGO(this.talkLeftGO);
				leftButton.target = base.gameObject;
				leftButton.functionName = "OnClickNext";
			}
			talkGO = this.talkLeftGO;
			if (this.talkRightGO != null)
			{
				this.talkRightGO.SetActive(false);
			}
		}
		else
		{
			if (this.talkRightGO == null)
			{
				this.talkRightGO = GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_ANIM, Consts.GamePrefabPath + Consts.GM_018FB_StoryTalkRight);
				UIButtonMessage rightButton = UIButtonMessage.AttachUIButtonMessageForGO(this.talkRightGO);
				rightButton.target = base.gameObject;
				rightButton.functionName = "OnClickNext";
			}
			talkGO = this.talkRightGO;
			if (this.talkLeftGO != null)
			{
				this.talkLeftGO.SetActive(false);
			}
		}
		talkGO.SetActive(true);
		SpriteLink link = talkGO.GetComponent<SpriteLink>();
		if (sttb.isHero)
		{
			// Hero lines take the portrait from the player's warrior via the item, warrior and
			// fight-animation configs; if the item or warrior is missing it returns before setting
			// the text, so the panel keeps whatever it showed.
			uint templateId = HeroData.Instance.GetHeroWarrior().warrior.templateId;
			ItemBase item = ConfigInstance.Instance().GetItem(templateId);
			if (item == null)
			{
				return;
			}
			WarriorBase warriorById = ConfigInstance.Instance().GetWarriorById(item.SublistID);
			if (warriorById == null)
			{
				return;
			}
			FightAnimaBase fightAnimaById = ConfigInstance.Instance().GetFightAnimaById(warriorById.fightAnimId);
			WarriorDynAtlasManager.Instance.SetSprite(link.GetPackedSprite("image"), fightAnimaById.m_ImageAtlasPath, fightAnimaById.m_ImageSpriteName);
		}
		else
		{
			WarriorDynAtlasManager.Instance.SetSprite(link.GetPackedSprite("image"), sttb.atlasPath, sttb.spriteName);
		}
		LanguageManager.Instance.SetSpriteText(link.GetSpriteText("talk"), sttb.text);
	}
	private void OnClickNext()
	{
		this.talkIdx++;
		// Past the last line both panels are destroyed; Unity's null check then reports them as
		// null, so the next conversation creates new ones.
		if (this.talkIdx >= this.mTalkList.Count)
		{
			if (this.talkLeftGO != null)
			{
				UnityEngine.Object.Destroy(this.talkLeftGO);
			}
			if (this.talkRightGO != null)
			{
				UnityEngine.Object.Destroy(this.talkRightGO);
			}
			if (this.mDel != null)
			{
				this.mDel();
				this.mDel = null;
			}
		}
		else
		{
			this.CreateTalkGO(this.mTalkList[this.talkIdx]);
		}
	}
}
