/*
 * Shows a reward popup. Awake caches the panel's links and wires the close button. A caller then
 * passes a loot reward to InitRewardInfo, which merges the reward's item entries into per-template
 * counts, adds a prefab row for each known item and for each displayable parameter award to the
 * scroll grid, and repositions the grid. Clicking an item row opens that item's details through
 * GameSceneController, and the close button closes the module-layer modal dialog. The static
 * Instance is set in Awake and cleared on destroy.
 */
using UnityEngine;
using System.Collections.Generic;
using data;
using System;

public class GetRewardController : IPanelBase
{
    /// <summary>
    /// Set in Awake and nulled in OnDestroyCallBack, so Instance is null before the panel wakes and
    /// after it is destroyed.
    /// </summary>
    static GetRewardController instance;
    public static GetRewardController Instance
    {
        get { return GetRewardController.instance; }
    }

    SpriteLink spriteLink;
    ScrollList scroll;

    /// <summary>
    /// Must run before InitRewardInfo, which uses spriteLink and scroll without null checks.
    /// </summary>
    void Awake()
    {
        GetRewardController.instance = this;
        spriteLink = gameObject.GetComponent<SpriteLink>();
        scroll = spriteLink.GetScroll("reward");        
        // The close button is wired by method name, so OnClickClose must keep exactly this name.
        UIButtonMessage btn=UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
        btn.target = gameObject;
        btn.functionName = "OnClickClose";
    }

    /// <summary>
    /// Rows are only appended here and existing children of the grid are not removed, so each call
    /// adds to what is already shown. A null reward still sets the title and repositions the grid.
    /// </summary>
    public void InitRewardInfo(PBLootReward reward,string title="")
    {
        Transform titleTransform = spriteLink.GetTransform("title");
        UILabel titleLable = spriteLink.GetSpriteText("title");

        // A non-empty title is written into the label and the "title" transform is deactivated. An
        // empty title blanks the label and activates that transform.
        if ( !string.IsNullOrEmpty(title) )
        {
            LanguageManager.Instance.SetSpriteText(titleLable, title);
            titleTransform.gameObject.SetActive(false);
        }
        else
        {
            titleLable.text = string.Empty;
            titleTransform.gameObject.SetActive(true);
        }

        if (reward != null)
        {
            // One dictionary is shared by every category, so a template id that appears both as an
            // equip and as a template award is merged into a single row.
            Dictionary<uint, uint> itemID_Count = new Dictionary<uint, uint>();

            //equip
            for (int i = 0; i < reward.equips.Count; i++)
            {
                uint equipID = reward.equips[i].template_id;
                if (!itemID_Count.ContainsKey(equipID))
                {
                    itemID_Count[equipID] = 1;
                }
                else
                {
                    itemID_Count[equipID]+=1;
                }
            }

            //form_book
            for (int i = 0; i < reward.form_book.Count; i++)
            {
                uint formBook = reward.form_book[i].template_id;
                if (!itemID_Count.ContainsKey(formBook))
                {
                    itemID_Count[formBook] = 1;
                }
                else
                {
                    itemID_Count[formBook]++;
                }
            }

            //org_air
            for (int i = 0; i < reward.org_air.Count; i++)
            {
                uint OrgAir = reward.org_air[i].template_id;
                if (!itemID_Count.ContainsKey(OrgAir))
                {
                    itemID_Count[OrgAir] = 1;
                }
                else
                {
                    itemID_Count[OrgAir]++;
                }
            }

            //skill
            for (int i = 0; i < reward.skill.Count; i++)
            {
                uint skill = reward.skill[i].template_id;
                if (!itemID_Count.ContainsKey(skill))
                {
                    itemID_Count[skill] = 1;
                }
                else
                {
                    itemID_Count[skill]++;
                }
            }

            //warrior_cards
            for (int i = 0; i < reward.warrior_cards.Count; i++)
            {
                // Warrior cards are keyed by their base warrior's template id, not by a
                // template_id of their own.
                uint warrior = reward.warrior_cards[i].base_warrior.template_id;
                if (!itemID_Count.ContainsKey(warrior))
                {
                    itemID_Count[warrior] = 1;
                }
                else
                {
                    itemID_Count[warrior]++;
                }
            }
            //words
            for (int i = 0; i < reward.words.Count; i++)
            {
                uint warrior = reward.words[i].template_id;
                if (!itemID_Count.ContainsKey(warrior))
                {
                    itemID_Count[warrior] = 1;
                }
                else
                {
                    itemID_Count[warrior]++;
                }
            }

            //template_awards
            for (int i = 0; i < reward.template_awards.Count; i++)
            {
                uint werewolf = reward.template_awards[i].template_id;
                if (!itemID_Count.ContainsKey(werewolf))
                {
                    // Unlike the loops above, this starts at zero and adds num. With an existing
                    // count of 2 and num 3 the id ends at 5, while an award with num 0 on its own
                    // leaves a count of 0.
                    itemID_Count[werewolf] = 0;
                }
                itemID_Count[werewolf] += reward.template_awards[i].num;
            }

            foreach (uint itemID in itemID_Count.Keys)
            {
                uint itemCnt = itemID_Count[itemID];
                // Zero counts come only from template awards with num 0, and they get no row.
                if (itemCnt == 0)
                {
                    continue;
                }

                ItemBase item = ConfigInstance.Instance().GetItem(itemID);
                // Ids with no item configuration are dropped silently instead of being shown.
                if (null == item)
                {
                    continue;
                }

                GameObject go = UIHelper.AddChild(scroll.grid.gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath+Consts.GM_060HuoDeDaoJu_Res));
                SpriteLink buttonScript = go.GetComponent<SpriteLink>();
                IconDynAtlasManager.Instance.SetSprite(
                    buttonScript.GetPackedSprite("icon"),
                    item.m_AtlasPath, item.m_SpriteName);
                UIHelper.SetQualitySpriteByQuality(buttonScript.GetPackedSprite("quality"), item.Quality);
                buttonScript.GetSpriteText("num").text = "" + itemCnt;
                // Hidden by default and shown only for fragment types: card fragments use the
                // "acupoint.hun" string and the other fragment types use "static.lack".
                buttonScript.GetTransform("hun").gameObject.SetActive(false);
                if (item.ItemType == (uint)data.EItemType.IT_CardFragment)
                {
                    buttonScript.GetTransform("hun").gameObject.SetActive(true);
                    LanguageManager.Instance.SetSpriteTextWithStringId(buttonScript.GetSpriteText("fragment"), "acupoint.hun");
                }
                else if (item.ItemType == (uint)data.EItemType.IT_EquipFragment ||
                        item.ItemType == (uint)data.EItemType.IT_SkillFragment ||
                        item.ItemType == (uint)data.EItemType.IT_OrgAirFragment ||
                        item.ItemType == (uint)data.EItemType.IT_FormBookFragment ||
                        item.ItemType == (uint)data.EItemType.IT_WordsFragment)
                {
                    buttonScript.GetTransform("hun").gameObject.SetActive(true);
                    LanguageManager.Instance.SetSpriteTextWithStringId(buttonScript.GetSpriteText("fragment"), "static.lack");
                }
                // The quality color prefix is closed by the "[-]" tag so that the color applies
                // only to the name.
                LanguageManager.Instance.SetSpriteText(buttonScript.GetSpriteText("name"), Consts.ItemQualityColorStr[(EItemQuality)item.Quality] + item.m_ItemName + "[-]");

                UIButtonMessage go_btn = UIButtonMessage.AttachUIButtonMessageForGO(buttonScript.GetButton("btn").gameObject);
                go_btn.target = this.gameObject;
                // The item id is stored on the button so that OnClickOneItem can read it back.
                go_btn.data = item.ItemID;
                go_btn.functionName = "OnClickOneItem";
            }
            //param_awards
            for (int i = 0; i < reward.param_awards.Count; i++)
            {
                // Total-recharge awards and zero-valued awards are skipped. The rest get a row
                // with a type-specific icon, quality 1 and no click handler.
                if (reward.param_awards[i].param_award_type == (UInt32)data.EParamAwardType.PAT_TotalRecharge || reward.param_awards[i].value == 0)
                {
                    continue;
                }

                GameObject go = UIHelper.AddChild(scroll.grid.gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath+Consts.GM_060HuoDeDaoJu_Res));
                SpriteLink buttonScript = go.GetComponent<SpriteLink>();
                buttonScript.GetTransform("hun").gameObject.SetActive(false);
                UIHelper.InitRewardParamSprite(
                    buttonScript.GetPackedSprite("icon"),
                    (data.EParamAwardType)reward.param_awards[i].param_award_type);
                UIHelper.SetQualitySpriteByQuality(buttonScript.GetPackedSprite("quality"), 1);
                // The localized name is looked up using the enum member's name as the string id.
                LanguageManager.Instance.SetSpriteText(buttonScript.GetSpriteText("name"), Consts.ItemQualityColorStr[(EItemQuality)1] + LanguageManager.Instance.GetTextById(((EParamAwardType)reward.param_awards[i].param_award_type).ToString()) + "[-]");
                buttonScript.GetSpriteText("num").text = "" + reward.param_awards[i].value;
            }
        }

        // Runs after all rows are added so that the grid lays out the new children.
        scroll.grid.Reposition();
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        // Cleared after the base callback so that Instance does not point at a destroyed panel.
        GetRewardController.instance = null;
    }

    public void OnClickOneItem(GameObject go)
    {
        // Reads back the id that InitRewardInfo stored in go_btn.data.
        uint itemID = (uint)go.GetComponent<UIButtonMessage>().data;

        GameSceneController.Instance.ShowItem(itemID);
    }

    void OnClickClose()
    {
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
    }
}
