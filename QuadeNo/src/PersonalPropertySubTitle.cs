using UnityEngine;
using System.Collections.Generic;
using data;

/// <summary>
/// The titles tab of the personal panel: one row per title of the title table, by name, the
/// role's current title marked. The rows are copies of the view's hidden row.
/// </summary>
public class PersonalPropertySubTitle : IPanelBase
{
    private SpriteLink spriteLink;
    private List<GameObject> rows = new List<GameObject>();

    void Awake()
    {
        spriteLink = gameObject.GetComponent<SpriteLink>();
    }

    /// <summary>
    /// Called each time the tab is shown, so the mark follows the role's current title.
    /// </summary>
    public override void RefreshSpec()
    {
        base.RefreshSpec();

        TitleConfig config = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Title) as TitleConfig;
        List<uint> titleIds = config.GetAllTitleId();
        uint nowTitleId = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_TitleId);
        ScrollList list = spriteLink.GetScroll("list");
        GameObject rowGO = spriteLink.GetTransform("row").gameObject;
        for (int i = 0; i < titleIds.Count; i++)
        {
            if (i >= rows.Count)
            {
                GameObject row = UIHelper.AddChild(list.grid.gameObject, rowGO);
                row.name = "title" + i;
                rows.Add(row);
            }
            rows[i].SetActive(true);
            TitleTemplate title = config.GetTitleById(titleIds[i]);
            LanguageManager.Instance.SetSpriteTextWithStringId(rows[i].transform.FindChild("name").GetComponent<UILabel>(), title.nameStrId);
            rows[i].transform.FindChild("now").gameObject.SetActive(titleIds[i] == nowTitleId);
        }
        list.grid.Reposition();
    }
}
