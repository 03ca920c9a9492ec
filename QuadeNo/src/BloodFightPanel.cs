using UnityEngine;
using System.Collections.Generic;
using data;

/// <summary>
/// The blood fight ladder, added by BloodFightBase to its challenge page. It shows the spot reached,
/// the stars held and the three monsters offered for the next spot; a monster starts the fight.
/// Between spots the buffs offered can be bought with stars and the treasure handed in. The sweep,
/// the reset and the replies that change the role's blood fight values come back through Instance.
/// </summary>
public class BloodFightPanel : MonoBehaviour
{
    private static BloodFightPanel instance;
    public static BloodFightPanel Instance
    {
        get { return instance; }
    }

    /// <summary>
    /// The role values of the three monsters and of the three buffs on offer, by slot.
    /// </summary>
    private static readonly ERoleIntVars[] MONSTER_STAR_FACTORS = { ERoleIntVars.RV_INT_BloodFightMonsterStarFactor1, ERoleIntVars.RV_INT_BloodFightMonsterStarFactor2, ERoleIntVars.RV_INT_BloodFightMonsterStarFactor3 };
    private static readonly ERoleIntVars[] BUFFS = { ERoleIntVars.RV_INT_BloodFightBuff1, ERoleIntVars.RV_INT_BloodFightBuff2, ERoleIntVars.RV_INT_BloodFightBuff3 };
    private static readonly ERoleIntVars[] BUFF_DEMAND_STARS = { ERoleIntVars.RV_INT_BloodFightBuff1DemandStar, ERoleIntVars.RV_INT_BloodFightBuff2DemandStar, ERoleIntVars.RV_INT_BloodFightBuff3DemandStar };

    private SpriteLink spriteLink;

    void Awake()
    {
        instance = this;
        spriteLink = gameObject.GetComponent<SpriteLink>();

        AttachClick(spriteLink.GetButton("closeBtn"), "OnClickClose", null);
        AttachClick(spriteLink.GetButton("treasure"), "OnClickTreasure", null);
        AttachClick(spriteLink.GetButton("saodang"), "OnClickSaoDang", null);
        AttachClick(spriteLink.GetButton("reset"), "OnClickReset", null);
        AttachClick(spriteLink.GetButton("closeBuff"), "OnClickCloseBuff", null);
        for (uint i = 1; i <= 3; i++)
        {
            // The monster and buff buttons carry their 1-based slot, which is what the requests
            // name.
            AttachClick(spriteLink.GetButton("monster" + i), "OnClickMonster", i);
            AttachClick(spriteLink.GetButton("buff" + i), "OnClickBuff", i);
        }
        spriteLink.GetTransform("buffs").gameObject.SetActive(false);
    }

    void Start()
    {
        RefreshPointInfo();
    }

    void OnDestroy()
    {
        instance = null;
    }

    /// <summary>
    /// Redraws the spot, the stars, the attempts left, the monsters and the buff choice from the
    /// role's blood fight values.
    /// </summary>
    public void RefreshPointInfo()
    {
        HeroData hero = HeroData.Instance;
        spriteLink.GetSpriteText("spot").text = string.Empty + hero.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_BloodFightSpot);
        spriteLink.GetSpriteText("stars").text = string.Empty + hero.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_BloodFightCurrentStars);

        uint times = hero.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_BloodFightTimes);
        uint maxTimes = 0;
        (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_VIPControl) as VIPControlConfig).GetParamFuncParam(EVIPControlType.VCT_BloodFight, ConfigInstance.Instance().GetMyVIPLV(), ref maxTimes);
        spriteLink.GetSpriteText("times").text = string.Empty + (maxTimes > times ? maxTimes - times : 0);
        // The sweep runs up to yesterday's best spot, so it is offered only below it.
        spriteLink.GetButton("saodang").gameObject.SetActive(hero.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_BloodFightYestodayBestSpots) > hero.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_BloodFightSpot));

        // A monster slot with no star factor has no monster this spot.
        for (int i = 0; i < 3; i++)
        {
            uint starFactor = hero.GetRoleIntVarsInRolePropertiesTransfer(MONSTER_STAR_FACTORS[i]);
            UIButton monsterBtn = spriteLink.GetButton("monster" + (i + 1));
            monsterBtn.gameObject.SetActive(starFactor > 0);
            spriteLink.GetSpriteText("monster" + (i + 1)).text = string.Empty + starFactor;
        }

        // A buff on offer waits to be chosen, so its choice is shown again.
        if (HasBuffOffered())
        {
            ShowChooseBuffUI();
        }
        else
        {
            spriteLink.GetTransform("buffs").gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Shows the buffs on offer with their star price; nothing is shown when none is offered.
    /// </summary>
    public void ShowChooseBuffUI()
    {
        if (!HasBuffOffered())
        {
            return;
        }
        spriteLink.GetTransform("buffs").gameObject.SetActive(true);
        for (int i = 0; i < 3; i++)
        {
            uint buffId = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(BUFFS[i]);
            UIButton buffBtn = spriteLink.GetButton("buff" + (i + 1));
            buffBtn.gameObject.SetActive(buffId != 0);
            if (buffId == 0)
            {
                continue;
            }
            uint demandStar = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(BUFF_DEMAND_STARS[i]);
            LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("buff" + (i + 1)), GetBuffDesc(buffId) + " " + demandStar);
        }
    }

    /// <summary>
    /// The sweep has ended: the values it changed are asked for again.
    /// </summary>
    public void SaoDangIsOver()
    {
        GSNetManager.Instance.SendCGBloodFightInfoRefreshReq();
        RefreshPointInfo();
    }

    private bool HasBuffOffered()
    {
        for (int i = 0; i < 3; i++)
        {
            if (HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(BUFFS[i]) != 0)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Names every stat the buff raises with its amount, e.g. "EFB_OutterPowerRate+500".
    /// </summary>
    private string GetBuffDesc(uint buffId)
    {
        FightBuffBase buff = ConfigInstance.Instance().GetFightBuffById(buffId);
        if (buff == null)
        {
            return string.Empty;
        }
        string desc = string.Empty;
        foreach (KeyValuePair<EFightBuffParams, uint> pair in buff.allFightBuffVals)
        {
            if (pair.Value != 0)
            {
                desc += LanguageManager.Instance.GetTextById(pair.Key.ToString()) + "+" + pair.Value + " ";
            }
        }
        return desc.Trim();
    }

    private void AttachClick(UIButton btn, string functionName, object data)
    {
        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
        msg.target = gameObject;
        msg.functionName = functionName;
        msg.data = data;
    }

    /// <summary>
    /// The fight sends the choice of monster; its reply plays the fight.
    /// </summary>
    private void OnClickMonster(GameObject go)
    {
        uint index = (uint)go.GetComponent<UIButtonMessage>().data;
        FightController.Instance.StartFight(FightType.BloodFight, index, 0u, 0u, 0u);
    }

    private void OnClickBuff(GameObject go)
    {
        uint index = (uint)go.GetComponent<UIButtonMessage>().data;
        GSNetManager.Instance.SendCGBloodFightChooseBuffReq(index);
    }

    private void OnClickCloseBuff(GameObject go)
    {
        spriteLink.GetTransform("buffs").gameObject.SetActive(false);
    }

    private void OnClickTreasure(GameObject go)
    {
        GSNetManager.Instance.SendCGBloodFightChooseTreasureReq();
    }

    private void OnClickSaoDang(GameObject go)
    {
        GameObject saoDang = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_011QiYu_06XueZhanSaoDang)) as GameObject;
        GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, saoDang);
    }

    private void OnClickReset(GameObject go)
    {
        GSNetManager.Instance.SendCGBloodFightResetReq();
    }

    private void OnClickClose(GameObject go)
    {
        Destroy(gameObject);
    }
}
