/*
 * Runs the world boss damage ranking popup. Awake stores the static instance, binds the close and
 * ok buttons and hides all rows; Start asks for attack info, and Update asks again every five
 * seconds until a killer is reported. Each reply fills in the boss name, the kill state and the
 * player's own damage, with its share of max HP read from the WorldBossBase on the current
 * adventure panel. It then fills one row per ranked entry, plus a last-hit row once the boss is
 * killed. Nicknames arrive later through OnPlayerBaseInfoGot.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UnityEngine;
using data;
using protocol;

public class WorldBossRankController : MonoBehaviour
{
    /// <summary>
    /// Number of row transforms, named list00 to list10; the {0:00} format pads the index, so 3
    /// becomes "list03".
    /// </summary>
    private const uint MAX_LIST = 11;
    private const float CHECK_RQUESTTIME = 5.0f;

    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so it points at the latest live popup.
    /// </summary>
    private static WorldBossRankController instance;

    private SpriteLink spriteLink;

    private UILabel bossName;
    private UILabel bossState;
    private UILabel myHurt;
    private UILabel myHurtRate;
    private UILabel rankInfo;
    private UILabel rewardInfo;
    private UILabel rewardNum;

    private Transform personalInfoTran;

    /// <summary>
    /// Set once a reply reports a killer; this stops the polling in Update.
    /// </summary>
    private bool isKilled = false;
    /// <summary>
    /// Set when the player's role id appears in any row; later replies do not clear it.
    /// </summary>
    private bool isInRank = false;

    /// <summary>
    /// Becomes 1 after a kill, which adds one row for the last hit; later replies do not reset it.
    /// </summary>
    private int offsetValue = 0;

    private float m_Elapse = 0.0f;

    public static WorldBossRankController Instance
    {
        get { return instance; }
    }

    void Awake()
    {
        instance = this;
        spriteLink = gameObject.GetComponent<SpriteLink>();

        bossName = spriteLink.GetSpriteText("name");
        bossState = spriteLink.GetSpriteText("state");
        myHurt = spriteLink.GetSpriteText("myHurt");
        myHurtRate = spriteLink.GetSpriteText("myHurtRate");
        rankInfo = spriteLink.GetSpriteText("rankInfo");

        rewardInfo = spriteLink.GetSpriteText("rewardInfo");
        rewardNum = spriteLink.GetSpriteText("rewardNum");

        personalInfoTran = spriteLink.GetTransform("personal");

        UIButtonMessage btnMessage = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
        btnMessage.target = gameObject;
        btnMessage.functionName = "OnClickCloseRankList";

        btnMessage = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("okBtn").gameObject);
        btnMessage.target = gameObject;
        btnMessage.functionName = "OnClickCloseRankList";

        for (int i = 0; i < MAX_LIST; i++)
        {
            spriteLink.GetTransform(string.Format("list{0:00}", i)).gameObject.SetActive(false);
        }
    }

    // Use this for initialization
    void Start()
	{
        GSNetManager.Instance.SendCGWorldBossAttakInfosReq();
	}

    void OnDestroy()
    {
        instance = null;
    }

    public void OnRecvWorldBossRankListInfos(protocol.GCWorldBossAttakInfosAck data)
    {
        if (spriteLink != null)
        {
            #region Boss Info

            
            MonsterBase mb = ConfigInstance.Instance().GetMonsterById(data.boss_id);

            if (mb != null && bossName != null)
            {
                ItemBase itemBase = ConfigInstance.Instance().GetItem(mb.leaderInfo.warriorItemId);
                if (itemBase != null)
                {
                    LanguageManager.Instance.SetSpriteText(bossName, itemBase.m_ItemName);
                }
            }

            // A non-zero last_hurt_role means the boss has been killed.
            if (data.last_hurt_role != 0)
            {
                isKilled = true;
                offsetValue = 1;
                LanguageManager.Instance.SetSpriteTextWithStringId(bossState, "static.worldboss.killed");
            }
            else
            {
                isKilled = false;
                LanguageManager.Instance.SetSpriteTextWithStringId(bossState, "static.worldboss.nokilled");
            }

            myHurt.text = string.Empty + data.my_hurt;
            uint bossMaxHP = 0;
            if (mb != null)
            {

                // bossMaxHP stays 0 unless the current adventure panel carries a WorldBossBase.
                if (AdventurePanel.Instance.GetNowAdventurePanelGO() != null
                    && AdventurePanel.Instance.GetNowAdventurePanelGO().GetComponent<WorldBossBase>() != null)
                {
                    bossMaxHP = AdventurePanel.Instance.GetNowAdventurePanelGO().GetComponent<WorldBossBase>().BossMaxHP;
                }
                // The share is rounded to four places and then formatted as a percent; my_hurt
                // 12345 of 1,000,000 gives 0.012345, which rounds to 0.0123 and shows as about
                // 1.23 %.
                decimal hurtRateDecial = Math.Round(((decimal)data.my_hurt) / bossMaxHP, 4);
                string hurtRateString = hurtRateDecial.ToString("P");
                myHurtRate.text = string.Empty + hurtRateString;

                rewardNum.text = string.Empty + LuaCalcValue.CalcGetWorldBossReward(data.my_hurt, (data.boss_id % (uint)BossId.BOSSID_OFFSET));

            }
            #endregion

            #region Rank List Info

            //boss rank list
            for (int i = 0; i < MAX_LIST; i++)
            {
                Transform listTran = spriteLink.GetTransform(string.Format("list{0:00}",i));
                
                // Row i is shown when i < Count + offsetValue; for example, 3 ranked entries after
                // a kill show rows 0 to 3.
                if (i + 1 > (data.hurt_info.Count +offsetValue))
                {
                    listTran.gameObject.SetActive(false);
                }
                else
                {
                    listTran.gameObject.SetActive(true);
                    UILabel lastLabel = listTran.FindChild("last").GetComponent<UILabel>();
                    
                    UILabel rankLabel = listTran.FindChild("rank").GetComponent<UILabel>();
                    UISprite rankIconSprite = listTran.FindChild("rankIcon").GetComponent<UISprite>();

                    UILabel nameLabel = listTran.FindChild("name").GetComponent<UILabel>();

                    UILabel hurtLabel = listTran.FindChild("hurt").GetComponent<UILabel>();

                    UILabel getLabel = listTran.FindChild("get").GetComponent<UILabel>();
                    UILabel rewardLabel = listTran.FindChild("reward").GetComponent<UILabel>();

                    LanguageManager.Instance.SetSpriteTextWithStringId(getLabel, "static.worldboss.getReward");

                    // The row at index Count is the last-hit row. It exists only when offsetValue
                    // is 1 and Count is below MAX_LIST.
                    if (i == data.hurt_info.Count)
                    {
                        LanguageManager.Instance.SetSpriteTextWithStringId(lastLabel, "static.worldboss.last");
                        rankIconSprite.gameObject.SetActive(false);
                        rankLabel.text = string.Empty;

                        rewardLabel.text = string.Empty + LuaCalcValue.CalcGetWorldBossLastHurtReward(data.my_hurt, (data.boss_id % (uint)BossId.BOSSID_OFFSET));

                        SetRankListHurtInfo(hurtLabel, data.last_hurt, bossMaxHP);
                        LocalCacheInfoController.Instance.GetPlayerBaseInfo(data.last_hurt_role, new GetPlayerBaseInfoDelegate(OnPlayerBaseInfoGot), nameLabel);

                        // Matching the hero's own role id marks the player as ranked, which hides
                        // rankInfo below.
                        if (data.last_hurt_role == HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(global::data.ERoleIntVars.RV_INT_RoleId))
                        {
                            isInRank = true;
                        }
                    }
                    else
                    {
                        lastLabel.text = string.Empty;
                        rankLabel.text = string.Empty + (i+1);
                        rewardLabel.text = string.Empty + LuaCalcValue.CalcGetWorldBossReward(data.hurt_info[i].hurt, (data.boss_id % (uint)BossId.BOSSID_OFFSET));

                        SetRankListHurtInfo(hurtLabel, data.hurt_info[i].hurt, bossMaxHP);
                        LocalCacheInfoController.Instance.GetPlayerBaseInfo(data.hurt_info[i].role_id, new GetPlayerBaseInfoDelegate(OnPlayerBaseInfoGot), nameLabel);

                        if (data.hurt_info[i].role_id == HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(global::data.ERoleIntVars.RV_INT_RoleId))
                        {
                            isInRank = true;
                        }
                    }
                    
                }
            }
            // rankInfo is shown only when no row belonged to the player.
            if (isInRank)
            {
                rankInfo.gameObject.SetActive(false);
            }
            else
            {
                rankInfo.gameObject.SetActive(true);
            }
            #endregion
        }
    }

    /// <summary>
    /// Writes damage with its share of max HP into the localized hurt string, for example "12345 (
    /// 1.23 % )".
    /// </summary>
    private void SetRankListHurtInfo(UILabel hurt,uint hurtValue, uint bossHP)
    {
        decimal hurtRateDecial = Math.Round(((decimal)hurtValue) / bossHP, 4);
        string hurtRateString = hurtRateDecial.ToString("P");
        string content = hurtValue.ToString() + " ( " + hurtRateString + " )";
        LanguageManager.Instance.SetSpriteTextWithStringId(hurt, "static.worldboss.hurt", content);
    }

    public void OnPlayerBaseInfoGot(PlayerBaseInfo info, object obj)
    {
        UILabel labelobj = (UILabel)obj;
        if (info != null && labelobj != null)
        {
            LanguageManager.Instance.SetSpriteText(labelobj, Utility.GetStringFromUnicode(info.baseInfo.nick));
        }
    }

    /// <summary>
    /// Both buttons use this handler, which destroys the popup on the module layer.
    /// </summary>
    private void OnClickCloseRankList()
    {
        GameSceneController.Instance.DestroyGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
    }

    /// <summary>
    /// Polls every five seconds until a kill is seen; subtracting the interval carries leftover
    /// time into the next cycle.
    /// </summary>
    void Update()
    {
        m_Elapse += UnityEngine.Time.deltaTime;

        if (m_Elapse >= CHECK_RQUESTTIME && !isKilled)
        {
            GSNetManager.Instance.SendCGWorldBossAttakInfosReq();
            m_Elapse -= CHECK_RQUESTTIME;
        }

    }
}
