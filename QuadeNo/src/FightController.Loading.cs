/*
 * Builds the fight screen and loads everything a fight needs before playback starts. InnerInit
 * creates the fight scene once and wires its UI. GetAllResourcesPath fills resPaths from fixed
 * prefabs, configured audio ranges and every skill used in primiProcedure. Those paths are then
 * loaded in one of two ways: LoadAllResources loads them all at once, while ConstructLoadRange
 * with StepLoadResources loads them in chunks. AfterResourcesLoaded rebuilds both camps and moves
 * the fight state machine forward. The birth-animation callbacks count arrived characters, so the
 * companion or begin-talk step only starts after both sides are in place.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using data;

public partial class FightController : MonoBehaviour
{
    /* 初始化 */
    private void InnerInit()
    {
        // isInited makes this a one-time setup, so AfterResourcesLoaded can call it every time
        // without rebuilding the UI.
        if (!isInited)
        {
            isInited = true;
            // The scene object is only instantiated when none exists yet, so a scene that is still
            // held is reused.
            if (nowFightSenceGO == null)
            {
                nowFightSenceGO = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_03FightScene02)) as GameObject;
                // The scene is attached through GameSceneController when it exists, and through
                // RoleSceneController otherwise. The same fallback is used below to get the camera
                // rect.
                if (GameSceneController.Instance != null)
                {
                    GameSceneController.Instance.ShowGO(0, 14, nowFightSenceGO);
                }
                else
                {
                    RoleSceneController.Instance.ShowGO(0, 2, nowFightSenceGO);
                }
            }
            
            // rect is the screen size of camera 0. It sizes the background and places the top and
            // bottom UI further down.
            Rect rect;
            if (GameSceneController.Instance != null)
            {
                GameSceneController.Instance.HideNowPanel();
                rect = GameSceneController.Instance.GetScreenSizeOfCamera(0);
            }
            else
            {
                rect = RoleSceneController.Instance.GetScreenSizeOfCamera(0);
            }
			
			spriteLink = nowFightSenceGO.GetComponent<SpriteLink>();
            blackBG = spriteLink.GetPackedSprite("bg");

            fightRoot = spriteLink.GetTransform("fightRoot");
            fightRoot.transform.localPosition = Vector3.zero;

            fightUI = spriteLink.GetTransform("fightUI");

            // Compose-skill icons are parented under these csIcon nodes; InitComposeSkillInfo
            // clears and refills them for each side.
            leftCSParent = fightUI.FindChild("TopUI").FindChild("Top").FindChild("left").FindChild("csIcon");
            rightCSParent = fightUI.FindChild("TopUI").FindChild("Top").FindChild("right").FindChild("csIcon");

            sceneBG = spriteLink.GetTransform("sceneBG");
            FightBGConfig fightBgConfig = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_FightBG) as FightBGConfig;
            FightBGTemplate fightBg;
            // The fight type picks both the background and the music path. Some types use fixed
            // background ids, while Rob, JoustFight, unknown types and a Common fight with no
            // dungeon controller get a random background.
            switch (_fightType)
            {
                case FightType.Common:
                    if (NewSingleDungeonController.Instance != null)
                    {
                        fightBg = fightBgConfig.GetFightBGById(NewSingleDungeonController.Instance.FightBGId);
                        FIGHT_MUSIC_PATH = ConfigInstance.Instance().GetConstantStringById(204);
                    }
                    else
                    {
                        fightBg = fightBgConfig.GetRandomBG();
                        FIGHT_MUSIC_PATH = FIGHT_DEFAULT_MUSIC_PATH;
                    }
                    break;
                case FightType.SwordArena:
                    fightBg = fightBgConfig.GetFightBGById(Consts.SwordFightBgId);
                    FIGHT_MUSIC_PATH = ConfigInstance.Instance().GetConstantStringById(205);
                    break;
                case FightType.Rob:
				case FightType.JoustFight:
                    fightBg = fightBgConfig.GetRandomBG();
					FIGHT_MUSIC_PATH = ConfigInstance.Instance().GetConstantStringById(205);
                    break;
                case FightType.WorldBoss:
                    fightBg = fightBgConfig.GetFightBGById(Consts.WorldBossFightBgId);
                    FIGHT_MUSIC_PATH = ConfigInstance.Instance().GetConstantStringById(206);
                    break;
                default:
                    fightBg = fightBgConfig.GetRandomBG();
                    FIGHT_MUSIC_PATH = FIGHT_DEFAULT_MUSIC_PATH;
                    break;
            }
            // An empty configured music path falls back to the default, so PlayMusic in
            // AfterResourcesLoaded always gets a path.
            if (FIGHT_MUSIC_PATH == string.Empty)
            {
                FIGHT_MUSIC_PATH = FIGHT_DEFAULT_MUSIC_PATH;
            }

            // Reuses an existing UISprite on sceneBG or adds one, so repeated setup never stacks
            // two sprites on the same node.
            UISprite sceneBgSprite = sceneBG.GetComponent<UISprite>() == null ? sceneBG.gameObject.AddComponent<UISprite>() : sceneBG.GetComponent<UISprite>();
            UIAtlas fightBgAtlas = ResourceLoader.GetAtlas(fightBg.atlasResName);
            // When the atlas cannot be loaded, the sprite keeps its previous atlas, size and
            // color.
            if (fightBgAtlas != null)
            {
                sceneBgSprite.atlas = fightBgAtlas;
                sceneBgSprite.spriteName = fightBg.spriteName;
                // The background is 5% larger than the screen on each axis, so its edges stay off
                // screen; for a 960x640 rect it becomes 1008x672.
                sceneBgSprite.width = (int)(rect.width * 1.05f);
                sceneBgSprite.height = (int)(rect.height * 1.05f);
                // For Common fights, startFightData must be an object[] whose first element is a
                // boxed uint map id. Any other shape makes these casts throw.
                if (fightType == FightType.Common)
                {
                    object[] localData = (object[])startFightData;
                    uint startFightMapId = (uint)localData[0];

                    // Map ids of 1000000 or more get a fixed tint; lower ids are reset to white,
                    // so no tint from an earlier fight carries over.
                    if(startFightMapId >= 1000000){
						sceneBgSprite.color = new Color(255.0f/255,206.0f/255,169.0f/255);
					}else{
						sceneBgSprite.color = Color.white;
					}
                }
            }
			
            sceneBG.transform.localScale = Vector3.one;

            roundLabel = spriteLink.GetSpriteText("round");
            // The round text is cleared here so no value from an earlier fight shows before the
            // first round updates it.
            roundLabel.text = string.Empty;

            UIButton endFightBtn = spriteLink.GetButton("endFightBtn");
            UIButtonMessage btnMsg = endFightBtn.gameObject.GetComponent<UIButtonMessage>();
            // The click handler is added only when missing, so repeated setup does not attach a
            // second UIButtonMessage.
            if (btnMsg == null)
            {
                btnMsg = endFightBtn.gameObject.AddComponent<UIButtonMessage>();
            }
            btnMsg.functionName = "OnClickEndFight";
            btnMsg.target = gameObject;

            // Pins the top UI 20 units below the top edge of the screen and the bottom UI 35 units
            // above the bottom; for a 640-high rect that gives y = 300 and y = -285.
            spriteLink.GetTransform("topUI").localPosition = new Vector3(0, rect.height / 2 - 20, 0);
            spriteLink.GetTransform("bottomUI").localPosition = new Vector3(0, -rect.height / 2 + 35, 0);
            // A zero scale keeps the bottom UI hidden until other code scales it up.
            spriteLink.GetTransform("bottomUI").localScale = Vector3.zero;

            UIButton addSpeedBtn = spriteLink.GetButton("addSpeedBtn");
            btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(addSpeedBtn.gameObject);
            btnMsg.target = gameObject;
            btnMsg.functionName = "OnClickAddSpeed";

            // The speed is read from the player's saved settings; if no saved setting exists,
            // speedSet keeps its current value.
            PBGameSetting spd = HeroData.Instance.GameSettingGetValue(EClientSaveData.FightSpeed);
            if (spd != null)
            {
                speedSet = spd.int_val;
            }

            // 加载战士的预设
            fightCharactorPrefab = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_03FightCharactor);
            // These two prefabs are only cached here; the objects are created from them by other
            // code.
            oneCampHeroPrefab = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_03Fight_CampHeroHead);
        }
    }

    /* 场景背景播放进入或退出动画 */
    private void ControlSceneBg(bool enter, float enterCoverAlph = 1.0f, bool coverHero = false)
    {
        // enter fades the blackBG cover in to enterCoverAlph, and false fades it out again using
        // the "exit" tween. isExist records whether the cover is currently shown.
        if (enter)
        {
            // If blackBG has no "enter" tween, nothing happens and isExist stays unchanged.
            UITweener uiTweener = UITweener.GetEvent(blackBG.gameObject, "enter");
            if (uiTweener == null)
            {
                return;
            }

            TweenAlpha alph = uiTweener as TweenAlpha;
            // The enter tween only restarts when the cover is not already shown or the target
            // alpha has changed. Repeated calls with the same alpha therefore do not replay the
            // fade.
            if (!isExist || alph.to != enterCoverAlph)
            {
                // coverHero picks the cover's depth: z = -50 when it should cover the heroes, z =
                // 50 otherwise.
                if (coverHero)
                {
                    blackBG.transform.localPosition = new Vector3(0, 0, -50);
                }
                else
                {
                    blackBG.transform.localPosition = new Vector3(0, 0, 50);
                }
                alph.to = enterCoverAlph;
                uiTweener.ResetToBeginning();
                uiTweener.enabled = true;
                isExist = true;
            }
        }
        else
        {
            UITweener uiTweener = UITweener.GetEvent(blackBG.gameObject, "exit");
            if (uiTweener == null)
            {
                return;
            }

            UITweener enterTweener = UITweener.GetEvent(blackBG.gameObject, "enter");
            if (enterTweener == null)
            {
                return;
            }

            TweenAlpha enterTweenAlpha = enterTweener as TweenAlpha;
            if (enterTweenAlpha == null)
            {
                return;
            }

            // The exit fade only runs if the cover was shown. Its start alpha is copied from the
            // enter tween's target, so the fade-out begins at the alpha the cover actually
            // reached.
            if (isExist)
            {
                (uiTweener as TweenAlpha).from = enterTweenAlpha.to;
                uiTweener.ResetToBeginning();
                uiTweener.enabled = true;
                isExist = false;
            }
        }
    }

    /* 获取所有需要加载的资源路径 */
    private void GetAllResourcesPath()
    {
        // The path list is rebuilt from scratch on each call; a repeated path is added again each
        // time it appears.
        resPaths.Clear();

        // Constant array 201 holds one entry per warrior type, and the type key is the index plus
        // one. An entry whose first two values are 3001 and 3003 gives type 1 the ids "3001",
        // "3002" and "3003", and each id is also queued for loading.
        ArrayList warriorAudios = ConfigInstance.Instance().GetConstantArrayById(201);
        if (warriorAudios != null)
        {
            warriorType2AudioPath.Clear();
            for (int i = 0; i < warriorAudios.Count; ++i)
            {
                ArrayList oneTypeAudios = warriorAudios[i] as ArrayList;
                // Every type gets a list, even an empty one when its entry has fewer than two
                // values, so lookups by type always find a key.
                warriorType2AudioPath[(uint)(i + 1)] = new List<string>();
                if (oneTypeAudios != null && oneTypeAudios.Count > 1)
                {
                    // Both bounds are inclusive and are parsed from their string form; a value
                    // that does not parse as an int makes int.Parse throw.
                    for (int audioId = int.Parse(oneTypeAudios[0].ToString()); audioId <= int.Parse(oneTypeAudios[1].ToString()); ++audioId)
                    {
                        resPaths.Add(audioId.ToString());
                        warriorType2AudioPath[(uint)(i + 1)].Add(audioId.ToString());
                    }
                }
            }
        }
        // These fixed prefabs and skill animations are needed by every fight, whatever skills it
        // uses.
        resPaths.Add(Consts.GamePrefabPath + Consts.GM_03Fight_CS_CD);

        resPaths.Add(Consts.GamePrefabPath + Consts.GM_03Fight_StartAnim);
        resPaths.Add(Consts.SkillPrefabPath + Consts.RS_HuiChen);
        resPaths.Add(Consts.GamePrefabPath + Consts.GM_03Fight_ComposeInnerStartFightAnim);
        resPaths.Add(Consts.GamePrefabPath + Consts.GM_03Fight_ComposeInnerPowerStartAnim);
        resPaths.Add(Consts.SkillPrefabPath + Consts.RS_ComposeSceneAnim);
        resPaths.Add(Consts.GamePrefabPath + Consts.GM_03Fight_CSSkillName);
        resPaths.Add(Consts.SkillPrefabPath + Consts.RS_ComposeSkillAni);
        resPaths.Add(Consts.GamePrefabPath + Consts.GM_03Fight_SkillName);
        resPaths.Add(Consts.GamePrefabPath + Consts.GM_03Fight_SkillNameLeft);
        resPaths.Add(Consts.GamePrefabPath + Consts.GM_03Fight_SkillNameRight);
        resPaths.Add(Consts.SkillPrefabPath + Consts.RS_AttackedAnim);
        resPaths.Add(Consts.SkillPrefabPath + Consts.RS_ComposeHeroAnim);
        resPaths.Add(Consts.GamePrefabPath + Consts.GM_03Fight_ValuateWinAnim);
        resPaths.Add(Consts.GamePrefabPath + Consts.GM_03Fight_ValuateLoseAnim);
        resPaths.Add(Consts.GamePrefabPath + Consts.GM_03Fight_ValuateStar);
        resPaths.Add(Consts.GamePrefabPath + Consts.GM_03FightValuate);
        resPaths.Add(Consts.GamePrefabPath + Consts.GM_03FightValuate_Res);
        resPaths.Add(Consts.GamePrefabPath + Consts.Ani013_DiZiShengJi);

        // Walks every sequence, round and attack of primiProcedure, so any skill effect the fight
        // plays is loaded before playback.
        for (int sq = 0; sq < primiProcedure.sequences.Count; ++sq)
        {
            PBFightSequence fs = primiProcedure.sequences[sq];
            for (int round = 0; round < fs.rounds.Count; ++round)
            {
                PBRound fr = fs.rounds[round];
                for (int attack = 0; attack < fr.attacks.Count; ++attack)
                {
                    PBAttackPrimitive ap = fr.attacks[attack];
                    // A compose_skill_id of 0 means the attack has no compose skill. Each failed
                    // config lookup skips only the compose-skill part; the attacker and defender
                    // loops below still run.
                    if (ap.compose_skill_id != 0)
                    {
                        ComposeSkillBase csk = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_ComposeSkill) as ComposeSkillConfig).GetComposeSkillById(ap.compose_skill_id);
                        if (csk == null)
                        {
                            continue;
                        }
                        resPaths.Add(csk.clipPath);

                        ItemBase composeSkillItem = ConfigInstance.Instance().GetItem(csk.skillId);
                        if (composeSkillItem == null)
                        {
                            continue;
                        }
                        // A compose skill is found through its item: the item's SublistID is the
                        // key into the skill config. Both its skill effect and its ready effect
                        // are queued.
                        SkillBase composeSkill = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Skill) as SkillConfig).GetSkillById(composeSkillItem.SublistID);
                        if (composeSkill == null)
                        {
                            continue;
                        }
                        resPaths.Add(composeSkill.skillEffect);
                        resPaths.Add(composeSkill.readyEffect);
                    }

                    for (int attacker = 0; attacker < ap.attackers.Count; ++attacker)
                    {
                        PBAttacker pba = ap.attackers[attacker];
                        // For attackers, only the ready effect is queued; for defenders below,
                        // only the skill effect is queued.
                        if (pba.skill != 0)
                        {
                            ItemBase skillItem = ConfigInstance.Instance().GetItem(pba.skill);
                            if (skillItem != null)
                            {
                                SkillBase skill = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Skill) as SkillConfig).GetSkillById(skillItem.SublistID);
                                if (skill != null)
                                {
                                    resPaths.Add(skill.readyEffect);
                                }
                            }
                        }
                    }

                    for (int defender = 0; defender < ap.defenders.Count; ++defender)
                    {
                        PBDefender pbd = ap.defenders[defender];
                        if (pbd.skill != 0)
                        {
                            ItemBase skillItem = ConfigInstance.Instance().GetItem(pbd.skill);
                            if (skillItem != null)
                            {
                                SkillBase skill = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Skill) as SkillConfig).GetSkillById(skillItem.SublistID);
                                if (skill != null)
                                {
                                    resPaths.Add(skill.skillEffect);
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /* 加载资源 */
    private IEnumerator LoadAllResources()
    {
        // Loads one resource per frame by yielding after each, so a long list is spread over
        // frames. Loaded objects go into allResourceObj.
        for (int i = 0; i < resPaths.Count; ++i)
        {
            allResourceObj.Add(ResourceLoader.LoadResourceByName(resPaths[i]));
            yield return 0;
        }
        yield return 0;
        // loadEndDel fires once and is then cleared, so a later load does not call it again unless
        // it is set again.
        if (loadEndDel != null)
        {
            loadEndDel();
            loadEndDel = null;
        }
        // For FirstFight, AfterResourcesLoaded is not called here, so the fight only starts when
        // some other code calls it.
        if (fightType != FightType.FirstFight)
        {
            AfterResourcesLoaded();
        }
    }

    /* 分部加载的部分 */
    //根据总步骤数目构造每一步需要加载的资源数目范围
    private void ConstructLoadRange()
    {
        // Splits resPaths into totalSteps consecutive ranges for StepLoadResources. The ranges are
        // appended to loadRanges, and nothing is added when totalSteps is zero or less.
        if (totalSteps <= 0)
        {
            return;
        }
        int totalCount = resPaths.Count;
        //当资源为空的情况下直接构造空的序列返回
        if (totalCount <= 0)
        {
            for (int i = 0; i < totalSteps; ++i)
            {
                StepLoadRange range = new StepLoadRange();
                range.startIndex = 0;
                range.endIndex = 0;
                loadRanges.Add(range);
            }
            return;
        }
        
        // Every step except the last takes count / steps + 1 items, capped at the total, and the
        // last step takes the rest. For 10 paths in 3 steps, perCount is 4, giving [0,4), [4,8)
        // and [8,10). For 2 paths in 3 steps, perCount is 1, giving [0,1), [1,2) and [2,2).
        int perCount = resPaths.Count / totalSteps + 1;
        int nowEndIndex = 0;
        for (int i = 0; i < totalSteps; ++i)
        {
            StepLoadRange range = new StepLoadRange();
            range.startIndex = nowEndIndex;
            if (i <= totalSteps - 2)
            {
                nowEndIndex = range.startIndex + perCount;
            }
            else
            {
                nowEndIndex = totalCount;
            }
            if (nowEndIndex > totalCount)
            {
                nowEndIndex = totalCount;
            }
            range.endIndex = nowEndIndex;
            loadRanges.Add(range);
        }
    }

    //分步加载
    private IEnumerator StepLoadResources()
    {
        // Loads only the range for the current nowStep; each call to KeepOnStepLoadResources
        // advances by one step. A step past the end only logs a warning.
        if (nowStep >= loadRanges.Count)
        {
            Debug.LogWarning(string.Format("Wrong now step: {0} and total step: {1}", nowStep, loadRanges.Count));
            yield break;
        }
        StepLoadRange range = loadRanges[nowStep];
        for (int i = range.startIndex; i < range.endIndex; ++i)
        {
            allResourceObj.Add(ResourceLoader.LoadResourceByName(resPaths[i]));
            yield return 0;
        }

        yield return 0;

        // stepLoadDel receives the index of the step just finished, before nowStep is advanced.
        if (stepLoadDel != null)
        {
            stepLoadDel(nowStep);
        }
        ++nowStep;
        // After the last step, the end callback fires and the step state is cleared. As in
        // LoadAllResources, FirstFight leaves starting the fight to other code.
        if (nowStep >= totalSteps)
        {
            if (loadEndDel != null)
            {
                loadEndDel();
            }
            stepLoadDel = null;
            totalSteps = 0;
            loadEndDel = null;
            if (fightType != FightType.FirstFight)
            {
                AfterResourcesLoaded();
            }
        }
    }
    //持续加载
    public void KeepOnStepLoadResources()
    {
        // Each call runs one step as a coroutine on this MonoBehaviour, so it needs this object to
        // be active to make progress.
        StartCoroutine(StepLoadResources());
    }

    /* 资源加载完成后的相关处理 */
    public void AfterResourcesLoaded()
    {
        // InnerInit is a no-op after its first run, so this is safe to reach through either
        // loader.
        InnerInit();
        RefreshAddSpeedBtn();
        //触发开始播放战斗音乐
        if (_beginTalkId == 0)
        {
            SoundManager.Instance().PlayMusic(FIGHT_MUSIC_PATH);
        }
        else
        {
            SoundManager.Instance().PlayMusic(FIGHT_TALK_MUSIC_PATH);
        }
        // The cover fades out and the end-fight button is hidden before the new fight starts.
        ControlSceneBg(false);
        ShowEndFightBtn(false);
        UISprite startAnim = spriteLink.GetPackedSprite("fight");
        startAnim.gameObject.SetActive(true);
        // The bottom UI's collider, when present, is enabled so that area takes input again.
        BoxCollider colider = spriteLink.GetTransform("bottomUI").GetComponent<BoxCollider>();
        if (colider != null)
        {
            colider.enabled = true;
        }
        //根据主角战士的阵型来显示人物头像和战士头像
        InitCampContent(true);
        InitCampContent(false);
        nowSequenceIndex = 0;
        BeginPushSequence();
    }
    
    /* 填充固定的序列 */
    private void BeginPushSequence()
    {
        // isPlaying is set first, then the state moves to EFS_NewSequence, which is left to the
        // state machine to handle.
        isPlaying = true;
        SetCurrentFightState(EFightState.EFS_NewSequence);
    }

    /* 根据一方对战的内容 */
    private void InitCampContent(bool isLeftCamp)
    {
        // Replaces the camp's content with a new object. First it destroys the root objects of the
        // previous camp heroes, then it copies the formations of camp1 (left) or camp2 (right)
        // from _procedure.
        OneCampContent campContent = new OneCampContent();
        if (isLeftCamp)
        {
            if (leftCampContent != null)
            {
                for (int i = 0; i < leftCampContent.campHeros.Count; ++i)
                {
                    OneCampHero camphero = leftCampContent.campHeros[i];
                    if (camphero.rootObj != null)
                    {
                        Destroy(camphero.rootObj);
                    }
                }
            }
            // The formations are copied into a new list, so changes to campContent.formations do
            // not touch _procedure.camp1.
            campContent.formations = new List<PBFightFormation>(_procedure.camp1);
            Transform topTransform = spriteLink.GetTransform("top");
            Transform leftTransform = topTransform.FindChild("left");
            campContent.nowCampHeroNameLabel = leftTransform.FindChild("namelabel").GetComponent<UILabel>();
            campContent.nowCampHeroLevelLabel = leftTransform.FindChild("LV/Label").GetComponent<UILabel>();
            campContent.nowCampHeroVipLevelTrans = leftTransform.FindChild("VIP_LV");
            // Assigned only after its labels are found; a missing child transform throws here, and
            // in that case the old content is kept.
            leftCampContent = campContent;
        }
        else
        {
            if (rightCampContent != null)
            {
                for (int i = 0; i < rightCampContent.campHeros.Count; ++i)
                {
                    OneCampHero camphero = rightCampContent.campHeros[i];
                    if (camphero.rootObj != null)
                    {
                        Destroy(camphero.rootObj);
                    }
                }
            }
            campContent.formations = new List<PBFightFormation>(_procedure.camp2);
            Transform topTransform = spriteLink.GetTransform("top");
            Transform rightTransform = topTransform.FindChild("right");
            campContent.nowCampHeroNameLabel = rightTransform.FindChild("nameLabel").GetComponent<UILabel>();
            campContent.nowCampHeroLevelLabel = rightTransform.FindChild("LV/Label").GetComponent<UILabel>();
            campContent.nowCampHeroVipLevelTrans = rightTransform.FindChild("VIP_LV");
            rightCampContent = campContent;
        }
    }

    /* 展示阵营内容 */
    private void RefreshCampShow(bool isSelf)
    {
        // The chosen content is not used further; the work is done by InitFighterContent for the
        // same side.
        OneCampContent campContent = null;
        if (isSelf)
        {
            campContent = leftCampContent;
        }
        else
        {
            campContent = rightCampContent;
        }
        InitFighterContent(isSelf);
    }

    /* 初始化某方战斗者的信息 */
    private void InitFighterContent(bool isSelf)
    {
        // Builds the current fighter for one side from the formation at that camp's
        // nowCampHeroIdx, fills its name, level and VIP labels, places its characters, and sets up
        // their entry tweens.
        OneFighter oneFighter = null;
        OneCampContent oneContent = null;
        if (isSelf)
        {
            oneContent = leftCampContent;
            leftNowFighter = OneFighter.AttachToGO(spriteLink.GetTransform("self").gameObject,
                leftCampContent.formations[leftCampContent.nowCampHeroIdx], isSelf);
            oneFighter = leftNowFighter;
        }
        else
        {
            oneContent = rightCampContent;
            rightNowFighter = OneFighter.AttachToGO(spriteLink.GetTransform("other").gameObject, 
                rightCampContent.formations[rightCampContent.nowCampHeroIdx], isSelf);
            oneFighter = rightNowFighter;
            // For a world boss, each right-side character is shrunk by how much HP it has left.
            // For example, 30 of 100 HP is at or below 40% but above 20%, so its scale is 0.7;
            // above 80% HP the scale stays 1.
            if (_fightType == FightType.WorldBoss)
            {
                foreach (OneCharactor oc in rightNowFighter.fightCharactors.Values)
                {
                    float scaleValue = 1f;
                    if (oc.nowHp <= oc.MaxHP * 0.2f)
                    {
                        scaleValue = 0.6f;
                    }
                    else if (oc.nowHp <= oc.maxHp * 0.4f)
                    {
                        scaleValue = 0.7f;
                    }
                    else if (oc.nowHp <= oc.maxHp * 0.6f)
                    {
                        scaleValue = 0.8f;
                    }
                    else if (oc.nowHp <= oc.maxHp * 0.8f)
                    {
                        scaleValue = 0.9f;
                    }
                    Vector3 charactorScale = oc.charactorAnchor.transform.localScale;
                    // The factor multiplies the anchor's current scale on x and y, and z is set to
                    // 1.
                    oc.charactorAnchor.transform.localScale = new Vector3(charactorScale.x * scaleValue, charactorScale.y * scaleValue, 1);
                }
            }
        }

        LanguageManager.Instance.SetSpriteText(oneContent.nowCampHeroNameLabel, oneFighter.fighterNick);
        oneContent.nowCampHeroLevelLabel.text = string.Empty + oneFighter.fighterLevel;
        // The VIP badge is only shown for a VIP level above 0; otherwise it is hidden so an
        // earlier value does not linger.
        if (oneFighter.fighterVipLevel > 0)
        {
            oneContent.nowCampHeroVipLevelTrans.gameObject.SetActive(true);
            UILabel vipLevelLabel = oneContent.nowCampHeroVipLevelTrans.FindChild("VIP_LV").GetComponent<UILabel>();
            vipLevelLabel.text = string.Empty + oneFighter.fighterVipLevel;
        }
        else
        {
            oneContent.nowCampHeroVipLevelTrans.gameObject.SetActive(false);
        }
                
        foreach (uint c in oneFighter.fightCharactors.Keys)
        {
            // Each character's slot key is turned into a position by GetCharPos, and the result is
            // also kept in oneChar.pos.
            Vector3 charPos = GetCharPos(c, oneFighter.isLeft);
            OneCharactor oneChar = oneFighter.fightCharactors[c];
            oneChar.pos = charPos;
            if (oneFighter.isLeft)
            {
                // Characters are moved under the panel that holds the "self" node (left side) or
                // the "other" node (right side).
                UIHelper.AddGO2ExistPanel(spriteLink.GetTransform("self").parent.gameObject, oneChar.gameObject);
            }
            else
            {
                UIHelper.AddGO2ExistPanel(spriteLink.GetTransform("other").parent.gameObject, oneChar.gameObject);
            }
            oneChar.PlayAnim(OneCharactor.CharactorAnim.Anim_Idle, true, null, true, 1.0f);
            // The final position is set after reparenting and the idle animation. AddBirthAnim
            // then reads it as the tween target and moves the character off screen.
            oneChar.transform.localPosition = charPos;
        }

        AddBirthAnim(oneFighter);
    }

    /* 初始化合体技能相关信息 */
    private void InitComposeSkillInfo(bool isSelf)
    {
        // Finds which compose skills one side can use and rebuilds that side's skill icons. The
        // results go into leftComposeSkills or rightComposeSkills, and the icons are laid out 140
        // units apart: leftwards for the left side, rightwards for the right.
        OneFighter oneFighter = null;
        Transform csParent = null;
        float posXStep = 0;
        Dictionary<uint, ComposeSkillInfo> csInfos = new Dictionary<uint, ComposeSkillInfo>();
        if (isSelf)
        {
            oneFighter = leftNowFighter;
            csInfos = leftComposeSkills;
            csParent = leftCSParent;
            posXStep = -140;
        }
        else
        {
            oneFighter = rightNowFighter;
            csInfos = rightComposeSkills;
            csParent = rightCSParent;
            posXStep = 140;
        }
        csInfos.Clear();
        
        //获取当前装备的合体技id
        List<uint> csIds = new List<uint>();
        // A compose skill id of 0 means the warrior has none, and an id already collected is
        // skipped, so each skill is checked once.
        foreach (uint warriorId in oneFighter.GetWarriorIds())
        {
            uint csid = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_ComposeSkill) as ComposeSkillConfig).GetComposeSkillIdByWarriorTemplateId(warriorId);
            if (csid == 0 || csIds.Contains(csid))
            {
                continue;
            }
            else
            {
                csIds.Add(csid);
            }
        }

        for (int i = 0; i < csIds.Count; ++i)
        {
            ComposeSkillBase csb = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_ComposeSkill) as ComposeSkillConfig).GetComposeSkillById(csIds[i]);
            if (csb != null)
            {
                // A skill is kept only if every warrior it lists passes CheckFightWarrior for this
                // fighter.
                bool isIn = true;
                for (int j = 0; j < csb.warriors.Count; ++j)
                {
                    if (!oneFighter.CheckFightWarrior(csb.warriors[j]))
                    {
                        isIn = false;
                        break;
                    }
                }
                if (isIn)
                {
                    ComposeSkillInfo csInfo = new ComposeSkillInfo();
                    csInfo.csb = csb;
                    csInfos.Add(csIds[i], csInfo);
                }
            }
        }

        // Destroy only takes effect later in the frame, so DetachChildren is also called to clear
        // csParent right away.
        foreach (Transform child in csParent)
        {
            Destroy(child.gameObject);
        }
        csParent.DetachChildren();

        // posIndex only grows for icons actually created, so a skill whose item is missing leaves
        // no gap. On the right side, the third icon sits at x = 280.
        int posIndex = 0;
        foreach (ComposeSkillInfo csInfo in csInfos.Values)
        {
            ItemBase csItem = ConfigInstance.Instance().GetItem(csInfo.csb.skillId);
            if (csItem == null)
            {
                Debug.LogError("Invalid Skill, ID:" + csInfo.csb.skillId);
                continue;
            }
            GameObject csGo = UIHelper.AddChild(csParent.gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_03Fight_CS_CD));
            csGo.transform.localPosition = new Vector3(posXStep * posIndex, 0);
            UILabel labelCS = csGo.transform.FindChild("name").GetComponent<UILabel>();
            if (labelCS != null)
            {
                LanguageManager.Instance.SetSpriteText(labelCS, Consts.ItemQualityColorStr[(EItemQuality)(int)csItem.Quality] + csItem.m_ItemName);
            }
            labelCS = csGo.transform.FindChild("anger").GetComponent<UILabel>();
            if (labelCS != null)
            {
                // The anger counter starts at 0 out of the skill's angerPower.
                labelCS.text = "0/" + csInfo.csb.angerPower;
            }

            IconDynAtlasManager.Instance.SetSprite(csGo.transform.FindChild("Background").GetComponent<UISprite>(), csItem.m_AtlasPath, csItem.m_SpriteName);
            //增加动态填充效果
            UISprite cover = csGo.transform.FindChild("cover").GetComponent<UISprite>();
            SpriteFillDynmicEffect fillDynEffect = cover.gameObject.AddComponent<SpriteFillDynmicEffect>();
            fillDynEffect.Init(SpriteFillDynmicEffect.SpriteShapeType.Square, 39, cover.transform.parent,
                csGo.transform.FindChild("begin").GetComponent<UISprite>());
            fillDynEffect.moveSpeed = 0.8f;
            // The cover's fill starts at zero for each new icon.
            fillDynEffect.SetFillAmount(0);
            csInfo.CSGO = csGo;
            ++posIndex;
        }
    }

    /* 给出生的战士增加出生动画效果 */
    private void AddBirthAnim(OneFighter oneFighter)
    {
        // Each character is moved one screen width off its own side and given a disabled
        // 0.2-second TweenPosition back to its slot. CallBirthAnim enables these tweens later.
        if (oneFighter.isLeft)
        {
            foreach (OneCharactor oneChar in oneFighter.fightCharactors.Values)
            {
                TweenPosition tp = oneChar.gameObject.AddComponent<TweenPosition>();
                Vector3 posTo = oneChar.transform.localPosition;
                oneChar.transform.localPosition = new Vector3(posTo.x - Screen.width, posTo.y, posTo.z);
                tp.enabled = false;
                tp.duration = 0.2f;
                tp.from = oneChar.transform.localPosition;
                tp.to = posTo;
                tp.callWhenFinished = "OnBirthAnimEnd";
                tp.eventReceiver = gameObject;
                // The character is stored in the tween's data so OnBirthAnimEnd can find which
                // fighter to count.
                tp.data = oneChar;
            }
        }
        else
        {
            foreach (OneCharactor oneChar in oneFighter.fightCharactors.Values)
            {
                TweenPosition tp = oneChar.gameObject.AddComponent<TweenPosition>();
                Vector3 posTo = oneChar.transform.localPosition;
                oneChar.transform.localPosition = new Vector3(posTo.x + Screen.width, posTo.y, posTo.z);
                tp.enabled = false;
                // Right-side characters start 0.1 seconds after the left side.
                tp.delay = 0.1f;
                tp.duration = 0.2f;
                tp.from = oneChar.transform.localPosition;
                tp.to = posTo;
                tp.callWhenFinished = "OnBirthAnimEnd";
                tp.eventReceiver = gameObject;
                tp.data = oneChar;
            }
        }
    }

    /* 玩家动画结束的回调 */
    private void DestroyLoadFightAnim()
    {
        // Moves the state machine to EFS_FighterEntry when the loading animation ends.
        SetCurrentFightState(EFightState.EFS_FighterEntry);
    }

    /* 所有战士进入动画的回调 */
    private void CallBirthAnim(object obj)
    {
        // Only the leading entries of the begin talk whose type is ETT_Action are collected; the
        // first entry of another type ends the list.
        List<FightTalkBase> dialogActions = new List<FightTalkBase>();
        if (_beginTalkId != 0)
        {
            List<FightTalkBase> allActions = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_FightTalk) as FightTalkConfig).
                GetFightTalkById(_beginTalkId);
            for (int i = 0; i < allActions.Count; ++i)
            {
                if (allActions[i].actionType != (uint)ETalkType.ETT_Action)
                {
                    break;
                }
                dialogActions.Add(allActions[i]);
            }
        }

        uint companionId = 0;
        if (hasCompanion && mRoc != null)
        {
            companionId = mRoc.card.template_id;
        }

        // Left characters named in a talk action for fighter 1 do not tween. They are counted as
        // born at once, so the arrival count can still reach the total.
        foreach (uint index in leftNowFighter.fightCharactors.Keys)
        {
            bool continueYes = false;
            for (int i = 0; i < dialogActions.Count; ++i)
            {
                if (dialogActions[i].fighterId == 1
                    && dialogActions[i].actionPos.Contains(index))
                {
                    leftNowFighter.birthCharsNum++;
                    continueYes = true;
                    break;
                }
            }
            if (continueYes)
            {
                continue;
            }
            OneCharactor oneChar = leftNowFighter.fightCharactors[index];
            // The companion character on the left is counted as born without tweening; it stays
            // off screen until the companion enters.
            if (hasCompanion && companionId == oneChar.templateId)
            {
                leftNowFighter.birthCharsNum++;
            }
            else
            {
                TweenPosition tp = oneChar.GetComponent<TweenPosition>();
                if (tp != null)
                {
                    tp.enabled = true;
                }
            }
        }
        // Right characters are handled the same way against talk actions for fighter 2; there is
        // no companion check on this side.
        foreach (uint index in rightNowFighter.fightCharactors.Keys)
        {
            bool continueYes = false;
            for (int i = 0; i < dialogActions.Count; ++i)
            {
                if (dialogActions[i].fighterId == 2
                    && dialogActions[i].actionPos.Contains(index))
                {
                    rightNowFighter.birthCharsNum++;
                    continueYes = true;
                    break;
                }
            }
            if (continueYes)
            {
                continue;
            }
            OneCharactor oneChar = rightNowFighter.fightCharactors[index];
            TweenPosition tp = oneChar.GetComponent<TweenPosition>();
            if (tp != null)
            {
                tp.enabled = true;
            }
        }
    }

    private void OnBirthAnimEnd(UITweener tweener)
    {
        // Unity defers Destroy, so tweener.data can still be read below within this frame.
        Destroy(tweener);
        OneCharactor oneChar = (tweener.data as OneCharactor);
        oneChar.belongToFighter.birthCharsNum++;
        // Once both fighters have counted all their characters, the next step runs after a
        // 0.5-second pause.
        if (leftNowFighter.birthCharsNum >= (uint)leftNowFighter.fightCharactors.Count
            && rightNowFighter.birthCharsNum >= (uint)rightNowFighter.fightCharactors.Count)
        {
            Invoke("OnBeginShakeOver", 0.5f);
        }
    }

    private void OnBeginShakeOver()
    {        
        CheckHasCompanion();
    }

    /// <summary>
    /// When a companion is present, the companion prefab is shown with the card image of that
    /// warrior. When it is hidden or clicked, CallCompanionWarriorEnter runs. Without a companion,
    /// the fight starts straight away, or the begin talk starts first if _beginTalkId is set.
    /// </summary>
    private void CheckHasCompanion()
    {
        if (hasCompanion && mRoc != null)
        {
            //显示同伴召唤界面
            nowCompanionGO = UIHelper.AddChild(fightUI.gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + 
                    Consts.GM_03ZhanDou_DaXiaXiangZhu));
            SpriteLink sl = nowCompanionGO.GetComponent<SpriteLink>();

            // The card image is found by a chain of lookups: card template, then item, then
            // warrior, then fight animation. If any lookup fails, the method returns and neither
            // the button nor the hide callback is set.
            ItemBase ib = ConfigInstance.Instance().GetItem(mRoc.card.template_id);
            if (ib == null)
            {
                return;
            }         
            WarriorBase wb = ConfigInstance.Instance().GetWarriorById(ib.SublistID);
            if (wb == null)
            {
                return;
            }
            FightAnimaBase fab = ConfigInstance.Instance().GetFightAnimaById(wb.fightAnimId);
            if (fab == null)
            {
                return;
            }
            
            WarriorDynAtlasManager.Instance.SetSprite(sl.GetPackedSprite("card"), fab.m_ImageAtlasPath, fab.m_ImageSpriteName);
            UIButtonMessage btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(nowCompanionGO);
            btnMsg.target = nowCompanionGO;
            btnMsg.functionName = "OnClickDestroyCompanionGO";

            HideDestroyGameObject hdgo = nowCompanionGO.GetComponent<HideDestroyGameObject>();
            // Hiding the companion object also calls CallCompanionWarriorEnter, the same as a
            // click.
            hdgo.SetHideDelegate(CallCompanionWarriorEnter);
        }
        else
        {
            if (_beginTalkId == 0)
            {
                StartPlayingFightFrames();
            }
            else
            {
                SetCurrentFightState(EFightState.EFS_BeginTalk);
            }
        }
    }

    private void OnClickDestroyCompanionGO()
    {
        // The companion object is destroyed only if it still exists; the companion warrior is told
        // to enter either way.
        if (nowCompanionGO != null)
        {
            Destroy(nowCompanionGO);
        }
        CallCompanionWarriorEnter();
    }
}
