/*
 * Drives the skill presentation part of a fight turn for nowAttackPrimitive, as a chain of state
 * changes and callbacks in which the first attacker is treated as the main attacker.
 * ProccessPhasicAndStrategySkill picks the path. Hate or like screens and plain skills lead to
 * ProccessShowSkillNameAndAttackEffect, the five-element case goes straight to SetHurtBlence, and
 * compose skills run a longer chain from ProccessComposeSkill through hero effects and a name
 * card. Most stages first set the state to waiting. They then hand on through
 * HideDestroyGameObject hide delegates, NGUI tween start or finish callbacks named by string, or
 * Invoke timers. The name and compose paths lead to SetPlayAttackAnimState, whose state runs
 * ProccessShowAttackAnim to move or animate the attackers.
 */
using System.Collections.Generic;
using UnityEngine;
using data;

/// <summary>
/// 战斗UI管理类
/// </summary>
public partial class FightController : MonoBehaviour
{
    #region 方法

    /// <summary>
    /// 处理相性与策略技能
    /// </summary>
    private void ProccessPhasicAndStrategySkill()
    {
        // Set to waiting before anything is spawned; each branch below is what moves the state on
        // again, either through a delegate or by a direct call.
        SetCurrentFightState(EFightState.EFS_Waiting);

        // Only the first attacker's flags decide the branch. They are checked in the order hate,
        // like, five-element, so a hate flag wins over a like flag.
        data.PBAttacker mainAttacker = nowAttackPrimitive.attackers[0];
        OneCharactor mainChar = GetCharactor(mainAttacker.camp, mainAttacker.pos);

        if (mainAttacker.hate_relation)
        {
            // 仇恨势力战
            GameObject phasicGO = null;
            // Left-side main attackers use the base screen prefab; the right side loads the same
            // prefab name with "02" appended.
            if (mainChar.belongToFighter.isLeft)
            {
                phasicGO = UIHelper.AddChild(nowFightSenceGO, ResourceLoader.GetPrefab(Consts.StatusPath + Consts.ST_XXHateScreen));
            }
            else
            {
                phasicGO = UIHelper.AddChild(nowFightSenceGO, ResourceLoader.GetPrefab(Consts.StatusPath + Consts.ST_XXHateScreen + "02"));
            }

            HideDestroyGameObject eventScript = phasicGO.GetComponent<HideDestroyGameObject>();
            // When the hate screen hides, SetShowSkillNameState advances to the skill-name stage;
            // the person effect is attached to the main attacker alongside the screen.
            eventScript.SetHideDelegate(SetShowSkillNameState);
            mainChar.AttachPhasicGO(ResourceLoader.GetPrefab(Consts.StatusPath + Consts.ST_XXHatePerson));
        }
        else if (mainAttacker.like_relation)
        {
            // 相性
            GameObject phasicGO = null;
            if (mainChar.belongToFighter.isLeft)
            {
                phasicGO = UIHelper.AddChild(nowFightSenceGO, ResourceLoader.GetPrefab(Consts.StatusPath + Consts.ST_XXLoveScreen));
            }
            else
            {
                phasicGO = UIHelper.AddChild(nowFightSenceGO, ResourceLoader.GetPrefab(Consts.StatusPath + Consts.ST_XXLoveScreen + "02"));
            }

            HideDestroyGameObject eventScript = phasicGO.GetComponent<HideDestroyGameObject>();
            // Same hand-off as the hate branch: the love screen's hide starts the skill-name
            // stage.
            eventScript.SetHideDelegate(SetShowSkillNameState);
            mainChar.AttachPhasicGO(ResourceLoader.GetPrefab(Consts.StatusPath + Consts.ST_XXLovePerson));
        }
        else if (mainAttacker.is_five_element == 1)
        {
            // 五行之力: the assist stands off the field, so its hit falls on the defenders at once.
            nowEffectPlayOver = true;
            // Marks the effect as over and sets attackerToPrimiPosCount to the full attacker count
            // (3 attackers gives 3) before calling SetHurtBlence, so this path never enters the
            // name, move or attack-animation states.
            attackerToPrimiPosCount = nowAttackPrimitive.attackers.Count;
            SetHurtBlence();
        }
        else
        {
            // 组合技能
            if (nowAttackPrimitive.compose_skill_id == 0)
            {
                // 普通战
                SetShowSkillNameState();
            }
            else
            {
                // 组合技能战
                SetCurrentFightState(EFightState.EFS_ProccessComposeSkill);
            }
        }
    }


    /// <summary>
    /// 设置显示技能名称和播攻击动画状态
    /// </summary>
    private void SetShowSkillNameState()
    {
        // Kept parameterless so it can be passed as a HideDestroyGameObject hide delegate.
        SetCurrentFightState(EFightState.EFS_ProccessShowSkillNameAndAttackEffect);
    }

    // 3/10的获得英雄组合技概率
    private bool randomResult3
    {
        // Results are stored per round index and per attack primitive index in randomResult3s, so
        // a replay can read back the roll made live instead of rolling again.
        get
        {
            if (!randomResult3s.ContainsKey(nowRoundIdx) || !randomResult3s[nowRoundIdx].ContainsKey(nowAttackPrimitiveIdx))
            {
                // A round or primitive that was never rolled reads as false.
                return false;
            }
            return randomResult3s[nowRoundIdx][nowAttackPrimitiveIdx];
        }
        set
        {
            // Creates the inner dictionary on the first write for a round; later writes for the
            // same primitive overwrite its entry.
            if (!randomResult3s.ContainsKey(nowRoundIdx))
            {
                randomResult3s[nowRoundIdx] = new Dictionary<int, bool>();
            }
            randomResult3s[nowRoundIdx][nowAttackPrimitiveIdx] = value;
        }
    }

    /// <summary>
    /// 组合技效果
    /// </summary>
    private void ProccessComposeSkill()
    {
        // 隐藏战报信息
        fightUI.FindChild("TopUI").gameObject.SetActive(false); ;

        // Moves each attacker 96 units down on z so they end up at a lower z than the compose
        // scene animation placed at -75 below; ShowHeroComposeSkillAnim later puts them back at
        // GetCharPos.
        for (int i = 0; i < nowAttackPrimitive.attackers.Count; i++)
        {
            data.PBAttacker tmpAttacker = nowAttackPrimitive.attackers[i];
            OneCharactor tmpchar = GetCharactor(tmpAttacker.camp, tmpAttacker.pos);
            Vector3 pos = tmpchar.transform.localPosition;
            tmpchar.transform.localPosition = new Vector3(pos.x, pos.y, pos.z - 96);
        }

        ControlSceneBg(true, 1, true);
        csSceneGO = UIHelper.AddChild(fightRoot.gameObject, ResourceLoader.GetPrefab(Consts.SkillPrefabPath + Consts.RS_ComposeSceneAnim));
        csSceneGO.transform.localPosition = new Vector3(0f, 0f, -75);

        // Waiting is set after the scene is built; the rest of the compose chain is driven by the
        // ZoomIn finish callback.
        SetCurrentFightState(EFightState.EFS_Waiting);
        data.PBAttacker mainAttacker = nowAttackPrimitive.attackers[0];
        // camp1or2 is true only for camp 1 and is passed to both UseComposeSkill and GetCharPos.
        bool camp1or2 = mainAttacker.camp == 1;
        UseComposeSkill(camp1or2, nowAttackPrimitive.compose_skill_id);
        // The zoom target takes x from slot 0 and y from slot 4; when the 0.1s zoom finishes,
        // PlayUseAnim is called by name.
        ZoomIn(new Vector3(GetCharPos(0, camp1or2).x, GetCharPos(4, camp1or2).y, 0f), "PlayUseAnim");

        // Constant 203 is read as a float and truncated to uint for RandomChecker, so a value of
        // 3.7 becomes 3.
        uint rate = (uint)ConfigInstance.Instance().GetConstantFloatValue(203);
        // When reviewNow is set, the stored result for this round and primitive is reused so
        // playback matches the earlier roll.
        if (!reviewNow)
        {
            // result3是普通播放(≤rate)还是组合技播放(＞rate)
            randomResult3 = UIHelper.RandomChecker(rate);
        }
        // The compose skill's sound plays when the roll succeeded, or always in a first fight; a
        // missing config entry just skips the sound.
        if ((randomResult3 || fightType == FightType.FirstFight))
        {
            ComposeSkillBase composeSkill =
                (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_ComposeSkill)
                    as ComposeSkillConfig).GetComposeSkillById(nowAttackPrimitive.compose_skill_id);
            if (composeSkill != null)
            {
                SoundManager.Instance().PlaySound(composeSkill.clipPath);
            }
        }
    }

    private void PlayUseAnim()
    {
        // Each attacker plays its use animation and gets its own compose effect; only the first
        // effect's hide triggers AfterHeroAnim.
        for (int i = 0; i < nowAttackPrimitive.attackers.Count; i++)
        {
            data.PBAttacker tmpAttacker = nowAttackPrimitive.attackers[i];
            OneCharactor tmpchar = GetCharactor(tmpAttacker.camp, tmpAttacker.pos);
            tmpchar.PlayAnim(OneCharactor.CharactorAnim.Anim_Use);
            // 添加特效
            AddSingleHeroAnim(i);
        }
    }

    private void ShowCSGO()
    {
        // Builds the compose name card under fightUI. Its slots 01 to 05 each hold one attacker
        // portrait, so at most five attackers are shown and unused slots are hidden.
        csSNGO = UIHelper.AddChild(fightUI.gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_03Fight_CSSkillName));
        // Centres the used slots 200 units apart: 3 attackers give baseX = -200 and x positions
        // -200, 0, 200; 1 attacker gives 0.
        float baseX = -((float)nowAttackPrimitive.attackers.Count - 1) / 2f * 200;
        for (int i = 0; i < 5; i++)
        {
            Transform sn0x = csSNGO.transform.FindChild("0" + (i + 1));
            if (i < (int)nowAttackPrimitive.attackers.Count)
            {
                data.PBAttacker tmpAttacker = nowAttackPrimitive.attackers[i];
                OneCharactor tmpchar = GetCharactor(tmpAttacker.camp, tmpAttacker.pos);
                sn0x.localPosition = new Vector3(baseX + i * 200, sn0x.localPosition.y, sn0x.localPosition.z);
                TweenPosition tp = sn0x.GetComponent<TweenPosition>();
                tp.from = sn0x.localPosition;
                // Both ends of the tween keep the slot's new x, so only y and z animate toward the
                // prefab's target.
                tp.to = new Vector3(sn0x.localPosition.x, tp.to.y, tp.to.z);
                Transform sn04 = sn0x.FindChild("04");
                UISprite us = sn04.FindChild("Sprite").GetComponent<UISprite>();
                // The slot portrait is taken from the character's own atlas and sprite name.
                WarriorDynAtlasManager.Instance.SetSprite(us, tmpchar.imageAtlas, tmpchar.imageSpriteName);
            }
            else
            {
                sn0x.gameObject.SetActive(false);
            }
        }
        // Slot 07's tween start calls ShowComposeSkillName to spell out the name, and the card's
        // hide calls ShowHeroComposeSkillAnim, which ends the compose chain.
        TweenPosition tp7 = csSNGO.transform.FindChild("07").GetComponent<TweenPosition>();
        tp7.startEventReceiver = this.gameObject;
        tp7.callWhenStarted = "ShowComposeSkillName";
        HideDestroyGameObject skilltextevent = csSNGO.GetComponent<HideDestroyGameObject>();
        skilltextevent.SetHideDelegate(ShowHeroComposeSkillAnim);
        // The "enter" tweener on node 06 calls CallTextAnim when it begins.
        UITweener ut6 = UITweener.GetEvent(csSNGO.transform.FindChild("06").gameObject, "enter");
        ut6.callWhenStarted = "CallTextAnim";
        ut6.startEventReceiver = this.gameObject;
    }

    private void CallTextAnim(UITweener tween)
    {
        // Turns on the ani child, its alpha fade, and the sprite plus sprite animation under
        // Child/sprite, restarting the animation from frame 0.
        GameObject go06 = tween.transform.FindChild("ani").gameObject;
        go06.SetActive(true);
        go06.GetComponent<TweenAlpha>().enabled = true;
        GameObject go = go06.transform.FindChild("Child").FindChild("sprite").gameObject;
        go.GetComponent<UISprite>().enabled = true;
        UISpriteAnimation ua = go.GetComponent<UISpriteAnimation>();
        ua.enabled = true;
        ua.Reset(0, true);
    }

    // 显示组合技名字 逐个字延时显示; 效果类似横版战斗技能名称
    private void ShowComposeSkillName(UITweener tween)
    {
        // The name comes from the first attacker's skill item; with no item, the label keeps its
        // prefab content and no characters are spread out.
        ItemBase composeSkillItem = ConfigInstance.Instance().GetItem(nowAttackPrimitive.attackers[0].skill);
        if (composeSkillItem == null)
        {
            return;
        }
        string composeSkillName = composeSkillItem.m_ItemName;
        UILabel l = csSNGO.transform.FindChild("07").FindChild("Label").GetComponent<UILabel>();
        // Each character gets its own label, spaced 60 units apart and centred. A 4-character name
        // gives baseP = -90 and offsets -90, -30, 30, 90, which are added to each label's local
        // position.
        int count = composeSkillName.Length;
        float baseP = 0;
        baseP = -(count - 1) / 2f * 60;//图片的宽度
        for (int i = 0; i < composeSkillName.Length; i++)
        {
            string tmp = composeSkillName[i].ToString();
            GameObject go = null;
            if (i == 0)
            {
                go = l.gameObject;
            }
            else
            {
                // The first character reuses the template label; later ones are copies of it under
                // the same parent.
                go = UIHelper.AddChild(l.transform.parent.gameObject, l.gameObject);
            }
            LanguageManager.Instance.SetSpriteText(go.GetComponent<UILabel>(), tmp);
            go.transform.localPosition += new Vector3(baseP + 60 * i, 0, 0);
            TweenScale scale = go.GetComponent<TweenScale>();
            // Pop-ins are staggered by 0.06s after a 0.6s wait, so three characters start at 0.6,
            // 0.66 and 0.72. Scale is zeroed so each character stays hidden until its tween
            // starts.
            scale.delay = i * 0.06f + 0.6f;
            scale.ResetToBeginning();
            go.transform.localScale = Vector3.zero;
            scale.enabled = true;
        }
    }

    private void ShowHeroComposeSkillAnim()
    {
        // Ends the compose presentation. Attackers return to their slot positions, the background
        // and compose scene are removed, the report bar reappears, the camera zooms back and the
        // attack animation state begins.
        data.PBAttacker mainAttacker = nowAttackPrimitive.attackers[0];
        bool camp1or2 = mainAttacker.camp == 1;
        for (int i = 0; i < nowAttackPrimitive.attackers.Count; i++)
        {
            data.PBAttacker tmpAttacker = nowAttackPrimitive.attackers[i];
            OneCharactor tmpchar = GetCharactor(tmpAttacker.camp, tmpAttacker.pos);
            // Every attacker's position is looked up with the main attacker's camp, which undoes
            // the z shift from ProccessComposeSkill.
            tmpchar.transform.localPosition = GetCharPos(tmpAttacker.pos, camp1or2);
        }

        ControlSceneBg(false, 1, false);
        // 去除组合技场景
        if (csSceneGO != null)
        {
            Destroy(csSceneGO);
        }

        // 战报信息
        fightUI.FindChild("TopUI").gameObject.SetActive(true);
        // No finish callback is given here; SetPlayAttackAnimState runs straight away, without
        // waiting for the 0.05s zoom.
        ZoomBack(string.Empty);
        SetPlayAttackAnimState();
    }

    private void AddSingleHeroAnim(int idx)
    {
        data.PBAttacker tmpAttacker = nowAttackPrimitive.attackers[idx];
        OneCharactor tmpchar = GetCharactor(tmpAttacker.camp, tmpAttacker.pos);
        GameObject effectObj = UIHelper.AddChild(
          tmpchar.effectAnchor,
          ResourceLoader.GetPrefab(Consts.SkillPrefabPath + Consts.RS_ComposeSkillAni));
        // Only the first attacker's effect gets the hide delegate, so AfterHeroAnim runs once per
        // compose skill rather than once per attacker.
        if (idx == 0)
        {
            HideDestroyGameObject effscript = effectObj.GetComponent<HideDestroyGameObject>();
            effscript.SetHideDelegate(AfterHeroAnim);
        }
    }

    private void AfterHeroAnim()
    {
        // Returns every attacker to idle, then looks for a CSHEROANIM node under each status
        // anchor.
        for (int i = 0; i < nowAttackPrimitive.attackers.Count; i++)
        {
            var attacker = nowAttackPrimitive.attackers[i];
            OneCharactor tmpchar = GetCharactor(attacker.camp, attacker.pos);
            tmpchar.PlayAnim(OneCharactor.CharactorAnim.Anim_Idle, true, null, true);

            Transform cshera = tmpchar.statusAnchorBack.transform.FindChild("CSHEROANIM");
            // If the first attacker has no such node, the card is shown on a 0.5s timer and the
            // remaining attackers are not visited.
            if (cshera == null && i == 0)
            {
                Invoke("ShowCSGO", 0.5f);
                return;
            }
            // Another attacker without the node has no card to animate.
            if (cshera == null)
            {
                continue;
            }
            // With the node present, the first attacker's card hide drives ShowCSGO instead of the
            // timer.
            if (i == 0)
            {
                HideDestroyGameObject csheroevent = cshera.GetComponent<HideDestroyGameObject>();
                csheroevent.SetHideDelegate(ShowCSGO);
            }

            // Removes any running iTween on the card, stops its "ta" alpha tween, and enables its
            // scale tween and "animEnd" alpha tween.
            Transform card = cshera.FindChild("01").FindChild("01");
            iTween itween = card.GetComponent<iTween>();
            if (itween != null)
            {
                Destroy(itween);
            }

            TweenAlpha ta = UITweener.GetEvent(card.gameObject, "ta") as TweenAlpha;
            ta.enabled = false;
            TweenScale ts = card.GetComponent<TweenScale>();
            ts.enabled = true;
            ta = UITweener.GetEvent(card.gameObject, "animEnd") as TweenAlpha;
            ta.enabled = true;
        }
    }

    private void ShakeScreen()
    {
        // The Animation component and Jitter clip are added to fightRoot once, on first use; later
        // calls replay the same clip.
        if (jitterAnim == null)
        {
            jitterAnim = fightRoot.gameObject.AddComponent<Animation>();
            AnimationClip clip = ResourceLoader.LoadResourceByName("PlayerAni/Jitter") as AnimationClip;
            jitterAnim.AddClip(clip, "Jitter");
        }
        jitterAnim.Play("Jitter");
    }

    /// <summary>
    /// 镜头拉近
    /// </summary>
    ///
    /// <param name="zoomToPos">拉近至的位置</param>
    /// <param name="zoomInFunc">拉近完成后回调的函数名</param>
    private void ZoomIn(Vector3 zoomToPos, string zoomInFunc)
    {
        // ZoomBack reads these components back with GetComponent, so it needs a ZoomIn to have
        // added them to fightRoot first.
        TweenPosition zoominPosScript = fightRoot.gameObject.AddComponent<TweenPosition>();
        zoominPosScript.from = Vector3.zero;
        // Worked example: zoomToPos (100, 50) gives to = (-100*1.2 + 60, -110) = (-60, -110),
        // while zoomToPos (-100, 50) flips the 60 and gives (60, -110). The fixed 60 keeps the
        // view nearer the centre, and y always gets an extra -60.
        float tmpx = 60;
        if (zoomToPos.x < 0)
        {
            tmpx = -tmpx;
        }
        zoominPosScript.to = new Vector3(-zoomToPos.x * 1.2f + tmpx, -zoomToPos.y - 60);
        zoominPosScript.duration = 0.1f;

        TweenScale zoominScaleScript = fightRoot.gameObject.AddComponent<TweenScale>();
        zoominScaleScript.from = Vector3.one;
        zoominScaleScript.to = new Vector3(1.2f, 1.2f, 1f);
        zoominScaleScript.duration = 0.1f;
        zoominScaleScript.method = UITweener.Method.Linear;
        zoominScaleScript.eventReceiver = this.gameObject;
        // The callback is a method name that the scale tween calls on this object when the 0.1s
        // zoom finishes.
        zoominScaleScript.callWhenFinished = zoomInFunc;

        // The background is enlarged to 2.1 by 2 while zoomed; CallChangeSceneBGScale resets it to
        // 1 after ZoomBack.
        sceneBG.localScale = new Vector3(2.1f, 2f, 1f);
    }

    /// <summary>
    /// 镜头拉远
    /// </summary>
    /// <param name="function">拉远完成后调用的函数名</param>
    private void ZoomBack(string function)
    {
        // Tweens position and scale from their current values back to identity in 0.05s,
        // restarting the existing components.
        TweenPosition zoominPosScript = fightRoot.gameObject.GetComponent<TweenPosition>();
        zoominPosScript.from = fightRoot.localPosition;
        zoominPosScript.to = Vector3.zero;
        zoominPosScript.duration = 0.05f;
        zoominPosScript.method = UITweener.Method.Linear;
        zoominPosScript.ResetToBeginning();
        zoominPosScript.enabled = true;

        TweenScale zoominScaleScript = fightRoot.gameObject.GetComponent<TweenScale>();
        zoominScaleScript.from = fightRoot.localScale;
        zoominScaleScript.to = Vector3.one;
        zoominScaleScript.duration = 0.05f;
        zoominScaleScript.method = UITweener.Method.Linear;
        zoominScaleScript.eventReceiver = this.gameObject;
        zoominScaleScript.callWhenFinished = function;
        zoominScaleScript.ResetToBeginning();
        zoominScaleScript.enabled = true;

        // The background reset is timed at 0.06s, just after the 0.05s tweens end, so the
        // background is not shrunk while the view is still zoomed.
        Invoke("CallChangeSceneBGScale", 0.06f);
    }

    private void CallChangeSceneBGScale()
    {
        sceneBG.localScale = new Vector3(1f, 1f, 1f);
    }

    // 显示技能名字
    private void ShowSkillName()
    {
        // 主攻击者
        data.PBAttacker mainAttacker = nowAttackPrimitive.attackers[0];
        // Always reads the first attacker, even when called from a per-attacker loop. It stops
        // without advancing the state when that character is missing or dead.
        OneCharactor mainChar = GetCharactor(mainAttacker.camp, mainAttacker.pos);
        if (mainChar == null)
        {
            return;
        }
        uint skillID = mainAttacker.skill;
        ItemBase item = ConfigInstance.Instance().GetItem(skillID);
        bool camp1OrLeft = (bool)mainChar.belongToFighter.isLeft;

        if (mainChar.isDead)
        {
            Debug.LogError("Death Charactor, Camp:" + mainAttacker.camp + ", Pos:" + mainAttacker.pos);
            return;
        }

        // Quality 3 or lower is the big skill: a centred name at the chest, whose hide moves on to
        // the attack animation. A higher quality gives the small skill: a side banner, then
        // zoom-back and the charge animation. With no item, the state goes straight to the attack
        // animation.
        if (item != null)
        {
            //大招
            if (item.Quality <= 3)
            {
                //设置技能出现位置，技能名字文字居中，在人物胸口处
                Vector3 tmpv = mainChar.numAnchor.transform.parent.TransformPoint(mainChar.numAnchor.transform.localPosition);
                // numAnchor's world position is converted into fightUI local space, so the name
                // node, a child of fightUI, lands on the character's chest.
                Vector3 tmpLocalPosition = fightUI.transform.InverseTransformPoint(tmpv);

                //生成技能名字节点
                nowSkillScreenGO = UIHelper.AddChild(fightUI.gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_03Fight_SkillName));
                nowSkillScreenGO.transform.localPosition = tmpLocalPosition;
                //设置名字
                UILabel lbl = NGUITools.GetComponentInChildren<UILabel>(nowSkillScreenGO);
                if (lbl != null)
                {
                    // Prefixes the name with the colour string mapped from the item's quality.
                    LanguageManager.Instance.SetSpriteText(lbl, Consts.ItemQualityColorStr[(EItemQuality)(int)item.Quality] + item.m_ItemName);
                }

                HideDestroyGameObject eventScript = nowSkillScreenGO.GetComponent<HideDestroyGameObject>();
                eventScript.SetHideDelegate(SetPlayAttackAnimState);
            }
            else
            {
                //小招
                if (camp1OrLeft)
                {
                    nowSkillScreenGO = UIHelper.AddChild(fightUI.gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_03Fight_SkillNameLeft));

                }
                else
                {
                    nowSkillScreenGO = UIHelper.AddChild(fightUI.gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_03Fight_SkillNameRight));
                }
                SpriteLink link = nowSkillScreenGO.GetComponent<SpriteLink>();
                // The textparent tween start hands the skill name through tp.data to
                // ShowSkillNameText. The banner's alpha tween start calls CallZoomBack, which
                // zooms back and then runs ShowJuQiAnim.
                Transform textparent = link.GetTransform("textparent");
                TweenPosition tp = textparent.GetComponent<TweenPosition>();
                tp.startEventReceiver = this.gameObject;
                tp.callWhenStarted = "ShowSkillNameText";
                tp.data = item.m_ItemName;

                // The banner's card sprite shows the main character's portrait.
                WarriorDynAtlasManager.Instance.SetSprite(link.GetPackedSprite("card"), mainChar.imageAtlas, mainChar.imageSpriteName);
                TweenAlpha ts = nowSkillScreenGO.GetComponent<TweenAlpha>();
                ts.startEventReceiver = this.gameObject;
                ts.callWhenStarted = "CallZoomBack";
            }
        }
        else
        {
            SetPlayAttackAnimState();
        }
    }

    /// <summary>
    /// 逐字显示技能名称
    /// </summary>
    private void ShowSkillNameText(UITweener tween)
    {
        // Does nothing if the banner was not created; the name arrives as tween.data, set in
        // ShowSkillName.
        if (nowSkillScreenGO != null)
        {
            SpriteLink link = nowSkillScreenGO.GetComponent<SpriteLink>();
            UILabel l = link.GetSpriteText("skillName");
            string composeSkillName = tween.data as string;
            int count = composeSkillName.Length;
            float baseP = 0;
            // Same spreading as the compose name, but 55 units apart: 3 characters give baseP =
            // -55 and offsets -55, 0, 55.
            baseP = -(count - 1) / 2f * 55;//图片的宽度
            for (int i = 0; i < composeSkillName.Length; i++)
            {
                string tmp = composeSkillName[i].ToString();
                GameObject go = null;
                if (i == 0)
                {
                    go = l.gameObject;
                }
                else
                {
                    go = UIHelper.AddChild(l.transform.parent.gameObject, l.gameObject);
                }
                LanguageManager.Instance.SetSpriteText(go.GetComponent<UILabel>(), tmp);
                TweenScale scale = go.GetComponent<TweenScale>();
                // Delays are 0.6, 0.66, 0.72 seconds and onward, and scale starts at zero, so the
                // characters appear one by one.
                scale.delay = i * 0.06f + 0.6f;
                scale.ResetToBeginning();
                go.transform.localScale = Vector3.zero;
                go.transform.localPosition += new Vector3(baseP + 55 * i, 0, 0);
                scale.enabled = true;
            }
        }
    }

    private void CallZoomBack()
    {
        // When the 0.05s zoom-back finishes, ShowJuQiAnim is called by name.
        ZoomBack("ShowJuQiAnim");
    }

    /// <summary>
    /// 显示聚气动画
    /// </summary>
    private void ShowJuQiAnim()
    {
        // 主攻击者
        data.PBAttacker mainAttacker = nowAttackPrimitive.attackers[0];

        // Plays the charge step for the main attacker: the use animation, a scale-up to 1.2 over
        // 0.05s and the skill's ready effect. ProccessShowAttackAnim scales the character back to
        // 1 afterwards.
        OneCharactor mainChar = GetCharactor(mainAttacker.camp, mainAttacker.pos);
        if (mainChar == null)
        {
            return;
        }
        ItemBase item = ConfigInstance.Instance().GetItem(mainAttacker.skill);

        mainChar.PlayAnim(OneCharactor.CharactorAnim.Anim_Use);
        SkillBase skill = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Skill) as SkillConfig).GetSkillById(item.SublistID);
        GameObject readyEffect = null;
        if (skill != null)
        {
            readyEffect = ResourceLoader.GetPrefab(skill.readyEffect);
        }

        // Reuses an existing TweenScale on the character or adds one, then restarts it from the
        // current scale.
        TweenScale ts = mainChar.GetComponent<TweenScale>() == null ? mainChar.gameObject.AddComponent<TweenScale>() : mainChar.GetComponent<TweenScale>();
        ts.from = mainChar.transform.localScale;
        ts.to = new Vector3(1.2f, 1.2f, 1f);
        ts.duration = 0.05f;
        ts.ResetToBeginning();
        ts.enabled = true;

        // If the ready effect carries a HideDestroyGameObject, its hide moves on to the attack
        // animation; otherwise a fixed 0.5s timer does.
        if (readyEffect != null)
        {
            readyEffect = UIHelper.AddChild(mainChar.effectAnchor, readyEffect);
            HideDestroyGameObject hideEvent = readyEffect.GetComponent<HideDestroyGameObject>();
            if (hideEvent != null)
            {
                hideEvent.SetHideDelegate(SetPlayAttackAnimState);
                return;
            }
        }

        // 如果没有技能特效的时间
        Invoke("SetPlayAttackAnimState", 0.5f);
    }

    /// <summary>
    /// 处理显示技能名称和攻击效果
    /// </summary>
    private void ProccessShowSkillNameAndAttackEffect()
    {
        // Every attacker in the list is handled here, but ShowSkillName itself only reads the
        // first attacker.
        SetCurrentFightState(EFightState.EFS_Waiting);

        // 攻击者列表
        List<data.PBAttacker> attackers = nowAttackPrimitive.attackers;

        for (int i = 0; i < attackers.Count; i++)
        {
            data.PBAttacker attacker = attackers[i];
            OneCharactor tmpChar = GetCharactor(attacker.camp, attacker.pos);
            ItemBase item = ConfigInstance.Instance().GetItem(attacker.skill);
            SkillBase skill = null;
            if (item != null)
            {
                // 检测是大招还是小招
                if (item.Quality <= 3)
                {
                    // 显示技能名字
                    ShowSkillName();

                    // Big skill: after the name is shown, the attacker plays its use animation. If
                    // the skill has a ready effect, the attacker also scales to 1.2 and gets that
                    // effect; with none, the loop skips to the next attacker.
                    tmpChar.PlayAnim(OneCharactor.CharactorAnim.Anim_Use);
                    skill = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Skill) as SkillConfig).GetSkillById(item.SublistID);
                    GameObject readyEffect = null;
                    if (skill != null)
                    {
                        readyEffect = ResourceLoader.GetPrefab(skill.readyEffect);
                    }

                    if (readyEffect == null)
                    {
                        continue;
                    }

                    TweenScale ts = tmpChar.GetComponent<TweenScale>() == null ? tmpChar.gameObject.AddComponent<TweenScale>() : tmpChar.GetComponent<TweenScale>();
                    ts.from = tmpChar.transform.localScale;
                    ts.to = new Vector3(1.2f, 1.2f, 1f);
                    ts.duration = 0.05f;
                    ts.ResetToBeginning();
                    ts.enabled = true;

                    readyEffect = UIHelper.AddChild(tmpChar.effectAnchor, readyEffect);
                }
                else
                {
                    // Small skill: zoom to this attacker, then ShowSkillName runs when the zoom
                    // finishes.
                    ZoomIn(tmpChar.transform.localPosition, "ShowSkillName");
                }
            }
            else
            {
                // With no item for this attacker, ShowSkillName is called at once.
                ShowSkillName();
            }
        }
    }

    /// <summary>
    /// 设置播放攻击动画状态
    /// </summary>
    private void SetPlayAttackAnimState()
    {
        // Passed as a hide delegate and called by name through Invoke in the stages above.
        SetCurrentFightState(EFightState.EFS_ProccessShowAttackAnim);
    }

    /// <summary>
    /// 处理播放攻击动画
    /// </summary>
    private void ProccessShowAttackAnim()
    {
        // 先暂停播放
        SetCurrentFightState(EFightState.EFS_Waiting);

        //大招特效
        ControlSceneBg(false, 1, false);

        // For each attacker, the scale from the charge step is tweened back to 1 in 0.05s.
        // Distance skills then play their attack animation in place, and all others dash to their
        // major target.
        for (int i = 0; i < nowAttackPrimitive.attackers.Count; i++)
        {
            data.PBAttacker attacker = nowAttackPrimitive.attackers[i];
            OneCharactor atker = GetCharactor(attacker.camp, attacker.pos);
            OneCharactor target = GetCharactor(attacker.major_target_camp, attacker.major_target_pos);
            // A missing attacker or target logs and returns, leaving later attackers unprocessed
            // and the state at waiting.
            if (atker == null || target == null)
            {
                Debug.LogError("Input param is incorrect");
                return;
            }
            TweenScale scale = atker.GetComponent<TweenScale>() == null ? atker.gameObject.AddComponent<TweenScale>() : atker.GetComponent<TweenScale>();
            scale.@from = atker.transform.localScale;
            scale.to = Vector3.one;
            scale.duration = 0.05f;
            scale.ResetToBeginning();
            scale.enabled = true;
            bool isPhysicalAttack = true;

            // 检测是大招还是小招
            ItemBase item = ConfigInstance.Instance().GetItem(attacker.skill);
            SkillBase skill = null;
            if (item != null)
            {
                skill = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Skill) as SkillConfig).GetSkillById(item.SublistID);
            }

            // Only a skill whose attackType is the distance type avoids the dash; no item, no
            // skill or any other type is handled as physical.
            if (skill != null && skill.attackType == (uint)data.EAttackType.AttackType_Distance)
            {
                // 如果是法术攻击
                PlayAttackAnim(atker, data.EAttackType.AttackType_Distance);
                isPhysicalAttack = false;
            }

            if (isPhysicalAttack)
            {
                // An existing TweenPosition is destroyed and a fresh one added, so earlier tween
                // settings and callbacks do not carry over.
                TweenPosition tp = atker.GetComponent<TweenPosition>();
                if (tp != null)
                {
                    Destroy(tp);
                }

                // The curve covers 78.3% of the path in the first 20.2% of the time, then eases
                // through the last stretch.
                Keyframe[] frames = new Keyframe[3];
                frames[0] = new Keyframe(0f, 0f);
                frames[1] = new Keyframe(0.202f, 0.783f);
                frames[2] = new Keyframe(1f, 1f);

                AnimationCurve curv = new AnimationCurve(frames);

                tp = atker.gameObject.AddComponent<TweenPosition>();
                tp.animationCurve = curv;

                Vector3 fromPos = atker.transform.localPosition;
                tp.from = fromPos;

                Vector3 toPos = target.transform.localPosition;
                // The stop point is offset from the target by PHYSIC_ATTACK_DIS along x: toward
                // negative x for left-side attackers and positive x otherwise, so the attacker
                // halts beside the target rather than on it.
                if ((bool)atker.belongToFighter.isLeft)
                {
                    toPos += new Vector3(-PHYSIC_ATTACK_DIS, 0, 0);
                }
                else
                {
                    toPos += new Vector3(PHYSIC_ATTACK_DIS, 0, 0);
                }

                Vector3 direction = (toPos - fromPos).normalized;
                float distance = Vector3.Distance(fromPos, toPos);
                tp.to = toPos;

                // The attack type handed to MoveEnd through tp.data is Close when no skill was
                // found, and Distance when a skill of another type is dashing.
                if (skill == null)
                {
                    tp.data = new object[] { atker, data.EAttackType.AttackType_Close };
                }
                else
                {
                    tp.data = new object[] { atker, data.EAttackType.AttackType_Distance };
                }

                // Duration scales with distance, so every dash moves at CHAR_MOVE_SPEED: 300 units
                // at a speed of 1000 take 0.3s.
                tp.duration = distance / CHAR_MOVE_SPEED;
                tp.eventReceiver = this.gameObject;
                tp.callWhenFinished = "MoveEnd";
                // A trail effect is attached to the attacker's back status anchor for the dash.
                UIHelper.AddChild(atker.statusAnchorBack, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_03Fight_TuoWei));
            }
        }
    }
    #endregion
}
