/*
 * Drives the world boss panel: on wake it caches its widgets, binds button handlers by method name
 * and requests boss info, the player's own attack state and the list of other attackers from
 * GSNetManager. Server replies come in through the public OnRecvWorldBossInfo, RefreshRoleInfo,
 * OnRecvAttackRoles and SetSubstituteInfo, which fill the labels, the HP slider and button
 * visibility. Update re-runs the countdowns every second and repeats the boss-info and attacker
 * requests every 5 and 10 seconds. Attackers appear as running figures that tween into the boss,
 * trigger its hit animation and fly off to be destroyed. When the boss has no blood left or the
 * event window has passed, the panel closes and the ranking panel opens, or opens once a running
 * fight ends.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Collections;

using data;
using protocol;

/// <summary>
/// 世界Boss界面Controller
/// </summary>

public class WorldBossUIController : IPanelBase
{
    /// <summary>
    /// Seconds between countdown refreshes in Update; the next two constants are the periods for
    /// re-requesting boss info and the attacker list.
    /// </summary>
    private const float CHECK_TIME = 1.0f;
    private const float CHECK_RQUESTTIME = 5.0f;
    private const float CHECK_ROLESTIME = 10.0f;

    /// <summary>
    /// Set in Awake and cleared in OnDestroyCallBack, so Instance is null whenever no panel exists.
    /// </summary>
    private static WorldBossUIController instance = null;
    private SpriteLink spriteLink = null;

    private UILabel lastTime = null;
    private UILabel playerNum = null;
    private UILabel bossName = null;
    private UILabel bossLv = null;
    private UILabel bossHP = null;
    private UILabel bonusCost = null;
    private UILabel reviveCost = null;
    private UILabel bonusValue = null;
    private UILabel reviveTime = null;
    private UILabel subStituteLabel = null;
    private UILabel subStituteBtnLabel = null;

    private UIButton backBtn = null;
    private UIButton closeBtn = null;
    private UIButton rankBtn = null;
    private UIButton bonusBtn = null;
    private UIButton attackBtn = null;
    private UIButton reviveBtn = null;
    private UIButton subStituteBtn = null;

    private Transform hpTran = null;
    private Transform bossTran = null;
    private Transform heroTran = null;
    private Transform autoTran = null;

    /// <summary>
    /// Server time from GCGetWorldBossRoleInfoAck at which the player may attack again;
    /// RefreshReceiveTime counts down to it.
    /// </summary>
    private uint nextAttackTime = 0;

    private MonsterBase mb = null;

    // 0 加攻击次数道具ID,1数量
    private PBUIntPair bonusPair = null;
    // 0 复活道具ID,1数量
    private PBUIntPair revivePair = null;

    /// <summary>
    /// Substitute state last given to SetSubstituteInfo; 1 means the substitute is fighting, which
    /// hides attack and revive and stops RefreshReceiveTime from showing them again.
    /// </summary>
    private uint nowSubState = 0;
    private bool isSubstitute = false;

    /// <summary>
    /// Attacker count from the latest boss info; GetNowAttackRoleList uses it to choose how many
    /// figures to show.
    /// </summary>
    private uint nowAttackNum = 0u;

    private uint lastRole = 0;

    /// <summary>
    /// Boss name, level, figures and substitute visibility are applied only on the first boss-info
    /// reply; later replies update only HP and the attacker count.
    /// </summary>
    private bool isFirstRecvBossInfo = false;

    /// <summary>
    /// Every attacker unit received so far; each reply appends to it and figures are drawn from it
    /// at random.
    /// </summary>
    private List<WorldBossAttackRoleUnit> attackRoles = new List<WorldBossAttackRoleUnit>();

    private BoneAnimationElvato2 roleAni = null;
    private BoneAnimationElvato2 bossAni = null;

    /// <summary>
    /// Highest attacker id seen so far, sent with each attacker-list request.
    /// </summary>
    private uint nowSeqNum = 0;

    /// <summary>
    /// Gate so a hit animation already playing is not restarted by each arriving attacker;
    /// WaitAnimPlayOver reopens it.
    /// </summary>
    private bool isCanPlayAnim = true;

    public static WorldBossUIController Instance
    {
        get { return instance; }
    }

    void Awake()
    {
        instance = this;

        spriteLink = gameObject.GetComponent<SpriteLink>();

        lastTime = spriteLink.GetSpriteText("lastTime");
        playerNum = spriteLink.GetSpriteText("playerNum");
        bossName = spriteLink.GetSpriteText("bossName");
        bossLv = spriteLink.GetSpriteText("bossLv");
        bossHP = spriteLink.GetSpriteText("bossHP");
        bonusCost = spriteLink.GetSpriteText("bounsCost");
        reviveCost = spriteLink.GetSpriteText("reviveCost");
        bonusValue = spriteLink.GetSpriteText("bonusValue");
        reviveTime = spriteLink.GetSpriteText("reviveTime");
        subStituteBtnLabel = spriteLink.GetSpriteText("btn");
        subStituteLabel = spriteLink.GetSpriteText("subStitute");

        hpTran = spriteLink.GetTransform("hp");
        bossTran = spriteLink.GetTransform("boss");
        heroTran = spriteLink.GetTransform("role");
        autoTran = spriteLink.GetTransform("auto");
        // The auto marker stays hidden until SetSubstituteInfo reports state 1.
        autoTran.gameObject.SetActive(false);

        // UIButtonMessage calls its target by the method name string, so renaming any of these
        // handlers quietly disconnects its button.
        closeBtn = spriteLink.GetButton("closeBtn");
        UIButtonMessage btnMessage = UIButtonMessage.AttachUIButtonMessageForGO(closeBtn.gameObject);
        btnMessage.target = this.gameObject;
        btnMessage.functionName = "OnClickCloseWorldBossUI";
        backBtn = spriteLink.GetButton("backBtn");
        btnMessage = UIButtonMessage.AttachUIButtonMessageForGO(backBtn.gameObject);
        btnMessage.target = this.gameObject;
        btnMessage.functionName = "OnClickBackBtn";
        rankBtn = spriteLink.GetButton("rankBtn");
        btnMessage = UIButtonMessage.AttachUIButtonMessageForGO(rankBtn.gameObject);
        btnMessage.target = this.gameObject;
        btnMessage.functionName = "OnClickRankBtn";
        bonusBtn = spriteLink.GetButton("bonusBtn");
        bonusBtn.gameObject.SetActive(false);

        attackBtn = spriteLink.GetButton("attckBtn");
        btnMessage = UIButtonMessage.AttachUIButtonMessageForGO(attackBtn.gameObject);
        btnMessage.target = this.gameObject;
        btnMessage.functionName = "OnClickAttackBtn";
        reviveBtn = spriteLink.GetButton("reviveBtn");
        btnMessage = UIButtonMessage.AttachUIButtonMessageForGO(reviveBtn.gameObject);
        btnMessage.target = this.gameObject;
        btnMessage.functionName = "OnClickReviveBtn";

        subStituteBtn = spriteLink.GetButton("substitute");
        btnMessage = UIButtonMessage.AttachUIButtonMessageForGO(subStituteBtn.gameObject);
        btnMessage.target = this.gameObject;
        btnMessage.functionName = "OnClickSubstituteBtn";

        // Attack, revive and substitute buttons stay hidden until server replies decide which of
        // them apply.
        attackBtn.gameObject.SetActive(false);
        reviveBtn.gameObject.SetActive(false);
        subStituteBtn.gameObject.SetActive(false);

        // Initial requests; replies arrive through OnRecvWorldBossInfo, RefreshRoleInfo and
        // OnRecvAttackRoles, and Update repeats the first and third periodically.
        GSNetManager.Instance.SendCGWorldBossInfosReq();
        GSNetManager.Instance.SendCGGetWorldBossRoleInfoReq();
        SendWorldbBossAttackRolesReq();
    }

    protected override void OnStart()
    {
        // Constants 1704 and 1703 each name a consumption template whose first parameter pair is
        // kept for the cost labels and the later purchase dialogs.
        uint constantValue = ConfigInstance.Instance().SCGetConstantValueById(1704);
        ConsumptionTemplate consumption = ConfigInstance.Instance().GetConsumption(constantValue);
        bonusPair = consumption.GetFirstConsumptionParam();

        constantValue = ConfigInstance.Instance().SCGetConstantValueById(1703);
        consumption = ConfigInstance.Instance().GetConsumption(constantValue);
        revivePair = consumption.GetFirstConsumptionParam();

        // RealConsumeMoney turns a pair into the actual price for its behaviour type; the click
        // handlers call it again so each dialog shows a price computed at that moment.
        uint bonus = (uint)HeroData.Instance.RealConsumeMoney(EPlayBehaviorType.PBT_WorldBossAddAttack, (EConsumptionParams)bonusPair.first, bonusPair.second);
        uint revive = (uint)HeroData.Instance.RealConsumeMoney(EPlayBehaviorType.PBT_WorldBossRevive, (EConsumptionParams)revivePair.first, revivePair.second);
        bonusCost.text = "" + bonus;
        reviveCost.text = "" + revive;

		// The revive countdown starts blank and is filled once RefreshRoleInfo supplies
		// nextAttackTime.
		reviveTime.text = "";
        Refresh();
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        instance = null;
    }

    public override void Refresh()
    {
        // Guard so a Refresh before Awake has cached spriteLink does nothing.
        if (spriteLink != null)
        {
            spriteLink.GetSpriteText("gold").text = HeroData.Instance.GetRoleGold().ToString();
        }
    }

    void OnClickCloseWorldBossUI()
    {
        // Removes only the current panel; OnClickBackBtn uses DestroyAllGO on the same anchors
        // instead.
        GameSceneController.Instance.DestroyGO((int)GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, (int)GameSceneController.ANCHOR_PANEL.CURRENT_PANEL);
    }

    void OnClickBackBtn()
    {
		GameSceneController.Instance.DestroyAllGO((int)GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, (int)GameSceneController.ANCHOR_PANEL.CURRENT_PANEL);
    }

    void OnClickRankBtn()
    {
        // Also reached when the boss dies or time runs out, to show the ranking panel after the
        // boss panel is gone.
        GameObject data = UnityEngine.Object.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_011QiYu_05ZhanShenShiLian_Res)) as GameObject;
        GameSceneController.Instance.ShowGO((int)GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, (int)GameSceneController.ANCHOR_PANEL.CURRENT_PANEL, data);
    }

    void OnClickBounsBtn()
    {
        // Price is recomputed at click time, and the request is sent only from the dialog's
        // confirm callback.
        uint cost = (uint)HeroData.Instance.RealConsumeMoney(EPlayBehaviorType.PBT_WorldBossAddAttack, (EConsumptionParams)bonusPair.first, bonusPair.second);
        GameSceneController.Instance.ShowCostModalDialogByParam(
            GameSceneController.ANCHOR_LAYER.GS_UI_MODULE,
            ERemindTipType.WorldBoss_Bonus,
            (EConsumptionParams)bonusPair.first,
            cost,
            null,
            "",
            new OnClickSureDelegate(OnAgreePayForAddAttack)
        );
    }

    void OnAgreePayForAddAttack(object obj)
    {
        GSNetManager.Instance.SendCGWorldBossAddAttackReq();
    }

    void OnClickAttackBtn()
    {
		FightController.Instance.StartFight(FightType.WorldBoss);
    }

    void OnClickReviveBtn()
    {
        // Same confirm-then-send flow as the extra-attack purchase, priced from revivePair.
        uint revive = (uint)HeroData.Instance.RealConsumeMoney(EPlayBehaviorType.PBT_WorldBossRevive, (EConsumptionParams)revivePair.first, revivePair.second);
        GameSceneController.Instance.ShowCostModalDialogByParam(
            GameSceneController.ANCHOR_LAYER.GS_UI_MODULE,
            ERemindTipType.WorldBoss_Receive,
            (EConsumptionParams)revivePair.first,
            revive,
            null,
            "",
            new OnClickSureDelegate(OnAgreePayForWorldBoss)
        );
    }

    void OnAgreePayForWorldBoss(object obj)
    {
        GSNetManager.Instance.SendCGWorldBossReviveReq();
    }

    void OnClickSubstituteBtn()
    {
        // Toggles the request: while the substitute runs (state 1) it asks for state 2, otherwise
        // for state 1; the panel changes only when SetSubstituteInfo is later called with the new
        // state.
        if(nowSubState == 1)
        {
            GSNetManager.Instance.SendCGScapegoatBabyStateChgReq(2);
        }
        else
        {
            GSNetManager.Instance.SendCGScapegoatBabyStateChgReq(1);
        }
    }

    public void OnRecvWorldBossInfo(GCWorldBossInfosAck data)
    {
        // Looked up on every reply, but only used for display on the first one.
        mb = ConfigInstance.Instance().GetMonsterById(data.boss_id);

        isSubstitute = data.is_scapegoat_baby;

        if(!isFirstRecvBossInfo)
        {
            // 祭坛信息
            if (mb != null && bossName != null)
            {
                ItemBase item = ConfigInstance.Instance().GetItem((mb.leaderInfo.warriorItemId));
                if (item != null)
                {
					LanguageManager.Instance.SetSpriteText(bossName,item.m_ItemName);
                }

				LanguageManager.Instance.SetSpriteTextWithStringId(bossLv,"static.worldboss.level",
					new object[]{mb.leaderInfo.level});

                SetHeroAndBossImageInfo(mb);
            }

            // 替罪羊信息
            if (isSubstitute)
            {
                subStituteBtnLabel.gameObject.SetActive(true);
                subStituteLabel.gameObject.SetActive(true);
                subStituteBtn.gameObject.SetActive(true);
                SetSubstituteInfo(data.scapegoat_baby_state);
            }
            else
            {
                subStituteBtnLabel.gameObject.SetActive(false);
                subStituteLabel.gameObject.SetActive(false);
                subStituteBtn.gameObject.SetActive(false);
            }

            isFirstRecvBossInfo = true;
        }

        // Positive blood updates the HP text, slider and attacker count; zero blood means the boss
        // is dead.
        if (data.blood > 0)
        {
            if (spriteLink != null)
            {
                uint maxHP = data.max_blood;
                uint nowHP = data.blood;
                string hp = "";
                uint p = 0;
                hp = nowHP.ToString() + " / " + maxHP.ToString();
                p = nowHP;

                bossHP.text = "HP:" + hp;
                // Fill ratio of current to max blood, e.g. 2500 of 10000 gives 0.25.
                hpTran.GetComponent<UISlider>().sliderValue = (float)p / (float)maxHP;

                nowAttackNum = data.count;
				LanguageManager.Instance.SetSpriteTextWithStringId(playerNum,"static.worldboss.nowPlayerNum",
					new object[]{data.count});
            }
        }
        else
        {
            // Boss dead: close this panel, then open the rank panel at once, or register it to run
            // when the current fight ends.
            GameSceneController.Instance.DestroyGO((int)GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, (int)GameSceneController.ANCHOR_PANEL.CURRENT_PANEL);

            if (FightController.Instance.IsFighting)
            {
                FightController.Instance.SetFightEndDel(OnClickRankBtn);
            }
            else
            {
                OnClickRankBtn();
            }
        }
    }

    public void SetSubstituteInfo(uint subState)
    {
        // Stored before the widget guard so OnClickSubstituteBtn and RefreshReceiveTime still see
        // the current state.
        nowSubState = subState;
        if (spriteLink != null)
        {
            // State 1 shows the auto marker and stop text and hides manual attack and revive; any
            // other state shows both buttons, and the next RefreshReceiveTime tick narrows that to
            // one of them.
            if (subState == 1)
            {
                autoTran.gameObject.SetActive(true);
				LanguageManager.Instance.SetSpriteTextWithStringId(subStituteBtnLabel,"static.worldBoss.stop");
				LanguageManager.Instance.SetSpriteTextWithStringId(subStituteLabel,"static.worldBoss.substitute.text01");
                attackBtn.gameObject.SetActive(false);
                reviveBtn.gameObject.SetActive(false);

            }
            else
            {
                autoTran.gameObject.SetActive(false);
				LanguageManager.Instance.SetSpriteTextWithStringId(subStituteBtnLabel,"static.worldBoss.continue");
				LanguageManager.Instance.SetSpriteTextWithStringId(subStituteLabel,"static.worldBoss.substitute.text02");
                attackBtn.gameObject.SetActive(true);
                reviveBtn.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// The boss prefab is found through item, then warrior, then fight-animation config; the hero
    /// prefab comes from a fight-animation id built from job and gender.
    /// </summary>
    private void SetHeroAndBossImageInfo(MonsterBase monsterBase)
    {
        ItemBase item = ConfigInstance.Instance().GetItem((monsterBase.leaderInfo.warriorItemId));
        WarriorBase wb = ConfigInstance.Instance().GetWarriorById(item.SublistID);
        FightAnimaBase fAnim = ConfigInstance.Instance().GetFightAnimaById(wb.fightAnimId);
        GameObject bossObj = BoneAnimationElvatoManager.Instance().CreateNewAnimGOByResourceName(fAnim.m_PrefabPath);
        bossObj.AddComponent<UIPanel>();
        if (bossObj == null)
        {
            Debug.LogError("Anim not found: " + fAnim.m_PrefabPath);
        }

        UIHelper.AddGO2ExistPanel(bossTran.gameObject, bossObj);

        bossAni = bossObj.GetComponent<BoneAnimationElvato2>();

        WorldBossTemplate bossTemplate = ConfigInstance.Instance().GetWorldBossTime();
        if(bossTemplate != null)
        {
            // Places the boss right of centre and mirrors it through the negative x scale, only
            // when a world boss time template exists.
            bossObj.transform.localPosition = new Vector3(250f, -180f, 0f);
            bossObj.transform.localScale = new Vector3(-0.8f, 0.8f, 1f);
        }

        BoneAnimationElvato2 aniPlay = NGUITools.GetComponentInChildren<BoneAnimationElvato2>(bossObj);
        aniPlay.Play(Consts.AnimName_01DaiJi, 1.0f);

        // role
        FightAnimaBase ffAnim = ConfigInstance.Instance().GetFightAnimaById(System.UInt32.Parse(HeroData.Instance.GetHeroIntProp(EWarriorIntProps.WarriorIntProps_Job).ToString() + HeroData.Instance.GetHeroIntProp(EWarriorIntProps.WarriorIntProps_Gender).ToString()));
        GameObject heroObj = BoneAnimationElvatoManager.Instance().CreateNewAnimGOByResourceName(ffAnim.m_PrefabPath);

        // Green name label 170 units above the figure, parented to it so it moves with it.
        GameObject name = new GameObject("Name");
        UILabel nameLabel = name.AddComponent<UILabel>();
        nameLabel.overflowMethod = UILabel.Overflow.ResizeFreely;
        nameLabel.font = ResourceLoader.GetFont(Consts.FontPath + Consts.FT_YH);
        nameLabel.color = new Color(0f, 1f, 0f);
        nameLabel.fontSize = 26;
        name.transform.localPosition = new Vector3(0f,170f,0f);
        LanguageManager.Instance.SetSpriteText(nameLabel,Utility.GetStringFromUnicode(HeroData.Instance.HeroName));
        name.transform.parent = heroObj.transform;

        heroObj.AddComponent<UIPanel>();
        UIHelper.AddGO2ExistPanel(heroTran.gameObject, heroObj);


        BoneAnimationElvato2 aniPlay1 = heroObj.GetComponent<BoneAnimationElvato2>();
        aniPlay1.Play(Consts.AnimName_01DaiJi, 1.0f);
        heroObj.transform.localPosition = new Vector3(-200f, -180f, 0f);
        heroObj.transform.localRotation = new Quaternion(0f, 180f, 0f, 0f);
        heroObj.transform.localScale = new Vector3(-1f, 1f, -1f);
    }

    public void RefreshRoleInfo(GCGetWorldBossRoleInfoAck data)
    {
        if (spriteLink != null)
        {
            // Zero bonus attacks leaves the bonus label blank.
            if(data.add_attack_num == 0)
            {
                bonusValue.text = "";
            }
            else
            {
                uint value = ConfigInstance.Instance().SCGetConstantValueById(1706);
                // Percentage is count × constant 1706 / 10000, rounded to two places, then ×100
                // with no decimals, e.g. 3 × 500 = 1500 gives 0.15 and shows 15%.
                decimal bonus = System.Math.Round((decimal)(data.add_attack_num * value) / (decimal)10000, 2);
                string text = (bonus * (decimal)100).ToString("0") + "%";
				LanguageManager.Instance.SetSpriteTextWithStringId(bonusValue,"static.worldboss.bonus",
					new object[]{text});
            }

            // Stored for RefreshReceiveTime, which Update also calls every second.
            nextAttackTime = data.next_attack_time;

            uint nowTime = LocalServerTimeManager.Instance.GetNowTime();
        }

        RefreshLastTime();
        RefreshReceiveTime();
    }

    private void RefreshLastTime()
    {
        // Both times are seconds since midnight; the event start comes from the world boss
        // template.
        WorldBossTemplate worldTemplate = ConfigInstance.Instance().GetWorldBossTime();
        DateTime dtNow = LocalServerTimeManager.ConvertIntDateTime(LocalServerTimeManager.Instance.GetNowTime());
        int nowHour = dtNow.Hour * 3600 + dtNow.Minute * 60 + dtNow.Second;

        if (worldTemplate != null)
        {
            int beginHour = (int)worldTemplate.m_hour * 3600 + (int)worldTemplate.m_minute * 60;
            int result = 0;

            // Elapsed time since the start, wrapping past midnight: start 20:00 (72000) and now
            // 01:00 (3600) give 3600 + 86400 − 72000 = 18000.
            if (nowHour >= beginHour)
            {
                result = nowHour - beginHour;
            }
            else
            {
                result = nowHour + 24*3600 - beginHour;
            }

            // Remaining time is m_lastTime minus elapsed, e.g. a duration of 3600 at 20:30
            // (elapsed 1800) shows 1800 seconds; with none left the panel closes and ranking
            // shows, as for a dead boss.
            if (worldTemplate.m_lastTime - result > 0)
            {
				LanguageManager.Instance.SetSpriteTextWithStringId(lastTime,"static.worldboss.lastTime",
					new object[]{Utility.IntToTime((int)(worldTemplate.m_lastTime - result))});

                
            }
            else
            {
                GameSceneController.Instance.DestroyGO((int)GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, (int)GameSceneController.ANCHOR_PANEL.CURRENT_PANEL);

                if (FightController.Instance.IsFighting)
                {
                    FightController.Instance.SetFightEndDel(OnClickRankBtn);
                }
                else
                {
                    OnClickRankBtn();
                }
            }
        }
    }

    private void RefreshReceiveTime()
    {
        // While the substitute fights, no countdown shows and the buttons keep the state
        // SetSubstituteInfo gave them.
        if (nowSubState == 1)
        {
            reviveTime.text = "";
            return;
        }
        uint nowTime = LocalServerTimeManager.Instance.GetNowTime();
        uint date = 0;

        // Guarded subtraction, so a nextAttackTime already passed gives 0 instead of wrapping the
        // unsigned value.
        if (nextAttackTime > nowTime)
        {
            date = (uint)(nextAttackTime - nowTime);
        }

        // No wait means attack is available and revive is hidden; otherwise revive shows with the
        // countdown, e.g. nextAttackTime 1000 and now 970 show 30 seconds.
        if (date == 0)
        {
            if (reviveBtn != null && attackBtn != null)
            {
                reviveBtn.gameObject.SetActive(false);
                attackBtn.gameObject.SetActive(true);
            }

            reviveTime.text = "";

            return;
        }
        else
        {

            if (reviveBtn != null && attackBtn != null)
            {
                reviveBtn.gameObject.SetActive(true);
                attackBtn.gameObject.SetActive(false);
            }
        }

		LanguageManager.Instance.SetSpriteTextWithStringId(reviveTime,"static.worldboss.reviveTime",
			new object[]{Utility.IntToTime((int)date)});
    }

    private void SendWorldbBossAttackRolesReq()
    {
        // Skipped when GSNetManager.Instance tests false.
        if (GSNetManager.Instance)
        {
            GSNetManager.Instance.SendCGWorldBossAttackRolesReq(nowSeqNum);
        }
    }

    public void OnRecvAttackRoles(GCWorldBossAttackRolesAck data)
    {
        if (data != null)
        {
            // nowSeqNum climbs to the largest id in the reply so the next request carries it;
            // every unit is appended, repeats included.
            for (int i = 0; i < data.infos.Count; i++)
            {
                if (nowSeqNum < data.infos[i].id)
                {
                    nowSeqNum = data.infos[i].id;
                }

                attackRoles.Add(data.infos[i]);
            }
        }

        // Runs even for a null reply, drawing from whatever pool has been gathered.
        GetNowAttackRoleList();
    }

    private void GetNowAttackRoleList()
    {
        // Constant 901 is read as [low, high, count] entries: when nowAttackNum is above low and
        // at most high, count is used and later matches win, e.g. [[0,10,3],[10,50,5]] with 12
        // attackers gives 5; with no match it stays 2.
        ArrayList attacrRect = ConfigInstance.Instance().GetConstantArrayById(901);
        int startNum = 2;

        if (attacrRect != null)
        {
            for (int i = 0; i < attacrRect.Count; i++)
            {
                ArrayList onePair = attacrRect[i] as ArrayList;
                if (onePair != null && onePair.Count > 1)
                {
                    if (nowAttackNum > System.Int32.Parse(onePair[0].ToString()) && nowAttackNum <= System.Int32.Parse(onePair[1].ToString()))
                    {
                        startNum = System.Int32.Parse(onePair[2].ToString());
                    }
                }
            }
        }

        // Clamped to the pool size, so an empty pool shows nobody.
        if(startNum > attackRoles.Count)
        {
            startNum = attackRoles.Count;
        }

        Dictionary<uint, PBRoleAppearInfo> nowList = new Dictionary<uint, PBRoleAppearInfo>();

        // Draws with replacement; duplicates and the player's own role are skipped, so fewer than
        // startNum figures may appear.
        for (int i = 0; i < startNum; i++)
        {
            WorldBossAttackRoleUnit unit = attackRoles[UnityEngine.Random.Range(0, attackRoles.Count)];
            if(!nowList.ContainsKey(unit.info.role_id) && unit.info.role_id != HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_RoleId))
            {
                nowList[unit.info.role_id] = unit.info;
            }
        }

        ShowAttackRoleAnim(nowList);
    }

    private void ShowAttackRoleAnim(Dictionary<uint, PBRoleAppearInfo> nowList)
    {
        // Each chosen attacker becomes a running figure with a yellow name, placed at a random
        // point in a region left of centre.
        foreach (PBRoleAppearInfo roleInfo in nowList.Values)
        {

            // role
            FightAnimaBase ffAnim = ConfigInstance.Instance().GetFightAnimaById(uint.Parse(roleInfo.job.ToString() + roleInfo.gender.ToString()));
            GameObject heroObj = BoneAnimationElvatoManager.Instance().CreateNewAnimGOByResourceName(ffAnim.m_PrefabPath);

            GameObject name = new GameObject("Name");
            UILabel nameLabel = name.AddComponent<UILabel>();
            nameLabel.overflowMethod = UILabel.Overflow.ResizeFreely;
            nameLabel.font = ResourceLoader.GetFont(Consts.FontPath + Consts.FT_YH);
            nameLabel.color = new Color(1f, 1f, 0f);
            nameLabel.fontSize = 26;
            name.transform.localPosition = new Vector3(0f, 180f, 0f);
            LanguageManager.Instance.SetSpriteText(nameLabel, Utility.GetStringFromUnicode(roleInfo.nick));
            name.transform.parent = heroObj.transform;

            heroObj.AddComponent<UIPanel>();
            UIHelper.AddGO2ExistPanel(heroTran.gameObject, heroObj);

            Vector3 pos = new Vector3(UnityEngine.Random.Range(-350f, -150f), UnityEngine.Random.Range(-250f, -50f), 0);
            heroObj.transform.localPosition = pos;

            BoneAnimationElvato2 aniPlay1 = heroObj.GetComponent<BoneAnimationElvato2>();
            aniPlay1.Play(Consts.AnimName_12PaoBu, 1.0f);

            // Tweens over 1 s to (100, -150) after a random 0–5 s delay; StartTween and
            // SetOtherTween are called on this panel by name, with the figure passed in tp.data.
            TweenPosition tp = heroObj.AddComponent<TweenPosition>();
            tp.from = heroObj.transform.localPosition;
            tp.to = new Vector3(100f, -150f, 0);
            tp.duration = 1.0f;
            tp.delay = UnityEngine.Random.Range(0f, 5f);
            tp.callWhenStarted = "StartTween";
            tp.callWhenFinished = "SetOtherTween";
            tp.eventReceiver = gameObject;
            tp.startEventReceiver = gameObject;
            tp.data = heroObj;
            tp.enabled = true;
            // Zero scale hides the figure while its tween waits out the delay; StartTween restores
            // it.
            heroObj.gameObject.transform.localScale = Vector3.zero;
        }
    }

    private void StartTween(UITweener tweener)
    {
        GameObject go = tweener.data as GameObject;
        // Makes the figure visible once its delayed tween begins.
        go.transform.localScale = Vector3.one;
    }

    private void SetOtherTween(UITweener tweener)
    {
        // Boss播放受击动画
        BossPlayShouJiAnim();

        // After the boss reacts, FlyAnim and a half-second spin carry the figure off, and
        // FlyAnim's MoveEnd callback destroys it.
        FlyAnim fa = tweener.gameObject.AddComponent<FlyAnim>();
        fa.functionName = "MoveEnd";
        fa.eventReceiver = gameObject;
        TweenRotation tr = tweener.gameObject.AddComponent<TweenRotation>();
        tr.from = Vector3.zero;
        tr.to = new Vector3(0 , 0 , 100);
        tr.duration = 0.5f;
    }

    private void MoveEnd(GameObject go)
    {
        UnityEngine.Object.Destroy(go);
    }

    private void BossPlayShouJiAnim()
    {
        if(isCanPlayAnim)
        {
            if (bossAni != null)
            {
                isCanPlayAnim = false;
                bossAni.Stop();
                bossAni.Play(Consts.AnimName_05ShouJi, 1.0f);
                // The hit clip plays once, and idle is restored after its real duration, length /
                // speed, e.g. 0.6 s at speed 1.5 gives 0.4 s.
                AnimationClip ag = bossAni.animation.GetClip(Consts.AnimName_05ShouJi);
                ag.wrapMode = WrapMode.Once;
                float playspeed = bossAni.animation[Consts.AnimName_05ShouJi].speed;
                float time = ag.length / playspeed;

                // Cancelling first leaves only one pending restore.
                CancelInvoke("WaitAnimPlayOver");

                Invoke("WaitAnimPlayOver", time);
            }
        }
    }

    /// <summary>
    /// Returns the boss to idle and reopens the gate so the next arriving attacker can trigger a
    /// hit again.
    /// </summary>
    private void WaitAnimPlayOver()
    {
        if(bossAni != null)
        {
            bossAni.Stop();
            bossAni.Play(Consts.AnimName_01DaiJi, 1.0f);
        }

        isCanPlayAnim = true;
    }

    /// <summary>
    /// Separate accumulators for the 1, 5 and 10 second tasks in Update.
    /// </summary>
    private float m_fElapse = 0.0f;
    private float m_Elapse = 0.0f;
    private float _Elapse = 0.0f;
    private void Update()
    {
        m_fElapse += Time.deltaTime;
        m_Elapse += Time.deltaTime;
        _Elapse += Time.deltaTime;

        if (m_fElapse >= CHECK_TIME)
        {
            RefreshLastTime();
            RefreshReceiveTime();
            // Subtracting the period keeps the remainder, so a long frame does not shift later
            // ticks.
            m_fElapse -= CHECK_TIME;
        }

        if(m_Elapse >= CHECK_RQUESTTIME)
        {
            GSNetManager.Instance.SendCGWorldBossInfosReq();
            m_Elapse -= CHECK_RQUESTTIME;
        }

        if(_Elapse >= CHECK_ROLESTIME)
        {
            SendWorldbBossAttackRolesReq();
            _Elapse -= CHECK_ROLESTIME;
        }
    }
}
