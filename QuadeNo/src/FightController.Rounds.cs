using System;
using UnityEngine;
using ProtoBuf;
using System.Collections.Generic;
using data;
#if UNITY_EDITOR
using UnityEditor;
#endif
public partial class FightController : MonoBehaviour
{
	private void CallCompanionWarriorEnter()
	{
		uint playerPos = leftNowFighter.GetPosByWarrior(mRoc.card.template_id);

		OneCharactor comChar = GetCharactor(1, playerPos);
		if (comChar == null)
		{
			return;
		}
		comChar.PlayAnim(OneCharactor.CharactorAnim.Anim_Run,true);
		Keyframe[] keys1 = new Keyframe[3];
		keys1 [0] = new Keyframe (0f, 0f);
		keys1 [1] = new Keyframe (0.202f, 0.783f);
		keys1 [2] = new Keyframe (1f, 1f);
		AnimationCurve curve2 = new AnimationCurve (keys1);
		TweenPosition tweenPosition = comChar.GetComponent<TweenPosition> ();
		if (tweenPosition == null)
		{
			tweenPosition = comChar.gameObject.AddComponent<TweenPosition>();
		}
		Vector3 posTo = this.GetCharPos (playerPos, true);

		comChar.transform.localPosition = new Vector3 (posTo.x - Screen.width / 2, posTo.y, posTo.z);
		tweenPosition.duration = 0.25f;
		tweenPosition.from = comChar.transform.localPosition;
		tweenPosition.to = posTo;
		tweenPosition.callWhenFinished = "OnCompanionPlayEnd";
		tweenPosition.eventReceiver = gameObject;
		tweenPosition.ResetToBeginning ();
		tweenPosition.enabled = true;
		
		UIHelper.AddChild(comChar.statusAnchorBack, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_03Fight_TuoWei));
	}

	private void OnCompanionPlayEnd(UITweener tween)
	{
		if (tween != null)
		{
			OneCharactor comp = tween.GetComponent<OneCharactor>();
			comp.PlayAnim(OneCharactor.CharactorAnim.Anim_Idle,true,null,true);
		}


		if (_beginTalkId == 0)
		{
			StartPlayingFightFrames ();
		} else 
		{
			this.SetCurrentFightState(EFightState.EFS_BeginTalk);
		}
	}

	void ShowEndFightBtn(bool show = true)
	{
		if (nowFightSenceGO != null)
		{
			spriteLink.GetButton("endFightBtn").isEnabled = show;
			var uib = spriteLink.GetButton("endFightBtn").GetComponent<UIButtonMessage>();
			uib.enabled = show;
			spriteLink.GetButton("endFightBtn").GetComponent<BoxCollider>().enabled = true;
		}
	}
	private void ShowEndFightBtnByInvoke()
	{
		ShowEndFightBtn(true);
	}
	private void ChangeBGMAndStartPlayFightFrames()
	{
		SoundManager.Instance().PlayMusic(FIGHT_MUSIC_PATH);
		this.StartPlayingFightFrames();
	}
	private void StartPlayingFightFrames ()
	{

		GameObject go = UIHelper.AddChild (fightUI.gameObject, ResourceLoader.GetPrefab (Consts.GamePrefabPath + Consts.GM_03Fight_StartAnim));
		HideDestroyGameObject test = go.GetComponent<HideDestroyGameObject> ();
		test.SetHideDelegate (CheckIfAllOutInJoust);
		foreach (OneCharactor charwar in leftNowFighter.fightCharactors.Values)
		{
			charwar.ShowHpSlider (true);
		}
		foreach (OneCharactor charwar in rightNowFighter.fightCharactors.Values)
		{
			charwar.ShowHpSlider (true);
		}
	}
	void CheckIfAllOutInJoust ()
	{

		UIButton endfightBtn = spriteLink.GetButton ("endFightBtn");
		fightUI.FindChild ("TopUI").gameObject.SetActive (true);
		spriteLink.GetTransform ("bottomUI").localScale = Vector3.one;
		this.showEndButtonAfterFirstRound = false;

		if (reviewNow) {
			ShowEndFightBtn (true);
		} else {
			switch (this.fightType) {
			case FightType.Rob:
				uint t = (uint)ConfigInstance.Instance ().GetConstantFloatValue (404);
				if (t <= HeroData.Instance.HeroLevel) {
					ShowEndFightBtn (true);
				}
				break;
			case FightType.Test:
			case FightType.JoustFight:
			case FightType.Revenge:
				ShowEndFightBtn (true);
				break;
			case FightType.SwordArena:
			case FightType.FirstFight:
			case FightType.WrestSlot:
				this.showEndButtonAfterFirstRound = true;
				break;
			case FightType.Common:
				uint star = this.monsterStarBeforeThisFight;
				if (star > 2) {
					ShowEndFightBtn (true);
				} else if (star > 0) {
					this.showEndButtonAfterFirstRound = true;
				}
				break;
			case FightType.WorldBoss:
				Invoke("ShowEndFightBtnByInvoke", this.ShowEndFightBtnTime);
				this.showEndButtonAfterFirstRound = true;
				break;
			case FightType.BloodFight:
				uint vipLv = ConfigInstance.Instance ().GetMyVIPLV ();
				uint openVipLv = 0;
				ConfigInstance.Instance ().GetOpenFuncVIPLevel (EVIPControlType.VCT_BloodFightSkip, ref openVipLv);

				if (vipLv >= openVipLv) {
					ShowEndFightBtn (true);
				} else {
					Invoke ("ShowEndFightBtnByInvoke", this.ShowEndFightBtnTime);
				}
				break;
			default:
				break;
			}
		}
		if (allOutInJoust)
		{
			int idx = 0;
			foreach (OneCharactor charwar in leftNowFighter.fightCharactors.Values)
			{
				GameObject go = UIHelper.AddChild (charwar.numAnchor, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_03Fight_JoustPropUp));
				HideDestroyGameObject test = go.GetComponent<HideDestroyGameObject>();
				if (idx == 0)
				{
					Destroy (test);
					TweenPosition tween = go.GetComponent<TweenPosition> ();
					tween.eventReceiver = gameObject;
					tween.callWhenFinished = "AddPropUpStatu";
				}
				idx = 1;
			}
		} else {
			this.StartFightRound ();
		}
		RefreshFightSpeedAndBtn();
	}
	void AddPropUpStatu(UITweener tween)
	{
		if (tween != null && tween.gameObject != null)
		{
			Destroy (tween.gameObject);
		}
		foreach(OneCharactor charwar in leftNowFighter.fightCharactors.Values)
		{
			if (charwar != null)
				UIHelper.AddChild (charwar.statusAnchorFront, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_03Fight_Ani17));
		}
		this.StartFightRound ();
	}
	private void StartFightRound()
	{
		InitComposeSkillInfo (true);
		InitComposeSkillInfo (false);
		this.SetCurrentFightState(EFightState.EFS_NewRound);
	}

	private Vector3 GetCharPos(uint pos,bool isSelf)
	{
		if (!isSelf)
		{
			Vector3 oriPos = spriteLink.GetTransform("other").localPosition;

			switch (pos)
			{
			case 0:
				oriPos += Vector3.zero;
				break;
			case 1:
				oriPos +=new Vector3(0+CHAR_HORIZONTAL_DIS_DIFF,-CHAR_VERTICAL_DIS, -CHAR_Z_DIS);
				break;
			case 2:
				oriPos +=new Vector3(0+2*CHAR_HORIZONTAL_DIS_DIFF,0-2*CHAR_VERTICAL_DIS, 0-CHAR_Z_DIS*2);
				break;
			case 3:
				oriPos += new Vector3(0+2*CHAR_HORIZONTAL_DIS,0,0);
				break;
			case 4:
				oriPos +=new Vector3(0+2*CHAR_HORIZONTAL_DIS+CHAR_HORIZONTAL_DIS_DIFF,-CHAR_VERTICAL_DIS,-CHAR_Z_DIS);
				break;
			case 5:
				oriPos +=new Vector3(0+2*CHAR_HORIZONTAL_DIS+2*CHAR_HORIZONTAL_DIS_DIFF,0-2*CHAR_VERTICAL_DIS, 0-CHAR_Z_DIS*2);
				break;
			case 6:
				oriPos += new Vector3(0+4*CHAR_HORIZONTAL_DIS,0,0);
				break;
			case 7:
				oriPos +=new Vector3(0+4*CHAR_HORIZONTAL_DIS+CHAR_HORIZONTAL_DIS_DIFF,-CHAR_VERTICAL_DIS,-CHAR_Z_DIS);
				break;
			case 8:
				oriPos +=new Vector3(0+4*CHAR_HORIZONTAL_DIS+2*CHAR_HORIZONTAL_DIS_DIFF,0-2*CHAR_VERTICAL_DIS,0-CHAR_Z_DIS*2);
				break;
			}

			return oriPos;
		}
		else
		{
			Vector3 oriPos = spriteLink.GetTransform("self").localPosition;
			switch (pos)
			{
			case 0:
				oriPos += Vector3.zero;
				break;
			case 1:
				oriPos += new Vector3(0-CHAR_HORIZONTAL_DIS_DIFF,-CHAR_VERTICAL_DIS, -CHAR_Z_DIS);
				break;
			case 2:
				oriPos += new Vector3(0-2*CHAR_HORIZONTAL_DIS_DIFF,0-2*CHAR_VERTICAL_DIS, -CHAR_Z_DIS*2);
				break;
			case 3:
				oriPos += new Vector3(0-2*CHAR_HORIZONTAL_DIS,0,0);
				break;
			case 4:
				oriPos += new Vector3(0-2*CHAR_HORIZONTAL_DIS-CHAR_HORIZONTAL_DIS_DIFF,-CHAR_VERTICAL_DIS,-CHAR_Z_DIS);
				break;
			case 5:
				oriPos += new Vector3(0-2*CHAR_HORIZONTAL_DIS-2*CHAR_HORIZONTAL_DIS_DIFF,0-2*CHAR_VERTICAL_DIS,-CHAR_Z_DIS*2);
				break;
			case 6:
				oriPos += new Vector3(0-4*CHAR_HORIZONTAL_DIS,0,0);
				break;
			case 7:
				oriPos += new Vector3(0-4*CHAR_HORIZONTAL_DIS-CHAR_HORIZONTAL_DIS_DIFF,-CHAR_VERTICAL_DIS,-CHAR_Z_DIS);
				break;
			case 8:
				oriPos += new Vector3(0-4*CHAR_HORIZONTAL_DIS-2*CHAR_HORIZONTAL_DIS_DIFF,0-2*CHAR_VERTICAL_DIS, 0-CHAR_Z_DIS*2);
				break;
			}

			return oriPos;
		}

	}

	private void RefreshAddSpeedBtn()
	{
		UISprite spSpeed = spriteLink.GetPackedSprite ("speed");
		switch (speedSet) 
		{
		case 1:
			spSpeed.spriteName = "JiaSu_BT";
			break;
		case 2:
			spSpeed.spriteName = "JiaSu_BT02";
			break;
		case 3:
			spSpeed.spriteName = "JiaSu_BT03";
			break;
		}
	}

	private void RefreshFightSpeedAndBtn()
	{

		RefreshAddSpeedBtn();
		if (speedSet == 2)
			Time.timeScale = 1.5f;
		else
			Time.timeScale = (float)speedSet;
	}

	private void OnClickAddSpeed()
	{
		if (!isFighting)
			return; 
		uint backOTopen = (uint)ConfigInstance.Instance().GetConstantFloatValue(402);
		if (primiLevel < backOTopen) 
		{
			if (nowAddSpeedWarnGO == null)
			{
				this.nowAddSpeedWarnGO = UIHelper.AddChild (fightUI.gameObject, ResourceLoader.GetPrefab (Consts.GamePrefabPath + Consts.GM_RewardGO));
				UILabel myLabel = NGUITools.GetComponentInChildren<UILabel> (nowAddSpeedWarnGO);
				myLabel.color = new Color (0f, 1f, 1f);
				myLabel.fontSize = 35;
				LanguageManager.Instance.SetSpriteTextWithStringId (myLabel, "fight.addspeedopenwarn", new object[] { backOTopen });
				TweenPosition tween = nowAddSpeedWarnGO.AddComponent<TweenPosition> ();
				tween.from = nowAddSpeedWarnGO.transform.localPosition;
				tween.to = new Vector3 (0f, 120f, 0f);
				tween.duration = 0.8f;
				tween.callWhenFinished = "DestroyAddSpeedWarnGO";
				tween.eventReceiver = gameObject;
			}
			return;
		}

		switch (speedSet)
		{
		case 1:
			speedSet = 2;
			break;
		case 2:
			uint addSpeedOpenLevel = (uint)ConfigInstance.Instance().GetConstantFloatValue(403);
			if (HeroData.Instance.HeroLevel >= addSpeedOpenLevel)
				speedSet = 3;
			else
				speedSet = 1;
			break;
		case 3:
			speedSet = 1;
			break;
		}

		RefreshFightSpeedAndBtn();

	}
	void DestroyAddSpeedWarnGO(UITweener tween)
	{
		if (nowAddSpeedWarnGO != null)
		{
			GameObject.Destroy (nowAddSpeedWarnGO);
		}
	}

	private OneCharactor GetCharactor(uint fighter,uint charPos)
	{
		if (fighter == 1)
		{
			if (!leftNowFighter.fightCharactors.ContainsKey(charPos))
			{
				Debug.Log("leftNowFighter not contain charactorpos:"+charPos);
				return null;
			}
			return 	 leftNowFighter.fightCharactors[charPos];
		}
		else if (fighter == 2)
		{
			if (!rightNowFighter.fightCharactors.ContainsKey(charPos))
			{
				Debug.Log("rightNowFighter not contain charactorpos:"+charPos);
				return null;
			}
			return 	 rightNowFighter.fightCharactors[charPos];
		}
		else
		{
			Debug.LogError("wrong fighter:"+fighter);
			return null;
		}
	}

	private void MoveEnd(UITweener tweener)
	{
		object[] objs = tweener.data as object[];
		OneCharactor attacker = (OneCharactor)objs[0];
		UIHelper.AddChild(attacker.effectAnchor, PrefabManager.Instance().GetGameObject(Consts.SkillPrefabPath + Consts.RS_HuiChen));
		EAttackType atkType = (EAttackType)objs[1];
		PlayAttackAnim(attacker,atkType);

		TweenPosition tp = attacker.GetComponent<TweenPosition>();
		if (tp != null)
			Destroy(tp);

	}

	private bool randomResult1 {
		get {
			if (randomResult1s.ContainsKey (nowRoundIdx) && randomResult1s [nowRoundIdx].ContainsKey (nowAttackPrimitiveIdx))
				return randomResult1s [nowRoundIdx] [nowAttackPrimitiveIdx];
			else
				return false;
		}
		set {
			if (!randomResult1s.ContainsKey(nowRoundIdx))
				randomResult1s[nowRoundIdx] = new Dictionary<int, bool>();
			randomResult1s[nowRoundIdx][nowAttackPrimitiveIdx] = value;
		}
	}

	private bool randomResult2 {
		get {
			if (randomResult2s.ContainsKey (nowRoundIdx) && randomResult2s [nowRoundIdx].ContainsKey (nowAttackPrimitiveIdx))
				return randomResult2s [nowRoundIdx] [nowAttackPrimitiveIdx];
			else
				return false;
		}
		set {
			if (!randomResult2s.ContainsKey (nowRoundIdx))
				randomResult2s [nowRoundIdx] = new Dictionary<int, bool> ();
			randomResult2s [nowRoundIdx] [nowAttackPrimitiveIdx] = value;
		}
	}

	void PlayAttackAnim(OneCharactor attacker,EAttackType attackType)
	{
		switch (attackType)
		{
		case EAttackType.AttackType_Close:
			attacker.PlayAnim(OneCharactor.CharactorAnim.Anim_NormalFight,false,PlayAttackEffect,true, 0.5f);
			break;
		case EAttackType.AttackType_Distance:
			attacker.PlayAnim(OneCharactor.CharactorAnim.Anim_SkillFight,false,PlayAttackEffect,true, 0.5f);
			break;
		default:
			break;
		}
		if (nowAttackPrimitive.compose_skill_id == 0)
		{
			uint audioNormalRatio = (uint)ConfigInstance.Instance().GetConstantFloatValue(202);
			if(!reviewNow)
				randomResult1 = UIHelper.RandomChecker(audioNormalRatio);
			if (fightType == FightType.FirstFight || randomResult1) 
			{
				ItemBase atkIb = ConfigInstance.Instance ().GetItem (attacker.templateId);
				//是否播放强调语音
				if (null != atkIb)
				{
					
					if (atkIb.Quality <= 2 || nowAttackPrimitive.attackers[0].skill == 0) 
					{
						SoundManager.Instance().PlayEffect(attacker.attackClip);
					}
					else
					{
						if(!reviewNow)
							randomResult2 = UIHelper.RandomChecker(5000);
						if(randomResult2)
							SoundManager.Instance().PlayEffect(attacker.attackClip); //强调语音
						else
						{
							WarriorBase wb = ConfigInstance.Instance().GetWarriorById(atkIb.SublistID);
							FightAnimaBase fab = ConfigInstance.Instance().GetFightAnimaById(wb.fightAnimId);
							if(this.warriorType2AudioPath.ContainsKey(fab.m_WarriorType) && this.warriorType2AudioPath[fab.m_WarriorType].Count > 0)
							{
								int num = UnityEngine.Random.Range(0, this.warriorType2AudioPath[fab.m_WarriorType].Count);
								string audioPath = this.warriorType2AudioPath[fab.m_WarriorType][num];
								SoundManager.Instance().PlaySound(audioPath);
							}
						}
					}
				}
			}
		}
	}

	void PlayAttackEffect()
	{
		attackIdx ++;

		if (this.nowAttackPrimitive.compose_skill_id == 0 && this.nowAttackPrimitive.fight_reason == 0) {
			RefreshComposeSkillInfo (true);
		}

		if (attackIdx >= nowAttackPrimitive.attackers.Count)
		{
			attackIdx = 0;
			SetCurrentFightState(EFightState.EFS_ProccessShowAttackedEffectAndLeftAttackeder);
		}
	}

	void PlayAttackedAnim()
	{
		SetHurtBlence();
	}
	void SetHurtBlence()
	{
		attackedEffectIdx = 0;
		SetCurrentFightState(EFightState.EFS_ProccessHurtBelance);
	}
	void MoveToPrimiPos(UITweener tweener)
	{
		uint pos = (uint)tweener.data;
		TweenPosition tp = tweener as TweenPosition;
		tp.from = tp.transform.localPosition;
		if (pos == 1u)
		{
			tp.to = tp.transform.localPosition + new Vector3 (70f, 0f, 0f);
		} else {
			tp.to = tp.transform.localPosition + new Vector3 (-70f, 0f, 0f);
		}

		tp.duration = 0.12f;
		tp.delay = 0f;
		tp.callWhenFinished = "AttackedCount";
		tp.eventReceiver = gameObject;
		tp.ResetToBeginning ();
		tp.enabled = true;
	}
	void AttackerToPrimiPosCount()
	{
		attackerToPrimiPosCount++;
		this.AttackPrimitiveOver ();
	}
	void AttackedCount()
	{
		attackedIdx ++;
		this.AttackPrimitiveOver ();
	}
	void AttackPrimitiveOver()
	{
		if (attackedIdx >= nowAttackPrimitive.defenders.Count
		    && attackerToPrimiPosCount >= nowAttackPrimitive.attackers.Count) {
			// reset char position
			for (int i = 0; i < nowAttackPrimitive.defenders.Count; i ++) {
				OneCharactor js =GetCharactor(nowAttackPrimitive.defenders[i].camp, nowAttackPrimitive.defenders[i].pos);
				iTween[] tweens = js.charactorAnchor.GetComponentsInChildren<iTween>();
				for (int j = 0; j < tweens.Length; j++) {
					Destroy(tweens[j]);
				}
				Renderer re = NGUITools.GetComponentInChildren<SkinnedMeshRenderer>(js.gameObject);
				if (re != null)
				{
					for (int matIdx = 0; matIdx < re.materials.Length; matIdx++)
					{
						re.materials[matIdx].SetColor(iTween.NamedValueColor._Color.ToString(), Color.white);
					}
				}
			}
			// turn attackedIdx reset;
			attackedIdx = 0;
			attackerToPrimiPosCount = 0;

			if (nowAttackPrimitive.defenders[0].camp == 1 && leftNowFighter.hasDeadCharactorInDefender
			    || nowAttackPrimitive.defenders[0].camp == 2 && rightNowFighter.hasDeadCharactorInDefender) {
				Invoke ("SetCurrnetFightStateAsAttackedReslut", 0.3f);
			} else {
				SetCurrnetFightStateAsAttackedReslut ();
			}
		}
	}
	void SetCurrnetFightStateAsAttackedReslut()
	{
		SetCurrentFightState(EFightState.EFS_ProccessAttackedReslut);
	}

	private void PlayNowCompareInnerPower()
	{
		SetCurrentFightState(EFightState.EFS_Waiting);
		Time.timeScale = 1.0f;
		UISprite fight =spriteLink.GetPackedSprite("fight");
		Vector3 posi = fight.transform.localPosition;
		fight.gameObject.SetActive(false);
		GameObject anim = UIHelper.AddChild(fight.transform.parent.gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_03Fight_ComposeInnerStartFightAnim));
		anim.transform.localPosition = posi;

		HideDestroyGameObject test = anim.GetComponent<HideDestroyGameObject> ();
		test.SetHideDelegate (this.AfterFightAnim);
	}
	void AfterFightAnim()
	{
		nowCompareInnerPowerGO = UIHelper.AddChild (fightUI.FindChild("CompareRoot").gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_03Fight_ComposeInnerPowerStartAnim));
		nowCompareInnerPowerGO.GetComponent<CompareInnerPowerController> ().Init (this.leftNowFighter, this.rightNowFighter, this.nowSequence.compare_inner_power, OnCompareInnerPowerOver, this.reviewNow);
		spriteLink.GetTransform("top").gameObject.SetActive(false);
	}

	void OnCompareInnerPowerOver()
	{
		spriteLink.GetTransform("top").gameObject.SetActive(true);
		this.SetCurrentFightState(EFightState.EFS_NewSequence);
	}

	#region StateActions

	void SetCurrentFightState(object obj) {

		EFightState newState = (EFightState)(int)obj;
		float nowTime = Time.time;

		if (ShowSetStateLog)
		{
			Debug.Log("Now Fight State is:"+newState + ", Now Round:" + nowRoundIdx + ", Now AttackPrimitives: " + nowAttackPrimitiveIdx);

		}

		nowFightState = newState;
	}

	void FighterEntry()
	{
		BlockManager.Instance().HideLoading();
		SetCurrentFightState(EFightState.EFS_Waiting);
		this.CallBirthAnim(null);
	}

	void LoadFighter()
	{
		leftCampContent.nowCampHeroIdx = (int)nowSequence.group1;
		rightCampContent.nowCampHeroIdx = (int)nowSequence.group2;
		RefreshCampShow(true);
		RefreshCampShow(false);
		DestroyLoadFightAnim();
		spriteLink.GetPackedSprite("fight").spriteName = "005ZhanDou04";
		spriteLink.GetPackedSprite("fight").transform.localScale = Vector3.one;
	}

	void NewAttackPrimitive()
	{
		if (nowAttackPrimitiveIdx < nowRound.attacks.Count) {
			nowAttackPrimitive = nowRound.attacks [nowAttackPrimitiveIdx];
			if (nowAttackPrimitive.attackers.Count == 0 || nowAttackPrimitive.defenders.Count == 0) {
				Debug.LogError ("Error AttackPrimitive, Attackers Count: " + nowAttackPrimitive.attackers.Count + ", Defenders Count: " + nowAttackPrimitive.defenders.Count);			
				return;		
			}

			if (nowAttackPrimitive.fight_reason == 1) {
				OneCharactor oc = GetCharactor (nowAttackPrimitive.attackers [0].camp, nowAttackPrimitive.attackers [0].pos);
				oc.ShowText ("LJ", 0, 1);
			} else if (nowAttackPrimitive.fight_reason == 2) {
				OneCharactor oc = GetCharactor (nowAttackPrimitive.attackers [0].camp, nowAttackPrimitive.attackers [0].pos);
				oc.ShowText ("ZJ", 0, 1);
			}

			nowAttackPrimitiveIdx++;
			SetCurrentFightState (EFightState.EFS_ProccessPhasicAndStrategySkill);
		} else {
			SetCurrentFightState (EFightState.EFS_NewRound);
		}

	}

	void PlayNowRound()
	{
		LanguageManager.Instance.SetSpriteTextWithStringId (roundLabel, "static.fightround", new object[]{ nowRoundIdx + 1 });
	
		UISprite round = spriteLink.GetPackedSprite ("round");
		SpriteFillDynmicEffect sfde = round.GetComponent<SpriteFillDynmicEffect> ();
		sfde.MoveToFillAmount ((nowRoundIdx + 1) / 5f);

		if (this.showEndButtonAfterFirstRound && nowRoundIdx == 1) {
			this.ShowEndFightBtn (true);
		}

	}

	void NewRound()
	{
		if (nowRoundIdx < nowSequence.rounds.Count) {
			nowAttackPrimitiveIdx = 0;
			nowRound = nowSequence.rounds [nowRoundIdx];

			PlayNowRound();

			nowRoundIdx++;
			SetCurrentFightState (EFightState.EFS_ProccessStatuBelance);
		} else {
			if (nowSequence.compare_inner_power == null) {
				SetCurrentFightState (EFightState.EFS_NewSequence);
			} else {
				SetCurrentFightState (EFightState.EFS_ProccessCompareInnerPower);
			}
		}
	}

	void NewSequnece()
	{
		if (nowSequenceIndex < _procedure.sequences.Count) {
			nowRoundIdx = 0;
			LanguageManager.Instance.SetSpriteText (roundLabel, string.Empty);
			UISprite round = spriteLink.GetPackedSprite ("round");
			SpriteFillDynmicEffect sfde = round.GetComponent<SpriteFillDynmicEffect> ();
			if (sfde == null)
			{
				sfde = round.gameObject.AddComponent<SpriteFillDynmicEffect>();
				sfde.Init(SpriteFillDynmicEffect.SpriteShapeType.Circle, 65f, round.transform.parent.parent, null);
			}
			sfde.SetFillAmount(0);

			nowSequence = _procedure.sequences [nowSequenceIndex];
			nowSequenceIndex++;
			SetCurrentFightState (EFightState.EFS_LoadFighter);
		} else {
			
			isPlaying = false;
			Time.timeScale = 1.0f;

			if (leftCSParent.childCount > 0) {
				foreach (Transform child in leftCSParent) {
					if (child != null)
					{
						GameObject.Destroy (child.gameObject);
					}
				}
				leftCSParent.DetachChildren ();
			}
			if (rightCSParent.childCount > 0) {
				foreach (Transform child in rightCSParent) {
					if (child != null)
					{
						GameObject.Destroy (child.gameObject);
					}
				}
				rightCSParent.DetachChildren ();
			}
			if ((isWin && _endWinTalkId != 0) || (!isWin && _endLoseTalkId != 0)) {
				Invoke ("CallEndTalk", 0.7f);
			} else {
				this.ShowEvaluateAnim ();
			}

		}
	}

	void CallEndTalk()
	{
		if (isWin && _endWinTalkId != 0) {
			this.InitEndTalk (_endWinTalkId, this.ShowEvaluateAnim, null);
			_endWinTalkId = 0;
		}else if (!isWin && _endLoseTalkId != 0) {
			this.InitEndTalk (_endLoseTalkId, this.ShowEvaluateAnim, null);
			_endLoseTalkId = 0;
		} 
	}

	string GetStatuSpriteNameByStatuId(uint statuId)
	{
		return string.Empty;
	}

	void CalculateStatus(PBStatusBalances status)
	{
		if (status == null || status.status_balances.Count == 0) {
			return;
		}
		for (int i = 0 ; i < status.status_balances.Count; i++) {
			PBStatusBalance statusOne = status.status_balances [i];
			OneCharactor oc = GetCharactor (statusOne.camp, statusOne.pos);
			oc.ShowText (GetStatuSpriteNameByStatuId (statusOne.status), (int)(statusOne.recover - statusOne.hurt), 1);
			oc.NowHP -= (int)statusOne.hurt;
			oc.NowHP += (int)statusOne.recover;
		}
	}
		
	void StatuBelance()
	{
		CalculateStatus (nowRound.status_balances1);
		CalculateStatus (nowRound.status_balances2);

		foreach (OneCharactor oc in leftNowFighter.fightCharactors.Values) {
			oc.StatuBalance((uint)this.nowRoundIdx);
		}
		foreach (OneCharactor oc in rightNowFighter.fightCharactors.Values) {
			oc.StatuBalance((uint)this.nowRoundIdx);
		}
		SetCurrentFightState (EFightState.EFS_NewAttackPrimitive);

	}
	#endregion
}
