/*
 * Result view shown after a hero warrior's quality upgrade. It plays a success animation and fills
 * before and after rows for the card icon, the price and five attributes. The before values come
 * from the caller, which captured them before the upgrade, while the after values are read from
 * the hero warrior now. Awake must run before Init, so the slot map is filled before it is read.
 */
using System.Collections.Generic;
using UnityEngine;

public class WarriorUpQualityPropDetail : MonoBehaviour
{
    // 对应于武将卡片上前5个属性, 武将详情按照固定顺序显示所有武将属性
    private SpriteLink spritelink;
    /// <summary>
    /// Maps a slot index in the "props" transform array to an attribute. Slots 0 to 4 are used
    /// here, and slot 5 holds the price row.
    /// </summary>
    private Dictionary<int, data.EWarriorIntProps> idx2Props = new Dictionary<int, data.EWarriorIntProps>();

    #region ----------- Mono methods -----------
    void Awake()
    {
        spritelink = gameObject.GetComponent<SpriteLink>();
        idx2Props[0] = data.EWarriorIntProps.WarriorIntProps_OutterPower;
        idx2Props[1] = data.EWarriorIntProps.WarriorIntProps_StaminaPower;
        idx2Props[2] = data.EWarriorIntProps.WarriorIntProps_AgilityPower;
        idx2Props[3] = data.EWarriorIntProps.WarriorIntProps_InnerPower;
        idx2Props[4] = data.EWarriorIntProps.WarriorIntProps_Potentiality;
    }

    public void Init(uint lastTemplateId, uint lastPrice, List<uint> lastPropValues)
    {
		GameSceneController.Instance.PlaySuccessAnim(LanguageManager.Instance.GetTextById("static.upgradequalitysuccess"));
		
        // 武将切换信息
        WrapWarrior nowWarrior = HeroData.Instance.GetHeroWarrior();

        ItemBase beforeWarrior = ConfigInstance.Instance().GetItem(lastTemplateId);
        IconDynAtlasManager.Instance.SetSprite(spritelink.GetPackedSprite("lasticon"),
            beforeWarrior.m_AtlasPath, beforeWarrior.m_SpriteName);
        UIHelper.SetQualitySpriteByQuality(spritelink.GetPackedSprite("lastbg"), beforeWarrior.Quality);

        // The same variable is reused for the current template, which gives the "after" icon and
        // quality frame.
        beforeWarrior = ConfigInstance.Instance().GetItem(nowWarrior.warrior.templateId);
        IconDynAtlasManager.Instance.SetSprite(spritelink.GetPackedSprite("aftericon"),
            beforeWarrior.m_AtlasPath, beforeWarrior.m_SpriteName);
        UIHelper.SetQualitySpriteByQuality(spritelink.GetPackedSprite("afterbg"), beforeWarrior.Quality);

        // 卡片属性变化
        Transform[] propTs = spritelink.GetTransformArr("props");
        // idx 5是价格
        Transform propT = propTs[5];
        UILabel propnamelabel = propT.FindChild("Label01").GetComponent<UILabel>();
        UILabel propbeforelabel = propT.FindChild("Label02").GetComponent<UILabel>();
        UILabel propafterlabel = propT.FindChild("Label03").GetComponent<UILabel>();
        LanguageManager.Instance.SetSpriteTextWithStringId(propnamelabel, "warriorDetail.price", null);
        propbeforelabel.text = "" + lastPrice;
        propafterlabel.text = "" + nowWarrior.GetPrice();

        // Stops at the first slot missing from either the transform array or the captured values,
        // leaving later rows unset. lastPropValues must list the attributes in this slot order.
        foreach (int idx in idx2Props.Keys)
        {
            if (idx >= propTs.Length || idx >= lastPropValues.Count)
            {
                return;
            }
            
            data.EWarriorIntProps prop = idx2Props[idx];
            propT = propTs[idx];
            propnamelabel = propT.FindChild("Label01").GetComponent<UILabel>();
            propbeforelabel = propT.FindChild("Label02").GetComponent<UILabel>();
            propafterlabel = propT.FindChild("Label03").GetComponent<UILabel>();
            // The attribute's enum name is used as the text id for its label.
            LanguageManager.Instance.SetSpriteTextWithStringId(propnamelabel, prop.ToString(), null);
            propbeforelabel.text = "" + lastPropValues[idx];
            propafterlabel.text = "" + nowWarrior.warrior.GetIntProp(prop);
        }
    }

    void Start()
    {
        UIButtonMessage channelMessage = UIButtonMessage.AttachUIButtonMessageForGO(spritelink.GetButton("closeBtn").gameObject);
        channelMessage.target = gameObject;
        channelMessage.functionName = "OnClickClose";
    }

    void OnClickClose()
    {
		// Closes the GS_UI_MODULE_2 layer, which is the layer WarriorUpQualitypanel uses to show
		// this view.
		GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE_2);
    }

    void Update()
    {
    }
    #endregion
}
