using System.Collections.Generic;
using UnityEngine;
using data;

/// <summary>
/// Assist tab of the formation: each five-element slot shows the warrior placed there; an empty
/// slot stays a FormationEmptyPos, whose click opens the picker for the five-element formation.
/// </summary>
public class FormSubAssistWarrior : IPanelBase
{
    static FormSubAssistWarrior instance;

    SpriteLink spriteLink;

    Dictionary<uint, Transform> allWarriorTrans = new Dictionary<uint, Transform>();

    public static FormSubAssistWarrior Instance
    {
        get { return instance; }
    }

    void Awake()
    {
        instance = this;
        spriteLink = gameObject.GetComponent<SpriteLink>();

        // Element positions start at 1, so entry i of the link is position i + 1.
        Transform[] tmp = spriteLink.GetTransformArr("allRecvEventTrans");
        for (uint i = 0; i < tmp.Length; ++i)
        {
            FormationEmptyPos ftmp = tmp[i].gameObject.AddComponent<FormationEmptyPos>();
            ftmp.isElement = true;
            ftmp.pos = i + 1;
        }

        tmp = spriteLink.GetTransformArr("allWarriorTrans");
        for (uint i = 0; i < tmp.Length; ++i)
        {
            allWarriorTrans[i + 1] = tmp[i];
        }
    }

    void SetWithFormationData()
    {
        Formation form = HeroData.Instance.GetFormation();

        foreach (uint pos in allWarriorTrans.Keys)
        {
            Transform trans = allWarriorTrans[pos];
            trans.gameObject.SetActive(false);
            if (!form.elementWarriors.ContainsKey(pos))
            {
                continue;
            }

            WrapWarrior ww = HeroData.Instance.GetElementWarriorByPos(pos);
            ItemBase itemTemplate = ConfigInstance.Instance().GetItem(ww.warrior.templateId);
            if (itemTemplate == null)
            {
                continue;
            }

            trans.gameObject.SetActive(true);
            LanguageManager.Instance.SetSpriteText(trans.FindChild("Name").GetComponent<UILabel>(),
                Consts.ItemQualityColorStr[(EItemQuality)itemTemplate.Quality] + itemTemplate.m_ItemName);
            IconDynAtlasManager.Instance.SetSprite(trans.FindChild("Icon").GetComponent<UISprite>(),
                itemTemplate.m_AtlasPath, itemTemplate.m_SpriteName);
            UIHelper.SetQualitySpriteByQuality(trans.FindChild("Quality").GetComponent<UISprite>(), itemTemplate.Quality);
        }
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        instance = null;
    }

    /// <summary>
    /// Full redraw from the formation data: on each showing of the tab and when the five-element
    /// notices change the formation.
    /// </summary>
    public override void RefreshSpec()
    {
        base.RefreshSpec();
        SetWithFormationData();
    }
}
