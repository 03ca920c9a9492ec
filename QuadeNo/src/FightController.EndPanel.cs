/*
 * Builds and drives the post-battle result panel, and handles the input that panel offers.
 * OnClickEndFight tidies the battle scene, may send an intervene request, and calls CallEndPanel
 * once while isPlaying is set. CallEndPanel destroys both fighters' characters, instantiates the
 * panel into fightLink and nowEndEvaluateGO, picks the section for the fight type and outcome, and
 * wires the buttons. Those buttons lead to OnClickReview (replay), OnClickClose,
 * OnClickGoToStrengthen (leave the fight for an upgrade screen) or the press-and-hold voice
 * recorder. The recorder's StartRecord and StopRecord share the isRecording flag.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using data;
using protocol;

public partial class FightController : MonoBehaviour
{

    #region progress

    /// <summary>
    /// Only one result panel exists at a time; its stars, rewards and hints are chosen from the
    /// fight type, isWin, the round count and the loot reward. It slides in with a tween that calls
    /// OnEndPanelStop on this object when it finishes.
    /// </summary>
    private void CallEndPanel()
    {
        // A second call while the panel already exists does nothing, so the fighters are not torn
        // down twice.
        if (nowEndEvaluateGO != null)
            return;

        // Each character GameObject is destroyed, and null entries are skipped. The dictionary is
        // then cleared so no stale references remain.
        foreach (OneCharactor c in leftNowFighter.fightCharactors.Values)
        {
            if (c != null
                && c.gameObject != null)
                Destroy(c.gameObject);
        }
        leftNowFighter.fightCharactors.Clear();
        // Unity's Destroy is deferred to the end of the frame, so the fighter fields read later in
        // this method (fighterNick, leaderHero) still hold their values.
        Destroy(leftNowFighter);
        foreach (OneCharactor c in rightNowFighter.fightCharactors.Values)
        {
            if (c != null
                && c.gameObject != null)
                Destroy(c.gameObject);
        }

        rightNowFighter.fightCharactors.Clear();
        Destroy(rightNowFighter);

        Transform bottomUI = spriteLink.GetTransform("bottomUI");
        // The in-battle bottom bar is hidden by scaling it to zero rather than by deactivating it.
        bottomUI.localScale = Vector3.zero;

        // The new panel becomes fightLink. Later handlers such as StopRecord look up their buttons
        // through this reference, not through the battle UI.
        nowEndEvaluateGO = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_03FightValuate)) as GameObject;
        // The panel goes on layer 0/15, which OnClickGoToStrengthen clears with DestroyAllGO(0,
        // 15).
        GameSceneController.Instance.ShowGO(0, 15, nowEndEvaluateGO);
        fightLink = nowEndEvaluateGO.GetComponent<SpriteLink>();

        // The background starts off to the side at x=1200 before the slide-in tween set up near
        // the end of this method runs.
        fightLink.GetTransform("bg").localPosition = new Vector3(1200, 0,0);
        // Every result section starts hidden, and each branch below enables only the ones it
        // fills.
        fightLink.GetTransform("bloodWin").gameObject.SetActive(false);
        fightLink.GetTransform("boss").gameObject.SetActive(false);
        fightLink.GetTransform("win").gameObject.SetActive(false);
        fightLink.GetTransform("lose").gameObject.SetActive(false);
        fightLink.GetTransform("joustWin").gameObject.SetActive(false);
        fightLink.GetTransform("reward").gameObject.SetActive(false); 

        // Stars come from the dungeon config when the fight was run locally. Otherwise they come
        // from the round count: a compare-inner-power result gives 1, up to 3 rounds gives 3, 4–5
        // rounds give 2, and more give 0. For example, 4 rounds give star = 2.
        int nowRound = nowSequence.rounds.Count;
        uint star = 0;
        if (perfectlyFightAsLocalProcedure)
        {
            if (_fightType == FightType.Common)
            {
                // In this path startFightData is an object array whose first element is the
                // dungeon id. A missing dungeon leaves star at 0.
                DungeonBase db = ConfigInstance.Instance().GetDungeon((uint)((object[])startFightData)[0]);
                if (db != null)
                {
                    star = db.fightStar;
                }
            }
        }
        else
        {
            if (nowSequence.compare_inner_power != null)
                star = 1;
            else if (nowRound <= 3)
                star = 3;
            else if (nowRound <= 5)
                star = 2;
        }

        // Entries with type 4 and a positive value set lastGold, and entries with type 1 set
        // addExp. When several entries match, the last one wins. Without a loot reward both stay
        // 0.
        uint lastGold = 0;
        uint addExp = 0;
        if (m_lootReward != null)
        {
            for (int i = 0; i < m_lootReward.param_awards.Count; i++)
            {
                PBParamLootAward award = m_lootReward.param_awards[i];
                if (award.param_award_type == 4 && award.value > 0)
                {
                    lastGold = award.value;
                }

                if (award.param_award_type == 1)
                {
                    addExp = award.value;
                }
            }
        }
        // World boss results take priority over win/lose. They show the damage dealt and a tip
        // naming the boss leader's item.
        if (_fightType == FightType.WorldBoss)
        {
            fightLink.GetTransform("boss").gameObject.SetActive(true);
            fightLink.GetTransform("reward").gameObject.SetActive(true);

            // primiFightData must hold the world-boss ack for this fight type, or the cast throws.
            GCWorldBossAttackAck ack = (GCWorldBossAttackAck)primiFightData;

            SpriteLink sprite = fightLink.GetTransform("boss").GetComponent<SpriteLink>();
            sprite.GetSpriteText("hurt").text = string.Empty + ack.this_hurt;

            MonsterBase monster = ConfigInstance.Instance().GetMonsterById(ack.boss_id);
            if(monster != null)
            {
                // The tip needs both the monster and its leader's item in config. If either is
                // missing, the tip text stays as the prefab has it.
                ItemBase item = ConfigInstance.Instance().GetItem(monster.leaderInfo.warriorItemId);
                if (item != null)
                {
                    LanguageManager.Instance.SetSpriteTextWithStringId(sprite.GetSpriteText("tip"), "static.worldBoss.report.tip", item.m_ItemName);
                }
            }
        }
        else 
        if (isWin)
        {
            // Blood-fight wins show the base stars, a multiplier and the multiplied stars, plus
            // the next box and buff.
            if (_fightType == FightType.BloodFight)
            {
                //连胜战胜
                GCBloodFightChooseMonsterAck ack = (GCBloodFightChooseMonsterAck)primiFightData;
                fightLink.GetTransform("bloodWin").gameObject.SetActive(true);

                SpriteLink sprite = fightLink.GetTransform("bloodWin").GetComponent<SpriteLink>();
                Transform nowStar = sprite.GetTransform("nowStar");
                // Stars above the earned count are hidden. With star = 2, only Sprite03 is turned
                // off.
                for (int i = (int)star + 1; i <= 3; i++)
                {
                    nowStar.FindChild("Sprite0" + i).gameObject.SetActive(false);
                }
                sprite.GetSpriteText("rate").text = "X" + ack.factor + "=";
                Transform lastStar = sprite.GetTransform("lastStar");
                // The multiplied row has nine slots. For example, star 2 and factor 3 give 6, so
                // Sprite07–Sprite09 are hidden. Star 0 hides all nine.
                for (int i = (int)(star * ack.factor) + 1; i <= 9; i++)
                {
                    lastStar.FindChild("Sprite0" + i).gameObject.SetActive(false);
                }

                uint nowLocalPoint = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_BloodFightSpot);
                uint nowPoint = 0;
                // A stored spot of 0 means no progress yet, so the config lookup is skipped and
                // nowPoint stays 0.
                if (nowLocalPoint != 0)
                {
                    nowPoint = ConfigInstance.Instance().GetBlootFightBaseById(nowLocalPoint).point;
                }
               
                // The next box and buff are looked up from the current spot. An id of 0 means
                // there is none, and its entry is hidden below.
                uint boxId = ConfigInstance.Instance().GetNextBoxWithId(nowLocalPoint);
                uint buffId = ConfigInstance.Instance().GetNextBuffWithId(nowLocalPoint);

                //倍率奖励
                sprite.GetTransform("award").gameObject.SetActive(true);
                sprite.GetTransform("buff").gameObject.SetActive(true);
                
                // The text is set first and the object is hidden afterwards when the id is 0, so a
                // hidden entry still holds "0".
                sprite.GetSpriteText("award").text = string.Empty + boxId;
                if(boxId == 0)
                {
                    sprite.GetTransform("award").gameObject.SetActive(false);
                }

                sprite.GetSpriteText("buff").text = string.Empty + buffId;
                if(buffId == 0)
                {
                    sprite.GetTransform("buff").gameObject.SetActive(false);
                }

                Transform stars = sprite.GetTransform("stars");
                for (int i = (int)star + 1; i <= 3; i++)
                {
                    stars.FindChild("Xin0" + i).gameObject.SetActive(false);
                }
            }
            else if(_fightType == FightType.JoustFight)
            {

                // Joust wins show the joust section, the shared reward area, the earned stars and
                // the opponent's nickname.
                Transform tran = fightLink.GetTransform("joustWin");
                tran.gameObject.SetActive(true);
                fightLink.GetTransform("reward").gameObject.SetActive(true);

                SpriteLink sprite = tran.GetComponent<SpriteLink>();
                Transform stars = sprite.GetTransform("stars");
                for (int i = (int)star + 1; i <= 3; i++)
                {
                    stars.FindChild("Xin0" + i).gameObject.SetActive(false);
                }
                // When allOutInJoust is set, the "normal" label is hidden.
                if (allOutInJoust)
                {
                    sprite.GetSpriteText("normal").gameObject.SetActive(false);
                }

                LanguageManager.Instance.SetSpriteText(sprite.GetSpriteText("roleName"), rightNowFighter.fighterNick);
            }
            else
            {
                // Other wins use the generic win section. The per-item rewards and warriors slots
                // are collapsed to zero scale here.
                fightLink.GetTransform("win").gameObject.SetActive(true);
                fightLink.GetTransform("reward").gameObject.SetActive(true);
                LanguageManager.Instance.SetSpriteTextWithStringId(fightLink.GetSpriteText("valuate"), "static.fightevaluate", null);

                Transform stars = fightLink.GetTransform("stars");
                for (int i = (int)star + 1; i <= 3; i++)
                {
                    stars.FindChild("Xin0" + i).gameObject.SetActive(false);
                }

                Transform[] rewards = fightLink.GetTransformArr("rewards");
                for (int i = 0; i < rewards.Length; i++)
                {
                    rewards[i].localScale = Vector3.zero;
                }

                Transform[] warriors = fightLink.GetTransformArr("warriors");
                for (int i = 0; i < warriors.Length; i++)
                {
                    warriors[i].localScale = Vector3.zero;
                }
            }
        }
        else
        {
            // On a loss the panel suggests up to two ways to get stronger. "Change formation" is
            // always the first suggestion, and each later check runs only while fewer than two
            // have been added.
            fightLink.GetTransform("lose").gameObject.SetActive(true);
            LanguageManager.Instance.SetSpriteTextWithStringId(fightLink.GetSpriteText("valuate"), "static.comeon", null);

            uint maxFightNum = 0;
            // The level template gives the allowed fighter count. When no template exists for the
            // hero's level, the method returns here, so the reward text, tween and buttons further
            // down are not set up.
            LevelTemplate template = ((LevelConfig)ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Level)).GetLevelTemplateByLevel(HeroData.Instance.HeroLevel);
            if(template == null)
            {
                return;
            }
            maxFightNum = template.maxFighter;
            Formation nowFormation = HeroData.Instance.GetFormation();

            // Each suggestion attaches a button message carrying its strengthenType. labelList
            // keeps the types for the reminder text, and labelGoList keeps the buttons for layout.
            UIButtonMessage tempMessage = null;

            int addFrCount = 0;

            List<strengthenType> labelList = new List<strengthenType>();

            List<GameObject> labelGoList = new List<GameObject>();
            tempMessage = UIButtonMessage.AttachUIButtonMessageForGO(fightLink.GetButton("changeForm").gameObject);
            tempMessage.target = this.gameObject;
            tempMessage.functionName = "OnClickGoToStrengthen";
            tempMessage.data = strengthenType.ChangeForm;
            labelList.Add(strengthenType.ChangeForm);
            ++addFrCount;
            labelGoList.Add(tempMessage.gameObject);

            // A card slot is suggested only while the formation holds fewer warriors than the
            // level allows. If it is added, addFrCount reaches 2 and every later check is skipped.
            if (nowFormation.fightWarriors.Count < maxFightNum)
            {
                tempMessage = UIButtonMessage.AttachUIButtonMessageForGO(fightLink.GetButton("installcard").gameObject);
                tempMessage.target = this.gameObject;
                tempMessage.functionName = "OnClickGoToStrengthen";
                tempMessage.data = strengthenType.InstallCard;
                labelList.Add(strengthenType.InstallCard);
                ++addFrCount;
                labelGoList.Add(tempMessage.gameObject);
            }
            else
            {
                fightLink.GetButton("installcard").gameObject.SetActive(false);
            }

            bool shouldAdd = false;
            if (addFrCount < 2)
            {
                // The first formation warrior with an empty slot among equip types 1–4, where a
                // usable equip of that type exists, triggers the suggestion. Both loops stop once
                // it is found.
                foreach (uint warriorId in nowFormation.fightWarriors.Values)
                {
                    WrapWarrior warrior = HeroData.Instance.GetWarriorById(warriorId);
                    if(!shouldAdd)
                    {
                        for(int i =1;i<5;i++)
                        {
                            if (!warrior.warrior.equipSlots.ContainsKey((EEquipType)i) &&
                                HeroData.Instance.IsHasEquipToUse((EEquipType)i))
                            {
                                tempMessage = UIButtonMessage.AttachUIButtonMessageForGO(fightLink.GetButton("installequip").gameObject);
                                tempMessage.target = this.gameObject;
                                tempMessage.functionName = "OnClickGoToStrengthen";
                                tempMessage.data = strengthenType.InstallEquip;
                                ++addFrCount;
                                labelGoList.Add(tempMessage.gameObject);
                                shouldAdd = true;
                                labelList.Add(strengthenType.InstallEquip);
                                break;
                            }
                        }
                    }
                    else break;
                }

                if (!shouldAdd)
                {
                    fightLink.GetButton("installequip").gameObject.SetActive(false);
                }
            }
            else
            {
                fightLink.GetButton("installequip").gameObject.SetActive(false);
            }

            shouldAdd = false;
            if (addFrCount < 2)
            {
                // The first warrior for which a usable skill exists triggers the skill suggestion.
                foreach (uint warriorId in nowFormation.fightWarriors.Values)
                {
                    if (HeroData.Instance.IsHasSkillToUse(warriorId))
                    {
                        tempMessage = UIButtonMessage.AttachUIButtonMessageForGO(fightLink.GetButton("installskill").gameObject);
                        tempMessage.target = this.gameObject;
                        tempMessage.functionName = "OnClickGoToStrengthen";
                        tempMessage.data = strengthenType.InstallSkill;
                        ++addFrCount;
                        labelGoList.Add(tempMessage.gameObject);
                        labelList.Add(strengthenType.InstallSkill);
                        shouldAdd = true;
                        break;
                    }
                }
                if (!shouldAdd)
                {
                    fightLink.GetButton("installskill").gameObject.SetActive(false);
                }
            }
            else
            {
                fightLink.GetButton("installskill").gameObject.SetActive(false);
            }

            shouldAdd = false;
            // Equip strengthening is suggested when any equipped item on a formation warrior is
            // below the hero's level. For example, at hero level 30 a level-25 item qualifies.
            if(addFrCount <2)
            {
                uint lv = HeroData.Instance.HeroLevel;
                foreach (uint warriorId in nowFormation.fightWarriors.Values)
                {
                    if(!shouldAdd)
                    {
                        WrapWarrior warrior = HeroData.Instance.GetWarriorById(warriorId);
                        foreach (WrapPBUniqueId wpbId in warrior.warrior.equipSlots.Values)
                        {
                            WrapEquip equip = HeroData.Instance.GetBagByType(EBagType.BagType_Equips).GetWrapEquip(wpbId);
                            if (equip.equip.level < lv)
                            {
                                tempMessage = UIButtonMessage.AttachUIButtonMessageForGO(fightLink.GetButton("equipstrengthen").gameObject);
                                tempMessage.target = this.gameObject;
                                tempMessage.functionName = "OnClickGoToStrengthen";
                                tempMessage.data = strengthenType.equipStrengthen;
                                ++addFrCount;
                                labelGoList.Add(tempMessage.gameObject);
                                shouldAdd = true;
                                labelList.Add(strengthenType.equipStrengthen);
                                break;
                            }
                        }
                    }
                    else
                    {
                        break;
                    }
                }

                if (!shouldAdd)
                {
                    fightLink.GetButton("equipstrengthen").gameObject.SetActive(false);
                }
            }
            else
            {
                fightLink.GetButton("equipstrengthen").gameObject.SetActive(false);
            }
            shouldAdd = false;
            if (addFrCount < 2)
            {
                // Skill upgrade is suggested when any slotted skill is below the maximum level
                // computed for its template id.
                foreach (uint warriorId in nowFormation.fightWarriors.Values)
                {
                    if (shouldAdd)
                        break;

                    WrapWarrior warrior = HeroData.Instance.GetWarriorById(warriorId);

                    foreach (WrapPBUniqueId skillId in warrior.warrior.skillSlots.Values)
                    {
                        WrapSkill wrapSkill = HeroData.Instance.GetBagByType(EBagType.BagType_Skills).GetWrapSkill(skillId);
                        if (wrapSkill.skill.level < LuaCalcValue.GetItemMaxLevel(wrapSkill.skill.template_id))
                        {
                            tempMessage = UIButtonMessage.AttachUIButtonMessageForGO(fightLink.GetButton("skillupgrade").gameObject);
                            tempMessage.target = this.gameObject;
                            tempMessage.functionName = "OnClickGoToStrengthen";
                            tempMessage.data = strengthenType.SkillUpgrade;
                            ++addFrCount;
                            labelGoList.Add(tempMessage.gameObject);
                            shouldAdd = true;
                            labelList.Add(strengthenType.SkillUpgrade);
                            break;
                        }
                    }
                }
                if (!shouldAdd)
                {
                    fightLink.GetButton("skillupgrade").gameObject.SetActive(false);
                }
            }
            else
            {
                fightLink.GetButton("skillupgrade").gameObject.SetActive(false);
            }
            shouldAdd = false;
            // Training is considered only once the hero reaches the level that config sets for
            // this function. It is then suggested for the first warrior with positive
            // potentiality.
            BtnLevCtrBase typeBase = ConfigInstance.Instance().GetBtnLevCtrById(EFunctionLevelOpenType.EFLOT_Dizi_PeiYang);
            if (addFrCount < 2 && HeroData.Instance.HeroLevel >= typeBase.m_Lev)
            {
                foreach (uint warriorId in nowFormation.fightWarriors.Values)
                {
                    WrapWarrior warrior = HeroData.Instance.GetWarriorById(warriorId);

                    if (warrior.warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Potentiality) > 0)
                    {
                        tempMessage = UIButtonMessage.AttachUIButtonMessageForGO(fightLink.GetButton("develop").gameObject);
                        tempMessage.target = this.gameObject;
                        tempMessage.functionName = "OnClickGoToStrengthen";
                        tempMessage.data = strengthenType.Develop;
                        ++addFrCount;
                        labelGoList.Add(tempMessage.gameObject);
                        shouldAdd = true;
                        labelList.Add(strengthenType.Develop);
                        break;
                    }
                }
                if (!shouldAdd)
                {
                    fightLink.GetButton("develop").gameObject.SetActive(false);
                }
            }
            else
            {
                fightLink.GetButton("develop").gameObject.SetActive(false);
            }
            shouldAdd = false;
            // Acupoint upgrades are level-gated the same way. They are suggested when any acupoint
            // of a formation warrior is below the cap read from a config constant.
            typeBase = ConfigInstance.Instance().GetBtnLevCtrById(EFunctionLevelOpenType.EFLOT_Dizi_JingMai);
            if (addFrCount < 2 && HeroData.Instance.HeroLevel >= typeBase.m_Lev)
            {
                uint maxLv = ConfigInstance.Instance().SCGetConstantValueById(3100);
                foreach (uint warriorId in nowFormation.fightWarriors.Values)
                {
                    if (shouldAdd)
                        break;
                    WrapWarrior warrior = HeroData.Instance.GetWarriorById(warriorId);
                    foreach (PBAcupoint point in warrior.warrior.acupoints.Values)
                    {
                        if (point.level < maxLv)
                        {
                            tempMessage = UIButtonMessage.AttachUIButtonMessageForGO(fightLink.GetButton("acupointupgrade").gameObject);
                            tempMessage.target = this.gameObject;
                            tempMessage.functionName = "OnClickGoToStrengthen";
                            tempMessage.data = strengthenType.AcupointUpgrade;
                            ++addFrCount;
                            labelGoList.Add(tempMessage.gameObject);
                            shouldAdd = true;
                            labelList.Add(strengthenType.AcupointUpgrade);
                            break;
                        }
                    }
                }
                if (!shouldAdd)
                {
                    fightLink.GetButton("acupointupgrade").gameObject.SetActive(false);
                }
            }
            else
            {
                fightLink.GetButton("acupointupgrade").gameObject.SetActive(false);
            }

            // At most two buttons are shown. One is centred at x=0. Two are placed at
            // ±posDistance/2 (−85 and 85) and share the first button's y and z. Buttons that were
            // added keep their prefab positions otherwise.
            float posDistance = 170;

            if (labelGoList.Count == 1)
            {
                Vector3 tempV = labelGoList[0].transform.localPosition;
                labelGoList[0].transform.localPosition = new Vector3(0, tempV.y, tempV.z);
            }
            else if (labelGoList.Count == 2)
            {
                Vector3 tempV = labelGoList[0].transform.localPosition;
                labelGoList[0].transform.localPosition = new Vector3(posDistance*-0.5f, tempV.y, tempV.z);
                labelGoList[1].transform.localPosition = new Vector3(posDistance*0.5f, tempV.y, tempV.z);
            }

            SpriteLink sprite = fightLink.GetTransform("lose").GetComponent<SpriteLink>();
            UILabel reminderLabel = sprite.GetSpriteText("reminderLabel");
            // The reminder text is cleared first so that blood-fight and world-boss losses show
            // none.
            reminderLabel.text = string.Empty;

            if (_fightType == FightType.BloodFight)
            {
                //连胜战失败
                fightLink.GetTransform("lose").GetComponent<SpriteLink>().GetTransform("other").gameObject.SetActive(false);
                // A blood-fight loss shows its own block with the remaining attempts and hides the
                // rank text.
                fightLink.GetTransform("lose").GetComponent<SpriteLink>().GetTransform("blood").gameObject.SetActive(true);

                GCBloodFightChooseMonsterAck ack = (GCBloodFightChooseMonsterAck)primiFightData;
                uint enTime = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_BloodFightTimes);
                uint maxTime = 0;
                ((VIPControlConfig)ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_VIPControl)).GetParamFuncParam(EVIPControlType.VCT_BloodFight,
                ConfigInstance.Instance().GetMyVIPLV(), ref maxTime);
                // The remaining count is shown only when the VIP cap is at least the attempts
                // used, because subtracting a larger uint would wrap. For example, cap 5 and used
                // 3 show 2.
                if (maxTime >= enTime)
                {
                    LanguageManager.Instance.SetSpriteTextWithStringId(fightLink.GetTransform("lose").GetComponent<SpriteLink>().GetSpriteText("times"), "static.bloodFight.lastTime", maxTime - enTime);
                }
                fightLink.GetTransform("lose").GetComponent<SpriteLink>().GetSpriteText("rank").gameObject.SetActive(false);

            }
            else
            {
                fightLink.GetTransform("lose").GetComponent<SpriteLink>().GetTransform("other").gameObject.SetActive(false);
                fightLink.GetTransform("lose").GetComponent<SpriteLink>().GetTransform("blood").gameObject.SetActive(false);
                // A world-boss loss shows the gold block only when some gold was awarded.
                if (_fightType == FightType.WorldBoss)
                {
                    if (lastGold > 0)
                    {
                        fightLink.GetTransform("lose").GetComponent<SpriteLink>().GetTransform("other").gameObject.SetActive(true);
                        fightLink.GetTransform("lose").GetComponent<SpriteLink>().GetSpriteText("coin").text = string.Empty + lastGold;
                    }
                }
                else
                {
                    string tempValue = string.Empty;
                    // Each suggestion's text is looked up under "reminder." plus the enum name,
                    // and the results are joined by newlines. For example, ChangeForm and
                    // InstallCard give two lines.
                    for (int i = 0; i < labelList.Count; i++)
                    {
                        if (i > 0)
                            tempValue += "\n";
                        tempValue += LanguageManager.Instance.GetTextById("reminder." + labelList[i]);
                    }
                    if (!string.IsNullOrEmpty(tempValue))
                    {
                        LanguageManager.Instance.SetSpriteText(reminderLabel, tempValue);
                    }
                }
            }
        }
        // Every outcome path that reaches here shows the experience reward, or the "not" text when
        // addExp is 0.
        LanguageManager.Instance.SetSpriteTextWithStringId(fightLink.GetSpriteText("reward"), "static.dizijingyan", null);
        if (addExp <= 0)
        {
            LanguageManager.Instance.SetSpriteTextWithStringId(fightLink.GetSpriteText("rewardVal"), "static.not", null);
        }
        else
        {
            fightLink.GetSpriteText("rewardVal").text = string.Empty + addExp;
        }

        // The background slides over 0.3s from the panel root's local position to the origin.
        TweenPosition tweenPos = fightLink.GetTransform("bg").gameObject.AddComponent<TweenPosition>();
        tweenPos.duration = 0.3f;
        tweenPos.from = nowEndEvaluateGO.transform.localPosition;
        tweenPos.to = Vector3.zero;
        tweenPos.method = UITweener.Method.BounceIn;
        tweenPos.callWhenFinished = "OnEndPanelStop";

        // addExp rides on the tween's data so the finish callback can use it.
        tweenPos.data = addExp;

        tweenPos.eventReceiver = this.gameObject;



        // Review replays the fight. Continue and exit both close the panel.
        UIButtonMessage tempButtonMessage = UIButtonMessage.AttachUIButtonMessageForGO(fightLink.GetButton("review").gameObject);
        tempButtonMessage.target = this.gameObject;
        tempButtonMessage.functionName = "OnClickReview";

        tempButtonMessage = UIButtonMessage.AttachUIButtonMessageForGO(fightLink.GetButton("continue").gameObject);
        tempButtonMessage.target = this.gameObject;
        tempButtonMessage.functionName = "OnClickClose";

        //快速话音
        UIEventListener tempListener = UIEventListener.Get(fightLink.GetButton("voice").gameObject);
        tempListener.onPress = this.OnPressVoiceBtn;
       

        tempButtonMessage = UIButtonMessage.AttachUIButtonMessageForGO(fightLink.GetButton("exit").gameObject);
        tempButtonMessage.target = this.gameObject;
        tempButtonMessage.functionName = "OnClickClose";

        VIPLevelConfig vipConfig = (VIPLevelConfig)ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_VIPLevel);
        //快速输入 VIP等级
        uint vipLvLimit = 0;
        // vipLvLimit receives the VIP level needed for PvP voice.
        ConfigInstance.Instance().GetOpenFuncVIPLevel(EVIPControlType.VCT_PVPVoice, ref vipLvLimit);
        switch (_fightType)
        {
            // These PvP modes show the voice button only when the player's VIP level reaches the
            // limit.
            case FightType.SwordArena:
            case FightType.JoustFight:
            case FightType.WrestSlot:
            case FightType.Revenge:
            case FightType.CounterAttack:
                if (vipLvLimit <= ConfigInstance.Instance().GetMyVIPLV())
                {
                    fightLink.GetButton("voice").gameObject.SetActive(true);
                }
                else
                {
                    fightLink.GetButton("voice").gameObject.SetActive(false);
                }
                break;
            //三国战神
            case FightType.Rob:
                // For robot fights the button is hidden when the opponent's leader matches a robot
                // entry. Otherwise it keeps whatever state the prefab gives it.
                RobotConfig rconfig = (RobotConfig)ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Robot);
                RobotTemplate robot = rconfig.GetRobotById(rightNowFighter.leaderHero.id);
                if (robot != null)
                {
                    fightLink.GetButton("voice").gameObject.SetActive(false);
                }
                break;
            default:
                fightLink.GetButton("voice").gameObject.SetActive(false);
                break;
        }
    }

    /// <summary>
    /// go is the suggestion button. Its UIButtonMessage data holds the strengthenType set in
    /// CallEndPanel. The fight state, music and several UI layers are torn down before the target
    /// screen opens.
    /// </summary>
    private void OnClickGoToStrengthen(GameObject go)
    {
		isFighting = false;
		
		SoundManager.Instance().PlayGameSceneMusic();
		
		OnClose();

        // Clearing these layers on camera 0 removes the result panel (layer 15) and other battle
        // UI before the new screen is shown.
        GameSceneController.Instance.DestroyAllGO(0, 6);
        GameSceneController.Instance.DestroyAllGO(0, 15);
        GameSceneController.Instance.DestroyAllGO(0, 14);
        GameSceneController.Instance.DestroyAllGO(0, 10);
        GameSceneController.Instance.DestroyAllGO(0, 12);
        GameSceneController.Instance.DestroyAllGO(0, 8);

        GameObject go1;
        switch ((strengthenType)go.GetComponent<UIButtonMessage>().data)
        {
            // Acupoint and training both open the hero warrior's detail panel and differ only in
            // the starting tab: 4 for acupoints, 3 for training.
            case strengthenType.AcupointUpgrade:
                go1 = GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, Consts.GamePrefabPath + Consts.GM_005DiZi);
                WarriorDetailPanel p = go1.GetComponent<WarriorDetailPanel>();
                p.WarriorTemplateId = HeroData.Instance.GetHeroWarrior().warrior.templateId;
                ITogglePanelBase tg = p.GetComponent<ITogglePanelBase>();
                tg.StartPanelIndex = 4;
                break;
            case strengthenType.Develop:
                go1 = GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, Consts.GamePrefabPath + Consts.GM_005DiZi);
                WarriorDetailPanel p1 = go1.GetComponent<WarriorDetailPanel>();
                p1.WarriorTemplateId = HeroData.Instance.GetHeroWarrior().warrior.templateId;
                ITogglePanelBase tg1 = p1.GetComponent<ITogglePanelBase>();
                tg1.StartPanelIndex = 3;
                break;
            case strengthenType.equipStrengthen:
                BagManager.Instance.CreateNewBagShowController(BagUIType.EquipCheck);
                break;
            case strengthenType.SkillUpgrade:
                BagManager.Instance.CreateNewBagShowController(BagUIType.SkillCheck);
                break;
            case strengthenType.InstallCard:
                GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, Consts.GamePrefabPath + Consts.GM_009ZhenFa);
                break;
            // Installing equipment and skills opens the same detail prefab without choosing a tab.
            case strengthenType.InstallEquip:
                go1 = GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, Consts.GamePrefabPath + Consts.GM_005DiZi);
                break;
            case strengthenType.InstallSkill:
                go1 = GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, Consts.GamePrefabPath + Consts.GM_005DiZi);
                break;
            case strengthenType.ChangeForm:
                GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, Consts.GamePrefabPath + Consts.GM_009ZhenFa);
                break;
        }
		
    }

    /// <summary>
    /// Replays the same fight: the panel is destroyed, reviewNow is set, and resources are released
    /// and then rebuilt through AfterResourcesLoaded. reviewNow also stops OnClickEndFight from
    /// sending the intervene request again.
    /// </summary>
    void OnClickReview()
    {

        if (nowEndEvaluateGO != null)
            Destroy(nowEndEvaluateGO);

        reviewNow = true;
        
        ReleaseResource(false);
        AfterResourcesLoaded();
    }

    /// <summary>
    /// A press starts recording. A release stops it after 0.5s, so the end of speech is not cut
    /// off.
    /// </summary>
    protected void OnPressVoiceBtn(GameObject go, bool isPressed)
    {
        Debug.LogError("Press VoiceBtn,the state is :" + isPressed + "the obj is :" + go);
        if (isPressed)
        {
            //按下
            this.StartRecord();
        }
        else
        {
            StartCoroutine(WaitAndStopRecord(0.5f));
        }
    }

    private IEnumerator WaitAndStopRecord(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        //抬起
        this.StopRecord();
    }

    /// <summary>
    /// isRecording stops repeated presses from starting a second recording. Files go under the data
    /// path in a per-role "AV" folder, which is created if missing. The native recorder runs only
    /// on iPhone and Android, but the flag and the recording animation are set on every platform.
    /// </summary>
    private void StartRecord()
    {
        if (!isRecording)
        {
            isRecording = true;
            GameSceneController.Instance.ShowAnim(Consts.GamePrefabPath + Consts.GM_054Record_Ani);
            //Save The Data To The SD Card
            string folder = Utility.GetDataPath() + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_RoleId) + "/" + "AV";
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            string audioFileName = Consts.AU_TemporaryFile;
            Debug.Log("the audioFileName is " + audioFileName);
            string voicePath = folder + "/" + audioFileName;

            if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
            {
                NativeInterface.AVAudioRecorderIphone_Wrapper(folder, audioFileName);
            }
        }
    }

    /// <summary>
    /// Closes the recording animation, then stops the recording and sends it, both keyed by the
    /// opponent leader's id. The voice button is then disabled, so each panel sends one message.
    /// </summary>
    private void StopRecord()
    {
        if (isRecording)
        {
            isRecording = false;
            
            GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_ANIM);
            NativeInterface.AVAudioRecorderStop_Wrapper((int)rightNowFighter.leaderHero.id);
            NativeInterface.AVAudioRecorderSend_Wrapper((int)rightNowFighter.leaderHero.id, 2);
            fightLink.GetButton("voice").isEnabled = false;
        }
    }

    /// <summary>
    /// Destroys the panel, if present, before the shared close path runs.
    /// </summary>
    private void OnClickClose()
    {
        if (nowEndEvaluateGO != null)
            Destroy(nowEndEvaluateGO);

        OnClose();
    }
    #endregion

    #region end fight
    /// <summary>
    /// The first fight skips the result panel entirely. Other fights restore the scene layout,
    /// destroy any leftover effect objects and then show the result panel.
    /// </summary>
    private void OnClickEndFight()
    {
        if (_fightType == FightType.FirstFight)
        {
            OnClose();
            return;
        }
        ControlSceneBg(false, 1f, false);

        spriteLink.GetTransform("top").gameObject.SetActive(true);
        spriteLink.GetTransform("bottomUI").localScale = Vector3.zero;

        fightRoot.localPosition = Vector3.zero;
        fightRoot.localScale = Vector3.one;
        sceneBG.localScale = Vector3.one;

        if (csSNGO != null)
            Destroy(csSNGO);

        if (nowSkillScreenGO != null)
            Destroy(nowSkillScreenGO);

        if (csSceneGO != null)
        {
            Destroy(csSceneGO);
        }

        if (nowCompareInnerPowerGO != null)
        {
            Destroy(nowCompareInnerPowerGO);
        }

        // The intervene request is sent only when the compare-inner-power result allows
        // intervention and this is not a replay. It reports whether side 1 won.
        if(nowSequence.compare_inner_power != null            
            && nowSequence.compare_inner_power.intervene > 0 
            && !reviewNow)
        {
            CGFightInterveneReq req = new CGFightInterveneReq();
            req.des_value = 0;
            req.camp1_win = (uint)(isWin ? 1 : 0);
            GSNetManager.Instance.SendData("protocol.CGFightInterveneReq", req, false);
        }

        // isPlaying is cleared before CallEndPanel, so ending the fight again does not rebuild the
        // panel.
        if (isPlaying)
        {
            isPlaying = false;
            
            SoundManager.Instance().TurnOffMusic();

            CallEndPanel();
        }

    }
    #endregion


   
}
