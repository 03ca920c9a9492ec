/*
 * Drives the local player's character on the map. On awake it registers itself as the static
 * instance and hero type. Init builds its name label and a head effect. Later it re-lays out its
 * labels and speed as VIP, nickname and title change notices arrive. Init must run before the VIP
 * handler and ShowSearching, since they use nameLabel and headAnchor, which Init sets.
 */
using UnityEngine;
using data;

/// <summary>
/// map上的player（玩家自己）
/// </summary>
public class MapHero : MapPlayer
{
    /// <summary>
    /// Set in OnAwake, so the most recently awakened hero is the one Instance returns.
    /// </summary>
    private static MapHero instance;

    private UILabel nameLabel;
    private UILabel titleLabel;

    public static MapHero AttachToGO(GameObject go)
    {
        MapHero hero = go.AddComponent<MapHero>();
        return hero;
    }

    public static MapHero Instance { get { return instance; } }

    private Transform headAnchor;

    public override void OnAwake()
    {
        base.OnAwake();
        instance = this;
        type = EMapCharType.Hero;
    }

    public override void Init(object param)
    {
        base.Init(param);

        // The head anchor parents both the effect spawned below and the pathfinding indicator
        // created in ShowSearching.
        headAnchor = spriteLink.GetTransform("playerHeadAnchor");

        nameLabel = spriteLink.GetSpriteText("playerName");
        // Components 0, 255/255 and 62/255 give RGB (0, 1, about 0.24), a green name.
        nameLabel.color = new Color(0, 255/255.0f, 62/255.0f);

        // Spawned on each Init and parented under the head anchor; no reference to it is kept.
        GameObject VIPLvEff = GameObject.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_Ani05)) as GameObject;
        NGUITools.AddGO2Parent(headAnchor.gameObject, VIPLvEff);
    }

    public void OnRecvVipLvIsChanged()
    {
        uint vipLv = ConfigInstance.Instance().GetMyVIPLV();

        if (vipLv > 0)
        {
            uint vipNeed = 0;
            // vipNeed stays 0 if the lookup does not write it, in which case any positive VIP
            // level passes the check below.
            ConfigInstance.Instance().GetOpenFuncVIPLevel(EVIPControlType.VCT_AddMoveSpeed, ref vipNeed);
            if (vipLv >= vipNeed)
            {
                // Only raised here; a level below the threshold, or zero, leaves nowMoveSpeed as
                // it was.
                nowMoveSpeed = 16f;
            }

            // With the VIP badge shown, the name is left-pivoted at x = -32; without it, it is
            // centered at x = 0, both at y = 111.
            spriteLink.GetPackedSprite("viplv").gameObject.SetActive(true);
            LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("viplv"), "" + vipLv);
            nameLabel.pivot = UIWidget.Pivot.Left;
            nameLabel.transform.localPosition = new Vector3(-32f, 111f, 1);
        }
        else
        {
            spriteLink.GetSpriteText("viplv").text = "";
            spriteLink.GetPackedSprite("viplv").gameObject.SetActive(false);
            nameLabel.pivot = UIWidget.Pivot.Center;
            nameLabel.transform.localPosition = new Vector3(0f, 111f, 1);
        }
    }

    public void OnRecvNickIsChanged()
    {
        if (nameLabel != null)
        {
            // HeroName is converted from its Unicode form before being handed to the localization
            // setter.
            LanguageManager.Instance.SetSpriteText(nameLabel, Utility.GetStringFromUnicode(HeroData.Instance.HeroName));
        }
    }

    public void OnRecvTitleIsChanged()
    {
        if (titleLabel != null)
        {
            uint titleId = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_TitleId);

            // A title id of 0 means no title and clears the label; a nonzero id that is missing
            // from the title config also clears it.
            if (titleId == 0)
            {
                titleLabel.text = "";
            }
            else
            {
                TitleConfig titleConfig = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Title) as TitleConfig;
                TitleTemplate titleTemplate = titleConfig.GetTitleById(titleId);

                if (titleTemplate != null)
                {
                    // The template holds only a string id, so the shown text comes from
                    // LanguageManager.
                    LanguageManager.Instance.SetSpriteTextWithStringId(titleLabel, titleTemplate.nameStrId, null);
                }
                else
                {
                    titleLabel.text = "";
                }
            }
        }
    }

    private GameObject searchingPathGO = null;
    public void ShowSearching()
    {
        // The indicator is created on the first call and reused afterwards; HideSearching only
        // deactivates it.
        if (searchingPathGO == null)
        {
            searchingPathGO = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.Ani017_ZiDongXunLu)) as GameObject;
            NGUITools.AddGO2Parent(headAnchor.gameObject, searchingPathGO);
        }
        if (!searchingPathGO.activeSelf)
        {
            searchingPathGO.SetActive(true);
        }

        if (MainMenu.Instance)
        {
            // Showing the indicator also calls ControlCommandLine(false) on the main menu when one
            // exists; HideSearching does not undo this.
            MainMenu.Instance.ControlCommandLine(false);
        }            
    }

    public void HideSearching()
    {
        if (searchingPathGO != null && searchingPathGO.activeSelf)
        {
            searchingPathGO.SetActive(false);
        }
    }
}
