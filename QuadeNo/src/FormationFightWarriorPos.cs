/*
 * Draws one occupied formation slot and lets the player drag its warrior to another slot.
 * SetWarrior fills in the name, icon and quality, and sets a compose-skill badge using the
 * completed and uncompleted skill lists kept on FormSubFormation.Instance. Dragging hides the name
 * and enlarges the slot. On release the slot snaps back to localPosBak, and a drop onto an empty
 * slot or another warrior's slot sends a move request. Before the server answers, it applies a
 * provisional change to the Formation, refreshes FormSubFormation, and then resets that change.
 */
using UnityEngine;
using System.Collections.Generic;
using data;
using protocol;

public class FormationFightWarriorPos : UIDragDropItem
{
    /// <summary>
    /// Formation position of this slot. It is sent as the source in provisional moves and compared
    /// with the target on an empty-slot drop.
    /// </summary>
    public uint pos;
    /// <summary>
    /// Resting local position. Every drag release puts the slot back here, whatever the drop
    /// target.
    /// </summary>
    public Vector3 localPosBak;
    
    WrapWarrior wrapWarrior;
    ItemBase itemTemplate;
    WarriorBase warriorTemplate;

    /// <summary>
    /// Declared with new, so it hides Object.name for this label field.
    /// </summary>
    new UILabel name;
    UISprite icon;
    UISprite quality;

    Transform composeTrans;
    UISprite composeText;
    GameObject composeAni;
    UILabel unComplatedComposeIdx;

	/// <summary>
	/// Each named child must exist under the slot, or these lookups throw.
	/// </summary>
	void Awake ()
    {
        name = transform.FindChild("Name").gameObject.GetComponent<UILabel>();
        icon = transform.FindChild("Icon").gameObject.GetComponent<UISprite>();
        quality = transform.FindChild("Quality").gameObject.GetComponent<UISprite>();

        composeTrans = transform.FindChild("compose");
        composeText = composeTrans.FindChild("text").GetComponent<UISprite>();
        composeAni = composeTrans.FindChild("Ani").gameObject;
        unComplatedComposeIdx = composeTrans.FindChild("Label").GetComponent<UILabel>();
	}
    
    public void SetWarrior(WrapWarrior ww)
    {
        wrapWarrior = ww;

        // 从配置表中加载出来痛心
        itemTemplate = ConfigInstance.Instance().GetItem(ww.warrior.templateId);
        // A missing template returns before the click handler is registered, so such a slot does
        // not respond to clicks.
        if (itemTemplate == null)
        {
            return;
        }

        warriorTemplate = ConfigInstance.Instance().GetWarriorById(itemTemplate.SublistID);
        if (warriorTemplate == null)
        {
            return;
        }

        uint quality = itemTemplate.Quality;

        // 武将名
        if (ww.warrior.isHero == true)
        {
            // A hero shows its nickname; other warriors show the item name. Both are prefixed with
            // the quality colour string.
            LanguageManager.Instance.SetSpriteText(name, Consts.ItemQualityColorStr[(EItemQuality)quality] + ww.warrior.GetStringProp(EWarriorStringProps.WarriorStringProps_Nick));
        }
        else
        {
            LanguageManager.Instance.SetSpriteText(name, Consts.ItemQualityColorStr[(EItemQuality)quality] + itemTemplate.m_ItemName);
        }

        // 武将icon
        IconDynAtlasManager.Instance.SetSprite(icon, itemTemplate.m_AtlasPath, itemTemplate.m_SpriteName);

        // 武将 Quality
        UIHelper.SetQualitySpriteByQuality(this.quality, quality);

        // 注册事件
        UIButtonMessage btnMessage = UIButtonMessage.AttachUIButtonMessageForGO(gameObject);
        // OnClickWarrior opens the warrior details with the hasWeared modal type.
        btnMessage.functionName = "OnClickWarrior";
        btnMessage.target = gameObject;

        // 设置组合技状态
        uint comSkillId = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_ComposeSkill) as ComposeSkillConfig).GetComposeSkillIdByWarriorTemplateId(ww.warrior.templateId);
        // A skill id of 0 means this warrior belongs to no compose skill, so the badge is hidden.
        if (comSkillId == 0)
        {
            composeTrans.gameObject.SetActive(false);
        }
        else
        {
            // Index in the completed list picks the badge sprite. The sprite array is read at
            // index+1, so the first completed skill uses entry 1.
            int skillIdx = FormSubFormation.Instance.complatedComposeSkillIds.IndexOf(comSkillId);
            if (skillIdx >= 0)
            {
                // 完整的组合技状态
                composeTrans.gameObject.SetActive(true);
                composeText.gameObject.SetActive(true);
                composeAni.SetActive(true);
                unComplatedComposeIdx.text = string.Empty;
                composeText.spriteName = Consts.ComposeSkillSignIconSpriteName[skillIdx + 1];
            }
            else
            {
                // 所有的武将都上阵了，就认为完整的组合技状态
                ComposeSkillBase csb = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_ComposeSkill) as ComposeSkillConfig).GetComposeSkillById(comSkillId);
                if (csb == null)
                {
                    composeTrans.gameObject.SetActive(false);
                    return;
                }

                // fightWarriors values are template ids, which are then compared against the
                // skill's member ids.
                List<uint> wareList = new List<uint>(HeroData.Instance.GetFormation().fightWarriors.Values);
                for (int i = 0; i < csb.warriors.Count; ++i)
                {
                    // If any member is neither fielded nor in the warrior card bag, the skill is
                    // not shown at all.
                    if (wareList.Contains(csb.warriors[i]) == false && HeroData.Instance.GetBagByType(EBagType.BagType_WarriorCards).GetWrapWarrior(csb.warriors[i]) == null)
                    {
                        composeTrans.gameObject.SetActive(false);
                        return;
                    }
                }

                // 组合技未完成状态
                skillIdx = FormSubFormation.Instance.unComplatedComposeSkillIds.IndexOf(comSkillId);
                // If every member is available but the skill is not in the uncompleted list, the
                // badge is left as it was.
                if (skillIdx < 0)
                {
                    return;
                }

                composeTrans.gameObject.SetActive(true);
                composeText.gameObject.SetActive(false);
                composeAni.SetActive(false);
               
                // The badge number is idx+1, passed as a string id to the language manager.
                LanguageManager.Instance.SetSpriteTextWithStringId(unComplatedComposeIdx, (skillIdx + 1).ToString());
            }
        }
    }

    void OnClickWarrior(GameObject go)
    {
        GameSceneController.Instance.InitWarriorSecondaryUI(wrapWarrior, ENModalType.hasWeared, false);
    }

    void OnClickCloseCheckModal(GameObject go)
    {
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
    }

    void SendCGSetFightWarriorReq(uint newPos, uint templateId)
    {
        CGSetFightWarriorReq req = new CGSetFightWarriorReq();
        req.pos = newPos;
        req.template_id = templateId;

        GSNetManager.Instance.SendData("protocol.CGSetFightWarriorReq", req);
    }

    /// <summary>
    /// While dragging, the name is hidden and the slot is shown at 1.5 times its size.
    /// </summary>
    protected override void OnDragDropStart()
    {
        base.OnDragDropStart();

        if (name != null)
        {
            name.gameObject.SetActive(false);
        }

        transform.localScale = new Vector3(1.5f, 1.5f, 1.0f);
    }

    protected override void OnDragDropRelease(GameObject surface)
    {
        base.OnDragDropRelease(surface);

        // Scale and position are restored on every release, before the drop target is examined.
        transform.localScale = Vector3.one;

        transform.localPosition = localPosBak;

        // play animation
        AnimAttacher.Instance().AddChildGO(surface, Consts.GamePrefabPath + Consts.Ani015_BuZhen_Ani, Vector3.zero, Vector3.zero);

        if (name != null)
        {
            name.gameObject.SetActive(true);
        }

        // Looks for an empty slot among the drop surface and its parents. A null surface counts as
        // no empty slot.
        FormationEmptyPos fep = surface ? NGUITools.FindInParents<FormationEmptyPos>(surface) : null;
        if (fep != null)
        {
            // 释放在空接位置
            if (fep.pos != pos)
            {
                // Sends a request only when the empty slot differs from this one.
                SendCGSetFightWarriorReq(fep.pos, wrapWarrior.warrior.templateId);
                // The provisional move lets RefreshSpec draw the new layout before the server
                // replies. The reset runs right after, and only when FormSubFormation exists.
                HeroData.Instance.GetFormation().FakeChangeFighterPos(pos, fep.pos);
                // 为了保证，在收到数据前更新状态不出错，单独刷新上次穴位的状态
                if (FormSubFormation.Instance != null)
                {
                    FormSubFormation.Instance.RefreshSpec();
                    HeroData.Instance.GetFormation().ResetFakeChangeFighterPos();
                }                
            }
        }
        else
        {
            // Otherwise, the code looks for another warrior slot among the surface and its
            // parents, and sends this warrior to that slot's position.
            FormationFightWarriorPos ffwp = surface ? NGUITools.FindInParents<FormationFightWarriorPos>(surface) : null;
            if (ffwp != null)
            {
                SendCGSetFightWarriorReq(ffwp.pos, wrapWarrior.warrior.templateId);
                // Same order as the empty-slot case: a provisional move, then a refresh, then a
                // reset, all guarded by FormSubFormation existing.
                HeroData.Instance.GetFormation().FakeChangeFighterPos(pos, ffwp.pos);
                // 为了保证，在收到数据前更新状态不出错，单独刷新上次穴位的状态
                if (FormSubFormation.Instance != null)
                {
                    FormSubFormation.Instance.RefreshSpec();
                    HeroData.Instance.GetFormation().ResetFakeChangeFighterPos();
                }   
            }
        }
    }
}
