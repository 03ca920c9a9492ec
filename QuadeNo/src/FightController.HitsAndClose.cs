/*
 * Runs the fight's per-frame state machine and the later stages of one attack primitive: hit
 * effects and attacker returns, damage settlement, attacker lifesteal and recoil text, and
 * combo-skill anger bars. Unity calls Update each frame, and Update dispatches on nowFightState.
 * Most stage handlers here first switch to EFS_Waiting so they run only once, and tween or effect
 * callbacks later move the fight on. nowEffectPlayOver and BulanceOver are both cleared at the
 * effect stage, and whichever of OnEffectPlayOver and ProccessReboundAndHemophagia sets its flag
 * second moves the state to EFS_AttackPrimitiveOver. At fight end, OnClose tears down scene
 * objects and releases resources, then OnMapReloaded uses the win flag and rewards stored by the
 * network callbacks to open follow-up dialogs, fire help triggers and call fightEndDel.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using data;
using protocol;

public partial class FightController : MonoBehaviour
{
    /// <summary>
    /// 攻击原语的近战、远程特效的过程
    /// </summary>
    private void ProccessShowAttackedEffectAndLeftAttackeder()
    {
        // Switching to Waiting first stops Update from running this stage again next frame. The
        // callbacks wired below, PlayAttackedAnim and AttackerToPrimiPosCount, are what move the
        // fight forward afterwards.
        SetCurrentFightState(EFightState.EFS_Waiting);
        // Both join flags are cleared here. OnEffectPlayOver sets one and
        // ProccessReboundAndHemophagia sets the other, and whichever runs second sets
        // EFS_AttackPrimitiveOver.
        nowEffectPlayOver = false;
        BulanceOver = false;

        for (int i = 0; i < nowAttackPrimitive.defenders.Count; i++)
        {
            GameObject effectPrefab = null;
            ItemBase itemBase = null;
            SkillBase skillBase = null;
            PBDefender defender = nowAttackPrimitive.defenders[i];

            OneCharactor defenderCha = GetCharactor(defender.camp, defender.pos);
            // The generic hit effect goes under every defender's effect anchor reached by the
            // loop. This is in addition to the skill or default effect chosen below.
            GameObject attackedEffect = ResourceLoader.GetPrefab(Consts.SkillPrefabPath + Consts.RS_AttackedAnim) as GameObject;

            UIHelper.AddChild(defenderCha.effectAnchor, attackedEffect);
            // Only attackers[0] is consulted for the fallback effect, even when the primitive has
            // several attackers.
            OneCharactor attackerCha = GetCharactor(nowAttackPrimitive.attackers[0].camp, nowAttackPrimitive.attackers[0].pos);

            // A nonzero defender.skill is used as an item id, and the item's SublistID looks up
            // the skill whose skillEffect names the prefab. Item quality above 2 also shakes the
            // screen: quality 3 shakes, quality 2 does not.
            if (defender.skill != 0)
            {
                itemBase = ConfigInstance.Instance().GetItem(defender.skill);
                if (itemBase != null)
                {
					if(itemBase.Quality > 2) {
						ShakeScreen();
					}
					
                    skillBase = ((SkillConfig)(ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Skill))).GetSkillById(itemBase.SublistID);
                    if (skillBase != null)
                    {
                        effectPrefab = ResourceLoader.GetPrefab(skillBase.skillEffect);
                    }
                }
            }
            else if (attackerCha != null && attackerCha.attackedEffect != null)
            {
                effectPrefab = attackerCha.attackedEffect;
            }

            // With no prefab, the effect counts as finished and PlayAttackedAnim is called
            // directly. The break ends the defender loop, so later defenders get no effect, but
            // the attacker loop below still runs.
            if (effectPrefab == null)
            {
                nowEffectPlayOver = true;
                PlayAttackedAnim();
                break;
            }

            // The instance returned by AddChild replaces the prefab reference from here on. It
            // sits at the defender's slot position with z set to -100.
            effectPrefab = UIHelper.AddChild(this.fightRoot.gameObject, effectPrefab) as GameObject;
            Vector3 defenderPos = GetCharPos(defender.pos, defenderCha.belongToFighter.isLeft);
            effectPrefab.transform.localPosition = new Vector3(defenderPos.x, defenderPos.y, -100.0f);

            // Effects on left-side defenders are mirrored by turning them 180 degrees about the y
            // axis.
            if (defenderCha.belongToFighter.isLeft)
            {
                effectPrefab.transform.localEulerAngles = new Vector3(0, 180.0f, 0);
            }

            // Only the first defender's effect carries the callbacks. Its "timeToBeAttackedEvent"
            // tween ends by calling PlayAttackedAnim on this object, and its HideDestroyGameObject
            // reports OnEffectPlayOver. The event is looked up as an iTweenEvent, then a
            // UITweener, then a TweenTimer, in that order.
            if (i == 0)
            {
                String hasPathToEnd = "timeToBeAttackedEvent";
                iTweenEvent hasPathToEndComponent = null;
                // An exception from GetEvent is treated as the effect object already being gone.
                // The stage then finishes as if the effect had ended and returns, which skips the
                // attacker moves and the ControlSceneBg call below.
                try
                {
                    hasPathToEndComponent = iTweenEvent.GetEvent(effectPrefab, hasPathToEnd);
                }
                catch (Exception e)
                {
                    // skillBase is null when the effect came from the attacker's default rather
                    // than a skill, so no effect name is logged in that case.
                    Debug.LogError((skillBase != null ? skillBase.skillEffect : string.Empty) + "is Destroy too soon!" + e.ToString());
                    nowEffectPlayOver = true;
                    PlayAttackedAnim();
                    return;
                }
                if (hasPathToEndComponent != null)
                {
                    // iTween calls oncompletefunction by name on oncompletetarget, so this string
                    // must match the PlayAttackedAnim method name exactly.
                    hasPathToEndComponent.Values.Add("oncompletetarget", this.gameObject);
                    hasPathToEndComponent.Values.Add("oncompletefunction", "PlayAttackedAnim");
                }
                else
                {
                    UITweener hasPathToEndAnimator = UITweener.GetEvent(effectPrefab, hasPathToEnd);
                    if (hasPathToEndAnimator != null)
                    {
                        // callWhenFinished is also a method name sent to eventReceiver, so
                        // renaming PlayAttackedAnim breaks all three paths.
                        hasPathToEndAnimator.callWhenFinished = "PlayAttackedAnim";
                        hasPathToEndAnimator.eventReceiver = this.gameObject;
                    }
                    else//timerTweener
                    {
                        TweenTimer textend = TweenTimer.GetEvent(effectPrefab, hasPathToEnd);

                        if (null != textend)
                        {
                            textend.eventReceiver = gameObject;
                            textend.callWhenFinished = "PlayAttackedAnim";
                        }
                        else
                        {
                            // When no timing event of any kind is found, the stage completes at
                            // once. The break skips the remaining defenders, while the attacker
                            // loop still runs.
                            Debug.LogError("No time to be attacked event found.");
                            nowEffectPlayOver = true;
                            PlayAttackedAnim();
                            break;
                        }
                    }
                }

                // Without a HideDestroyGameObject component nothing would ever call
                // OnEffectPlayOver, so the flag is set now to keep the join from waiting forever.
                HideDestroyGameObject effectDestroy = effectPrefab.GetComponent<HideDestroyGameObject>();
                if (effectDestroy == null)
                {
                    nowEffectPlayOver = true;
                }
                else
                {
                    effectDestroy.SetHideDelegate(OnEffectPlayOver);
                }
            }
            else
            {
                // For the second and later defenders, the SoundEffect components are removed from
                // the effect, including those on inactive children because of the true argument. A
                // multi-target hit therefore plays sound from the first effect only.
                if (effectPrefab != null)
                {
                    SoundEffect[] soundCom = effectPrefab.GetComponentsInChildren<SoundEffect>(true);
                    int soundIdx = 0;
                    int soundCount = soundCom.Length;
                    while (soundIdx < soundCount)
                    {
                        GameObject.Destroy(soundCom[soundIdx]);
                        ++soundIdx;
                    }
                }
            }
        }

        // Each moving attacker tweens from its current local position to its slot position from
        // GetCharPos. Every finished tween, and every attacker that does not move, calls
        // AttackerToPrimiPosCount exactly once.
        for (int i = 0; i < nowAttackPrimitive.attackers.Count; i++)
        {
            PBAttacker attacker = nowAttackPrimitive.attackers[i];
            ItemBase itemBase = ConfigInstance.Instance().GetItem(attacker.skill);
            SkillBase skillBase = null;
            if (itemBase != null)
            {
                skillBase = ((SkillConfig)(ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Skill))).GetSkillById(itemBase.SublistID);
            }

            bool bMove = true;

            //闪避
            if (skillBase != null && skillBase.attackType == 1)
            {
                bMove = false;
            }

            if (bMove)
            {
                OneCharactor attackerCha = GetCharactor(attacker.camp, attacker.pos);
                // Any existing TweenPosition is destroyed and a fresh one is added, so no earlier
                // from/to, delay, curve or callback carries over into this move.
                TweenPosition movePos = attackerCha.GetComponent<TweenPosition>();
                if (movePos != null)
                {
                    Destroy(movePos);
                }

                movePos = attackerCha.gameObject.AddComponent<TweenPosition>();
                // The curve covers about 78% of the distance in the first 20% of the time and
                // eases through the rest.
                AnimationCurve animCurv = new AnimationCurve(new Keyframe(0, 0), new Keyframe(0.202f, 0.783f), new Keyframe(1, 1));
                movePos.animationCurve = animCurv;
                Vector3 cPos = attackerCha.transform.localPosition;
                movePos.from = cPos;
                Vector3 primiPos = GetCharPos(attacker.pos, attackerCha.belongToFighter.isLeft);
                Vector3 path = (primiPos - cPos).normalized;
                float distance = Vector3.Distance(cPos, primiPos);
                movePos.to = primiPos;
                movePos.delay = 0.4f;
                // The duration scales with distance. For example, 300 units at a speed of 600
                // takes 0.5 s, and this starts after the fixed 0.4 s delay.
                movePos.duration = distance / CHAR_MOVE_SPEED;
                // ResetToBeginning is called before enabling so the tween starts from 'from'
                // rather than from a leftover progress value.
                movePos.ResetToBeginning();
                movePos.eventReceiver = this.gameObject;
                // AttackerToPrimiPosCount is called by name on eventReceiver when the tween
                // finishes.
                movePos.callWhenFinished = "AttackerToPrimiPosCount";
                movePos.enabled = true;
            }
            else
            {
                AttackerToPrimiPosCount();
            }
        }

        ControlSceneBg(false, 1.0f, false);
    }

    /// <summary>
    /// 特效播放完毕
    /// </summary>
    void OnEffectPlayOver()
    {
        // This is registered as the hide delegate of the first defender's effect. It only advances
        // the state if the settlement side of the join has already finished.
        nowEffectPlayOver = true;
        if (BulanceOver)
        {
            SetCurrentFightState(EFightState.EFS_AttackPrimitiveOver);
        }
    }

    private void ProccessHurtBelance()
    {
        // This stage also runs only once, through the Waiting state.
        SetCurrentFightState(EFightState.EFS_Waiting);

        // The attacked sound is played only for the defender whose camp and pos match the first
        // attacker's major target.
        uint majorCampTarget = nowAttackPrimitive.attackers[0].major_target_camp;
        uint majordTargetPos = nowAttackPrimitive.attackers[0].major_target_pos;

        // These flags make the crit and shove sounds play at most once per primitive, however many
        // defenders crit or get shoved.
        bool hasPlayCrit = false;
        bool hasPlayertShove = false;
        for (int i = 0; i < nowAttackPrimitive.defenders.Count; i++)
        {
            PBDefender defender = nowAttackPrimitive.defenders[i];
            uint camp = defender.camp;
            uint pos = defender.pos;
            OneCharactor charactor = GetCharactor(camp, pos);
            // A dodging defender slides 70 units in x over 0.15 s: negative for camp 1, positive
            // otherwise. The tween's data carries the camp to MoveToPrimiPos, which is called by
            // name when the slide ends.
            if (defender.dodge)
            {
                // Unlike the attacker tween, an existing TweenPosition is reused here. Any
                // animationCurve it already has stays in place, because the curve is not set on
                // this path.
                TweenPosition shanPosTween = charactor.gameObject.GetComponent<TweenPosition>();

                if (shanPosTween == null)
                {
                    shanPosTween = charactor.gameObject.AddComponent<TweenPosition>();
                }

                shanPosTween.from = charactor.transform.localPosition;

                if (defender.camp == 1)
                {
                    shanPosTween.to = shanPosTween.from + new Vector3(-70f, 0, 0);
                }
                else
                {
                    shanPosTween.to = shanPosTween.from + new Vector3(70f, 0, 0);
                }

                shanPosTween.duration = 0.15f;
                shanPosTween.delay = 0.0f;
                shanPosTween.callWhenFinished = "MoveToPrimiPos";

                shanPosTween.eventReceiver = this.gameObject;
                shanPosTween.ResetToBeginning();
                shanPosTween.data = defender.camp;
                shanPosTween.enabled = true;
                // The floating number is recover minus hurt. For example, hurt 120 with recover 20
                // shows -100.
                charactor.ShowText("SB", (int)(defender.recover - defender.hurt), 1);
            }
            else if (defender.crit)
            {
                if (!hasPlayCrit)
                {
                    SoundManager.Instance().PlayEffect(Consts.AudioPath + "Fight/crit");
                    hasPlayCrit = true;
                }

                if (defender.shove)
                {
                    if (!hasPlayertShove)
                    {
                        SoundManager.Instance().PlayEffect(Consts.AudioPath + "Fight/shove");
                        hasPlayertShove = true;
                    }

                    // When a crit also shoves, "BJ" is shown with 0 and "GD" carries the amount,
                    // so the number appears only once.
                    charactor.ShowText("BJ", 0, 1);
                    charactor.ShowText("GD", (int)(defender.recover - defender.hurt), 1);
                }
                else
                {
                    charactor.ShowText("BJ", (int)(defender.recover - defender.hurt), 1);
                }
            }
            else if (defender.shove)
            {
                charactor.ShowText("GD", (int)(defender.recover - defender.hurt), 1);
                if (!hasPlayertShove)
                {
                    SoundManager.Instance().PlayEffect(Consts.AudioPath + "Fight/shove");
                    hasPlayertShove = true;
                }
            }
            else
            {
                charactor.ShowText(string.Empty, (int)(defender.recover - defender.hurt), 1);
            }

            // HP drops by hurt and rises by recover. Only an HP of exactly 0 after both steps runs
            // the compose-skill check.
            charactor.NowHP -= (int)(defender.hurt);
            charactor.NowHP += (int)defender.recover;
            if (charactor.NowHP == 0)
            {
                //设置羁绊技不可用
                CheckComposeSkillWarriorIsDead(nowAttackPrimitive.defenders[i].camp == 1, charactor.templateId);
            }

            if (!defender.dodge)
            {
                // Dodging defenders skip the hit animation, the PlayBeAttacked call and the
                // attacked sound.
                charactor.PlayAnim(OneCharactor.CharactorAnim.Anim_Attacked, false, AttackedCount, true, 0.5f);
                charactor.PlayBeAttacked();
                if (majorCampTarget == camp && majordTargetPos == pos && charactor.attackedClip != null)
                {
                    SoundManager.Instance().PlayEffect(charactor.attackedClip);
                }
            }

            for (int idx = 0; idx < defender.status.Count; ++idx)
            {
                // Each status is attached with the current round index.
                charactor.AttachStatuGO(defender.status[idx], (uint)nowRoundIdx);
            }
        }
    }

    /// <summary>
    /// 参战者血量变化结算
    /// </summary>
    private void ProccessReboundAndHemophagia()
    {
        SetCurrentFightState(EFightState.EFS_Waiting);

        // Attackers that GetCharactor cannot find are skipped. Only floating text is shown here,
        // and NowHP is not changed.
        for (int i = 0; i < nowAttackPrimitive.attackers.Count; i++)
        {
            PBAttacker attacker = nowAttackPrimitive.attackers[i];
            OneCharactor attackerCha = GetCharactor(attacker.camp, attacker.pos);

            if (attackerCha == null)
            {
                continue;
            }

            if (attacker.hemophagia != 0)
            {
                attackerCha.ShowText(string.Empty, (int)attacker.hemophagia, 1);
            }

            if (attacker.hurt != 0)
            {
                // attacker.hurt is shown as a negative number and hemophagia as a positive one, so
                // an attacker with both shows two texts.
                attackerCha.ShowText(string.Empty, 0 - (int)attacker.hurt, 1);
            }
        }

        // This is the settlement half of the join with OnEffectPlayOver. If the effect already
        // ended, the primitive is over now; if not, OnEffectPlayOver will finish it.
        BulanceOver = true;
        if (nowEffectPlayOver)
        {
            SetCurrentFightState(EFightState.EFS_AttackPrimitiveOver);
        }
    }


    /// <summary>
    /// 检测羁绊技组成伙伴是否有角色死亡
    /// </summary>
    private void CheckComposeSkillWarriorIsDead(bool isLeft, uint warriorId)
    {
        // Only the first compose skill in iteration order that lists the dead warrior is marked as
        // lacking, because of the break. Other skills containing the same warrior stay unchanged.
        if (isLeft)
        {
            foreach (ComposeSkillInfo csInfo in leftComposeSkills.Values)
            {
                if (csInfo.csb.warriors.Contains(warriorId))
                {
                    csInfo.lackWarrior = true;
                    RefreshComposeSkillCDShow(isLeft, csInfo.csb.Id);
                    break;
                }
            }
        }
        else
        {
            foreach (ComposeSkillInfo csInfo in rightComposeSkills.Values)
            {
                if (csInfo.csb.warriors.Contains(warriorId))
                {
                    csInfo.lackWarrior = true;
                    RefreshComposeSkillCDShow(isLeft, csInfo.csb.Id);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// 刷新羁绊技涨怒
    /// </summary>
    private void RefreshComposeSkillInfo(bool isAttacker)
    {
        if (isAttacker)
        {
            // Anger is gained only by a single-attacker primitive. A primitive that is itself a
            // compose skill (nonzero compose_skill_id) adds nothing.
            if (nowAttackPrimitive.attackers.Count > 1)
            {
                //非正常攻击，比如说开场一排全轮、随机额外自动累计
                return;
            }

            PBAttacker attacker = nowAttackPrimitive.attackers[0];
            if (nowAttackPrimitive.compose_skill_id != 0)
            {
                return;
            }
            bool isLeft = attacker.camp == 1;
            if (isLeft)
            {
                // For the left side, every skill that contains the attacker's warrior and is
                // lacking gets refreshed. The first such skill below angerPower gains one point
                // and stops the loop; for example, 2/3 becomes 3/3, and the refresh then shows the
                // full-anger animations. Skills that are already full do not stop the loop.
                uint warrierId = leftNowFighter.GetWarriorIdByPos(attacker.pos);
                foreach (ComposeSkillInfo csInfo in leftComposeSkills.Values)
                {
                    if (csInfo.csb.warriors.Contains(warrierId))
                    {
                        if (csInfo.lackWarrior)
                        {
                            //羁绊技组合上有空缺的伙伴
                            RefreshComposeSkillCDShow(isLeft, csInfo.csb.Id);
                        }
                        else
                        {
                            if (csInfo.nowAnger < csInfo.csb.angerPower)
                            {
                                csInfo.nowAnger = csInfo.nowAnger + 1;
                                RefreshComposeSkillCDShow(isLeft, csInfo.csb.Id);
                                break;
                            }
                        }
                    }
                }
            }
            else
            {
                uint warrierId = rightNowFighter.GetWarriorIdByPos(attacker.pos);
                // The right side checks lackWarrior before membership, so every lacking right-side
                // skill is refreshed whichever warrior attacked. Anger still goes only to the
                // first non-full skill that contains the attacker.
                foreach (ComposeSkillInfo csInfo in rightComposeSkills.Values)
                {
                    if (csInfo.lackWarrior)
                    {
                        //羁绊技组合上有空缺的伙伴
                        RefreshComposeSkillCDShow(isLeft, csInfo.csb.Id);
                    }
                    else
                    {
                        if (csInfo.csb.warriors.Contains(warrierId))
                        {
                            if (csInfo.nowAnger < csInfo.csb.angerPower)
                            {
                                csInfo.nowAnger = csInfo.nowAnger + 1;
                                RefreshComposeSkillCDShow(isLeft, csInfo.csb.Id);
                                break;
                            }
                        }
                    }                    
                }
            }
        }
        else
        {
        }
    }

    /// <summary>
    /// 使用羁绊技
    /// </summary>
    private void UseComposeSkill(bool isLeft, uint ComposeSkillId)
    {
        ComposeSkillInfo csInfo = null;
        if (isLeft)
        {
            if (leftComposeSkills.ContainsKey(ComposeSkillId))
            {
                csInfo = leftComposeSkills[ComposeSkillId];
            }
        }
        else
        {
            if (rightComposeSkills.ContainsKey(ComposeSkillId))
            {
                csInfo = rightComposeSkills[ComposeSkillId];
            }
        }

        if (csInfo != null)
        {
            // Using the skill resets anger to 0 and empties the cover instantly with SetFillAmount
            // rather than the animated MoveToFillAmount. It then rewrites the label, for example
            // "0/5".
            csInfo.nowAnger = 0;

            UISprite cover = csInfo.CSGO.transform.FindChild("cover").GetComponent<UISprite>();
            cover.GetComponent<SpriteFillDynmicEffect>().SetFillAmount(0.0f);
            UILabel angerLabel = csInfo.CSGO.transform.FindChild("anger").GetComponent<UILabel>();
            angerLabel.text = string.Empty + csInfo.nowAnger + "/" + csInfo.csb.angerPower;
        }

        // This runs even when the id was not found, because ShowAngerFullAnim itself returns early
        // for an unknown id.
        ShowAngerFullAnim(isLeft, ComposeSkillId, false);
    }
    /// <summary>
    /// 刷新连携技技能冷却时间
    /// </summary>
    private void RefreshComposeSkillCDShow(bool isLeft, uint composeSKillId)
    {
        ComposeSkillInfo csInfo = null;
        OneFighter nowFighter = null;
        if (isLeft)
        {
            if (leftComposeSkills.ContainsKey(composeSKillId))
            {
                csInfo = leftComposeSkills[composeSKillId];
            }
            nowFighter = leftNowFighter;
        }
        else
        {
            if (rightComposeSkills.ContainsKey(composeSKillId))
            {
                csInfo = rightComposeSkills[composeSKillId];
            }
            nowFighter = rightNowFighter;
        }

        // When csInfo is found, there are two displays. With every warrior present, the fill
        // animates to nowAnger/angerPower (3 of 4 gives 0.75), and reaching angerPower shows both
        // the skill glow and the per-hero animations. With a warrior missing, the fill and label
        // are cleared, the glow is hidden, the "lackWarrior" marker is shown, and the hero
        // animations are removed.
        if (csInfo != null)
        {
            UISprite cover = csInfo.CSGO.transform.FindChild("cover").GetComponent<UISprite>();
            UILabel angerLabel = csInfo.CSGO.transform.FindChild("anger").GetComponent<UILabel>();
            if (!csInfo.lackWarrior)
            {
                cover.GetComponent<SpriteFillDynmicEffect>().MoveToFillAmount((float)csInfo.nowAnger / (float)csInfo.csb.angerPower);
                angerLabel.text = string.Empty + csInfo.nowAnger + "/" + csInfo.csb.angerPower;

                if (csInfo.nowAnger == csInfo.csb.angerPower)
                {
                    ShowAngerFullAnim(isLeft, composeSKillId, true);
                    AddCharactorFullAngerAnim(isLeft, composeSKillId);
                }
            }
            else
            {
                cover.GetComponent<SpriteFillDynmicEffect>().SetFillAmount(0.0f);
                angerLabel.text = string.Empty;

                //屏蔽掉怒气满动画
                ShowAngerFullAnim(isLeft, composeSKillId, false);

                //显示缺战士
                csInfo.CSGO.transform.FindChild("lackWarrior").gameObject.SetActive(true);
                // The list index is cast and used as the key into fightCharactors, so position i
                // in GetWarriorIds must match key i in fightCharactors.
                List<uint> fighterWarriors = nowFighter.GetWarriorIds();

                //屏蔽战士怒气满动画
                for (int idx = 0; idx < fighterWarriors.Count; ++idx)
                {
                    if (!csInfo.csb.warriors.Contains(fighterWarriors[idx]))
                    {
                        continue;
                    }

                    OneCharactor oneCharactor = nowFighter.fightCharactors[(uint)idx];
                    // The child is found by the name set in AddCharactorFullAngerAnim. FindChild
                    // returns one match, so only one such child per hero is removed on each call.
                    Transform animTrans = oneCharactor.statusAnchorBack.transform.FindChild("CSHEROANIM");
                    if (animTrans != null)
                    {
                        Destroy(animTrans.gameObject);
                    }
                }
            }
        }
    }

    /// <summary>
    /// 添加玩家怒气满动画
    /// </summary>
    private void AddCharactorFullAngerAnim(bool isLeft, uint skillId)
    {
        OneFighter nowFighter = null;
        ComposeSkillInfo csInfo = null;
        if (isLeft)
        {
            nowFighter = leftNowFighter;
            if (leftComposeSkills.ContainsKey(skillId))
            {
                csInfo = leftComposeSkills[skillId];
            }
        }
        else
        {
            nowFighter = rightNowFighter;
            if (rightComposeSkills.ContainsKey(skillId))
            {
                csInfo = rightComposeSkills[skillId];
            }
        }

        if (csInfo == null)
        {
            return;
        }

        // Each of this side's warriors that the skill lists gets a new compose-hero animation
        // under statusAnchorBack. It is named "CSHEROANIM" so RefreshComposeSkillCDShow can find
        // and remove it.
        List<uint> fighterWarriors = nowFighter.GetWarriorIds();
        for (int idx = 0; idx < fighterWarriors.Count; ++idx)
        {
            if(!csInfo.csb.warriors.Contains(fighterWarriors[idx]))
            {
                continue;
            }

            OneCharactor oneCharactor = nowFighter.fightCharactors[(uint)idx];
            GameObject oneAnim = UIHelper.AddChild(oneCharactor.statusAnchorBack, ResourceLoader.GetPrefab(Consts.SkillPrefabPath + Consts.RS_ComposeHeroAnim));
            oneAnim.name = "CSHEROANIM";
        }
    }

    /// <summary>
    /// 显示羁绊技怒气满动画
    /// </summary>
    private void ShowAngerFullAnim(bool isLeft, uint csId, bool isShow = true)
    {
        if (isLeft)
        {
            // An unknown id is ignored. isShow only toggles the skill's "Ani" child.
            if (!leftComposeSkills.ContainsKey(csId))
            {
                return;
            }
            leftComposeSkills[csId].CSGO.transform.FindChild("Ani").gameObject.SetActive(isShow);
        }
        else
        {
            if (!rightComposeSkills.ContainsKey(csId))
            {
                return;
            }
            rightComposeSkills[csId].CSGO.transform.FindChild("Ani").gameObject.SetActive(isShow);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Nothing advances unless isPlaying is true. EFS_AttackPrimitiveOver and
        // EFS_NewAttackPrimitive both call NewAttackPrimitive. EFS_ProccessAttackedReslut is the
        // state that runs the rebound and lifesteal settlement.
        if (isPlaying)
        {
            switch (nowFightState)
            {
                case EFightState.EFS_None:
                    break;
                case EFightState.EFS_FighterEntry:
                    FighterEntry();
                    break;
                case EFightState.EFS_LoadFighter:
                    LoadFighter();
                    break;
                case EFightState.EFS_NewAttackPrimitive:
                case EFightState.EFS_AttackPrimitiveOver:
                    NewAttackPrimitive();
                    break;
                case EFightState.EFS_ProccessPhasicAndStrategySkill:
                    ProccessPhasicAndStrategySkill();
                    break;
                case EFightState.EFS_NewRound:
                    NewRound();
                    break;
                case EFightState.EFS_ProccessStatuBelance:
                    StatuBelance();
                    break;
                case EFightState.EFS_NewSequence:
                    NewSequnece();
                    break;
                case EFightState.EFS_ProccessAttackedReslut:
                    ProccessReboundAndHemophagia();
                    break;
                case EFightState.EFS_ProccessShowAttackAnim:
                    ProccessShowAttackAnim();
                    break;
                case EFightState.EFS_ProccessShowAttackedEffectAndLeftAttackeder:
                    ProccessShowAttackedEffectAndLeftAttackeder();
                    break;
                case EFightState.EFS_ProccessShowSkillNameAndAttackEffect:
                    ProccessShowSkillNameAndAttackEffect();
                    break;
                case EFightState.EFS_BeginTalk:
                    // The begin-talk id is cleared right after InitTalk is called with it,
                    // together with ChangeBGMAndStartPlayFightFrames.
                    InitTalk(_beginTalkId, ChangeBGMAndStartPlayFightFrames, null);
                    _beginTalkId = 0;
                    break;
                case EFightState.EFS_EndTalk:
                    // The end talk is started only after a win. After a loss this case does
                    // nothing on this frame.
                    if (isWin)
                    {
                        InitEndTalk(_endWinTalkId, ShowEvaluateAnim, null);
                        _endWinTalkId = 0;
                    }
                    break;
                case EFightState.EFS_Waiting:
                    break;
                case EFightState.EFS_ProccessHurtBelance:
                    ProccessHurtBelance();

                    break;
                case EFightState.EFS_ProccessCompareInnerPower:
                    PlayNowCompareInnerPower();

                    break;
                case EFightState.EFS_ProccessComposeSkill:
                    ProccessComposeSkill();
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// 保存侠客信息
    /// </summary>
    private void SaveRelyRoleBaseInfo(PlayerBaseInfo info, object obj)
    {
        // Only the info is kept; the second argument is ignored.
        mRelyRoleBseInfo = info;
    }

    public void OnRecvInterveneAck(uint win, PBLootReward reward)
    {
        // A win is signalled by 1. The reward is stored only on a win, so after a loss
        // m_lootReward keeps whatever value it held before.
        isWin = (win == 1);

        if(isWin)
        {
            m_lootReward = reward;
        }
    }

    public void OnRecvRobRaffleNtf(List<PBLootReward> rewards)
    {
        // Rewards build up across notifications until OnMapReloaded shows them and clears the
        // list.
        robRaffleRewards.AddRange(rewards);
    }

    public void OnRecvSwordRaffleNtf(List<PBLootReward> rewards)
    {
        swordRaffleRewards.AddRange(rewards);
    }

    /// <summary>
    /// 设置右侧战力对比的战斗力信息
    /// </summary>
    /// <param name="innerPower"></param>
    /// <param name="hp"></param>
    public void SetAfterInterveneRightFighterCompareInnerPowerInfo(uint innerPower,uint hp)
    {
        // The values are subtracted from the current sequence's compare data. Each subtraction is
        // skipped when it would go below zero: blood2 of 50 with hp 80 stays 50.
        PBCompareInnerPower compareInnperPower = nowSequence.compare_inner_power;
        if (compareInnperPower != null)
        {
            if(compareInnperPower.blood2 >= hp)
            {
                compareInnperPower.blood2 -= hp;
            }
            
            if(compareInnperPower.inner_power2 >= innerPower)
            {
                compareInnperPower.inner_power2 -= innerPower;
            }
        }
    }

    public void SetFightEndDel(FightEndDelegate del)
    {
        // Delegates are combined, and OnMapReloaded calls them once and then drops them all.
        fightEndDel += del;
    }

    public void RemoveFightEndDel(FightEndDelegate del)
    {
        fightEndDel -= del;
    }


    #region 主界面关闭
    public void OnClose()
    {
        // These flags are reset before teardown, whichever path the rest of this method takes.
        isFighting = false;
        hasModal = false;
        hasShowAfterFlyAnim = false;

        // This cancels any pending Invoke calls on this component before the objects they might
        // touch are dropped.
        base.CancelInvoke();
        if (nowFightSenceGO != null)
        {
            DestroyObject(nowFightSenceGO);
        }
        // References are cleared after the scene object is destroyed. ReleaseResource then runs,
        // so the unused-asset unload can reclaim them.
        DerefAllGO();

        ReleaseResource(true);

        // When bWestFightProcedure is false, this close only sets it to true and returns. That
        // skips the map reload, OnMapReloaded, the speed save and the time-scale reset, and the
        // next close takes the full path.
        if (!bWestFightProcedure)
        {
            bWestFightProcedure = true;
            return;
        }

        // With no MapController, OnMapReloaded runs immediately; otherwise LoadMapIfNeeded is
        // given it to call.
        if (MapController.Instance == null)
        {
            OnMapReloaded();
        }
        else
        {
            MapController.Instance.LoadMapIfNeeded(OnMapReloaded);
        }

        // The fight speed is sent to the server only when no saved value exists or the saved
        // int_val differs from speedSet.
        PBGameSetting pGameSetting = HeroData.Instance.GameSettingGetValue(EClientSaveData.FightSpeed);
        if (pGameSetting == null || pGameSetting.int_val != speedSet)
        {
            if (GSNetManager.Instance != null)
            {
                GSNetManager.Instance.SendCGSetGameSettingReq((uint)EClientSaveData.FightSpeed, speedSet, string.Empty);
            }
        }

        // Unity's global time scale is set back to normal speed for the rest of the game.
        Time.timeScale = 1.0f;
    }

    private void DerefAllGO()
    {
        nowFightSenceGO = null;
        blackBG = null;
        roundLabel = null;
        fightRoot = null;
        fightUI = null;
        leftCSParent = null;
        rightCSParent = null;
        sceneBG = null;
        oneCampHeroPrefab = null;
        fightCharactorPrefab = null;
        spriteLink = null;
        leftCampContent = null;
        rightCampContent = null;
        leftNowFighter = null;
        rightNowFighter = null;
    }

    void OnMapReloaded()
    {
        // In the game scene the scene music plays; otherwise the login music clip is loaded from
        // Resources and played.
        if (GameSceneController.Instance != null)
        {
            SoundManager.Instance().PlayGameSceneMusic();
        }
        else
        {
            UnityEngine.Object bgMusicObj = Resources.Load(Consts.AudioPath + Consts.Audio_Login);
            AudioClip bgMusicClip = bgMusicObj as AudioClip;
            SoundManager.Instance().PlayMusic(bgMusicClip);
        }

        if (GameSceneController.Instance != null)
        {
            GameSceneController.Instance.ShowNowPanel();
        }

        //江湖抢夺
        if (_fightType == FightType.Rob)
        {
            GCRobAck ack = (GCRobAck)primiFightData;
            // primiFightData is cast to GCRobAck. On a win, ack.rob shows the success dialog;
            // otherwise the rob raffle opens if any rewards were collected, and the list is then
            // cleared. A loss leaves robRaffleRewards untouched.
            if (isWin)
            {
                if (ack.rob)
                {
                    GameSceneController.Instance.ShowModalDialog(
                            GameSceneController.ANCHOR_LAYER.GS_UI_MODULE,
                            false,
                            LanguageManager.Instance.GetTextById("static.rob.success"),
                            string.Empty,
                            LanguageManager.Instance.GetTextById("static.sure"),
                            OnClickModalBtn,
                            string.Empty);
                }
                else if(robRaffleRewards.Count > 0)
                {
                    GameObject obj = GameObject.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_032Rob_Raffle)) as GameObject;
                    GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, obj);
                    RobRaffle raffle = obj.GetComponent<RobRaffle>();
                    raffle.Init(robRaffleRewards, RaffleType.RT_Rob);
                    robRaffleRewards.Clear();
                }
            }
        }

        //剑会试炼收刀
        if (_fightType == FightType.SwordArena)
        {
            // Sword-arena raffle rewards are shown and cleared only on a win, using the same
            // raffle prefab as robbing but RT_Sword.
            if (isWin)
            {
                if (swordRaffleRewards.Count > 0)
                {
                    GameObject obj = GameObject.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_032Rob_Raffle)) as GameObject;
                    GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, obj);
                    RobRaffle raffle = obj.GetComponent<RobRaffle>();
                    raffle.Init(swordRaffleRewards, RaffleType.RT_Sword);
                    swordRaffleRewards.Clear();
                }

            }
        }

        // Outside the help flow, a common fight opens at most one follow-up in priority order:
        // companion, joust, expert, mysterious store, then loot reward. Inside the help flow only
        // module 15 shows loot. The encounter flags below are reset either way.
        if (_fightType == FightType.Common)
        {
            if (!HelpManager.Instance().IsInHelp())
            {
                // The companion dialog needs the companion flag, a win, mRoc and the info saved by
                // SaveRelyRoleBaseInfo, all four together.
                if (hasCompanion && isWin && mRoc != null && mRelyRoleBseInfo != null)
                {
                    InitCompanionGO();
                    hasModal = true;
                }
                else if (meetJoust)
                {
                    //先行弹出一个对话框，让玩家选择战斗，或者取消
                    GameObject jouJoustModal = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_040BiWu) as GameObject;
                    GameObject obj = GameObject.Instantiate(jouJoustModal) as GameObject;
                    GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, obj);
                    hasModal = true;
                }
                else if (meetExpert)
                {
                    GameObject meetExpertObj = GameObject.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_011QiYu_03ExpertAdvice_Modal)) as GameObject;
                    GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, meetExpertObj);
                    MeetExpertModal expertModal = meetExpertObj.GetComponent<MeetExpertModal>();
                    expertModal.Init(meetExpertType, meetExpertLastTime);

                    hasModal = true;
                }
                else if (meetMysteriousStore)
                {
                    GameObject mysterStoreObj = GameObject.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_011QiYu_08ShenMiShangRen_Res)) as GameObject;
                    GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, mysterStoreObj);
                    MeetMysteriousStoreModal mysterStore = mysterStoreObj.GetComponent<MeetMysteriousStoreModal>();
                    mysterStore.Init(meetMysteriousData);

                    hasModal = true;
                }
                else if (null != m_lootReward)
                {
                    GameSceneController.Instance.CheckLootRewardContantNewItem(m_lootReward);
                    hasModal = true;
                }
            }
            else
            {
                int nowModuleId = HelpManager.Instance().GetNowModule().moduleId;
                if(nowModuleId == 15)
                {
                    if(null != m_lootReward)
                    {
                        GameSceneController.Instance.CheckLootRewardContantNewItem(m_lootReward);
                    }
                }
            }

            meetExpert = false;
            meetJoust = false;
            meetMysteriousStore = false;
            meetExpertType = 0;
            meetExpertLastTime = 0;
            meetMysteriousData = null;
        }

        if (HelpManager.Instance() != null)
        {
            if (HelpManager.Instance().IsInHelp())
            {
                // In the help flow, a Cond_FightEnd condition is first reported as finishing the
                // current step and then offered as a trigger for the next one.
                HelpStepTriggerCondition cond = new HelpStepTriggerCondition();
                cond.condType = HelpStepTriggerConditionType.Cond_FightEnd;
                HelpManager.Instance().OnFinishStepTrigger(cond);
                HelpManager.Instance().OnStepTrigger(cond);
            }
            else
            {
                // Outside the help flow, any help module that was put on hold is allowed to
                // continue.
                HelpManager.Instance().ContinueProccessPendedModule();
            }
        }


        // fightEndDel is called once and then set to null, so subscribers from this fight are not
        // called after a later one.
        if (fightEndDel != null)
        {
            fightEndDel();

            fightEndDel = null;
        }
    }
    private void ReleaseResource(bool clearResources)
    {
        if (clearResources)
        {
            // Clearing allResourceObj first drops the held references, which lets
            // UnloadUnusedAssets free those assets.
            allResourceObj.Clear();
        }

        // The zero-reference bone-animation cleanup runs before Unity's unused-asset unload.
        BoneAnimationElvato2.ForceCleanUpZeroRef();
        Resources.UnloadUnusedAssets();
    }
    #endregion
}
