/*
 * Fills a warrior detail sub-panel with the current warrior's stats, price, equipment slots and
 * skill slots, all read from WarriorDetailPanel.Instance.NowWarrior each time RefreshSpec runs.
 * Between refreshes it keeps a snapshot of the warrior's template id, int properties and price, so
 * a later refresh of the same warrior can pop a floating notice for each change. Slot buttons are
 * wired through UIButtonMessage to the private click and long-press handlers by name, with the
 * slot key stored in msg.data. A long press only records the slot and opens a confirm dialog; the
 * dialog callback reads that recorded slot and sends the uninstall request to the server.
 */
using UnityEngine;
using System.Collections.Generic;
using data;
using protocol;

/// <summary>
/// Static singleton panel: Awake sets the instance and builds the row maps, and OnDestroyCallBack
/// clears the instance so Instance reads null once the panel is gone.
/// </summary>
public class WarriorSubDetail : IPanelBase 
{
    private SpriteLink spriteLink;

    /// <summary>
    /// Maps the index of each "prop" row in the SpriteLink to the warrior property shown there;
    /// rows with no entry are left untouched by RefreshSpec.
    /// </summary>
    private Dictionary<int, EWarriorIntProps> pos2Prop = new Dictionary<int, EWarriorIntProps>();
    /// <summary>
    /// Maps the index of each "equip" slot in the SpriteLink to its equipment type, so index 0 is
    /// the weapon slot and index 4 the shoes slot.
    /// </summary>
    private Dictionary<int, EEquipType> pos2EquipType = new Dictionary<int, EEquipType>();

    /// <summary>
    /// Template id seen at the end of the last refresh; change notices are only shown when the next
    /// refresh shows this same id.
    /// </summary>
    private uint oldWarriorTemplateId = 0;
    /// <summary>
    /// Copy of the warrior's int properties taken at the end of the last refresh, used as the
    /// baseline for the gain and loss notices.
    /// </summary>
    private Dictionary<EWarriorIntProps, uint> oldWrapWarrior = new Dictionary<EWarriorIntProps, uint>();
    /// <summary>
    /// Font size passed to every floating change notice.
    /// </summary>
    private const int WAVE_LABEL_SIZE = 35;

    /// <summary>
    /// Price seen at the end of the last refresh, compared the same way as the properties.
    /// </summary>
    private uint oldPrice = 0;

    private static WarriorSubDetail instance;

    /// <summary>
    /// Holds the selection effect added under one equip or skill slot, so a later refresh can
    /// destroy it.
    /// </summary>
    private GameObject nowAssistGO;//记录装备技能辅助类

    /// <summary>
    /// Set by the equip long press and read by the uninstall dialog callback, so the callback acts
    /// on the slot that was pressed.
    /// </summary>
    private EEquipType currentUninstallEquipType;

    /// <summary>
    /// Skill slot position kept between the skill long press and its dialog callback, in the same
    /// way as the equip type above.
    /// </summary>
    private uint currentUninstallSkillPos;

    public static WarriorSubDetail Instance
    {
        get { return WarriorSubDetail.instance; }
    }

    void Awake()
    {
        WarriorSubDetail.instance = this;

        // The SpriteLink on the same GameObject supplies the "prop", "equip" and "skill" transform
        // arrays that RefreshSpec walks.
        spriteLink = gameObject.GetComponent<SpriteLink>();

        // Row order here must match the order of the "prop" transforms in the SpriteLink, since
        // the index is the only link between a row and its property.
        pos2Prop[0] = EWarriorIntProps.WarriorIntProps_Potentiality;
        pos2Prop[1] = EWarriorIntProps.WarriorIntProps_Blood;
        pos2Prop[2] = EWarriorIntProps.WarriorIntProps_OutterPower;
        pos2Prop[3] = EWarriorIntProps.WarriorIntProps_InnerPower;
        pos2Prop[4] = EWarriorIntProps.WarriorIntProps_AgilityPower;
        pos2Prop[5] = EWarriorIntProps.WarriorIntProps_StaminaPower;
        pos2Prop[6] = EWarriorIntProps.WarriorIntProps_SocialStatus;
        pos2Prop[7] = EWarriorIntProps.WarriorIntProps_Hp;
        pos2Prop[8] = EWarriorIntProps.WarriorIntProps_Attack;
        pos2Prop[9] = EWarriorIntProps.WarriorIntProps_Crit;
        pos2Prop[10] = EWarriorIntProps.WarriorIntProps_Shove;
        pos2Prop[11] = EWarriorIntProps.WarriorIntProps_Defence;

        pos2EquipType[0] = EEquipType.EquipType_Weapon;
        pos2EquipType[1] = EEquipType.EquipType_Hat;
        pos2EquipType[2] = EEquipType.EquipType_Clothes;
        pos2EquipType[3] = EEquipType.EquipType_Ornament;
        pos2EquipType[4] = EEquipType.EquipType_Shoes;
    }


    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();

        // Clearing the static reference keeps Instance from returning a destroyed panel.
        WarriorSubDetail.instance = null;
    }

    public override void RefreshSpec()
    {
        base.RefreshSpec();

        // Nothing is drawn without the parent detail panel, because the warrior, its template id
        // and the equip and skill selection state all come from it.
        if (WarriorDetailPanel.Instance == null)
        {
            return;
        }


        WrapWarrior wrapWarrior = WarriorDetailPanel.Instance.NowWarrior;

        UILabel label = null;

        Transform[] propTransArr = spriteLink.GetTransformArr("prop");

        // Price is read before the snapshot is replaced further down, so it can be compared with
        // oldPrice.
        uint price = wrapWarrior.GetPrice();

        for (int i = 0; i < propTransArr.Length; i++)
        {
            if (pos2Prop.ContainsKey(i))
            {
                label = propTransArr[i].FindChild("Label01").GetComponent<UILabel>();

                // The enum value's name is used as the string id, so each property's localized
                // caption is keyed by its enum name.
                LanguageManager.Instance.SetSpriteTextWithStringId(label, "" + pos2Prop[i], null);

                uint zero = 0;

                label = propTransArr[i].FindChild("Label02").GetComponent<UILabel>();

                // Positive values get a color tag and zero is printed plainly; the values are
                // uint, so no value can be below zero.
                if (wrapWarrior.warrior.GetIntProp(pos2Prop[i]) > zero)
                {
                    label.text = "[148805]" + wrapWarrior.warrior.GetIntProp(pos2Prop[i]) + "[-]";
                }else{
                    label.text = "" + wrapWarrior.warrior.GetIntProp(pos2Prop[i]);
                }

                string text = string.Empty;

                // A matching template id means the same warrior is being shown again, so
                // differences from the snapshot come from a change to that warrior. When another
                // warrior is opened, no notice is shown and only the snapshot is replaced.
                if (oldWarriorTemplateId == WarriorDetailPanel.Instance.WarriorTemplateId)
                {
                    if (wrapWarrior.warrior.GetIntProp(pos2Prop[i]) != oldWrapWarrior[pos2Prop[i]])
                    {
                        // Only these five base properties raise a notice; changes to the other
                        // rows update the label without any popup.
                        if (pos2Prop[i] == EWarriorIntProps.WarriorIntProps_Blood
                                || pos2Prop[i] == EWarriorIntProps.WarriorIntProps_OutterPower
                                || pos2Prop[i] == EWarriorIntProps.WarriorIntProps_InnerPower
                                || pos2Prop[i] == EWarriorIntProps.WarriorIntProps_AgilityPower
                                || pos2Prop[i] == EWarriorIntProps.WarriorIntProps_StaminaPower)
                        {
                            text = string.Empty;

                            // Each branch subtracts the smaller value from the larger so the uint
                            // result cannot wrap: a value going from 120 to 135 gives "+ 15" in
                            // the gain color, and 135 to 120 gives "- 15" in the loss color.
                            if (wrapWarrior.warrior.GetIntProp(pos2Prop[i]) > oldWrapWarrior[pos2Prop[i]])
                            {
                                text = "[00ff00]" + LanguageManager.Instance.GetTextByIdWithArgs(pos2Prop[i].ToString(), null) +
                                    " + " + (wrapWarrior.warrior.GetIntProp(pos2Prop[i]) - oldWrapWarrior[pos2Prop[i]]) + "[-]";
                            }
                            else if (wrapWarrior.warrior.GetIntProp(pos2Prop[i]) < oldWrapWarrior[pos2Prop[i]])
                            {
                                text = "[ff0000]" + LanguageManager.Instance.GetTextByIdWithArgs(pos2Prop[i].ToString(), null) +
                                    " - " + (oldWrapWarrior[pos2Prop[i]] - wrapWarrior.warrior.GetIntProp(pos2Prop[i])) + "[-]";
                            }

                            // Sits inside the inequality check, so a notice appears only for a
                            // property whose value differs from the snapshot.
                            GameSceneController.Instance.ShowNotice(text, WAVE_LABEL_SIZE);
                        }
                    }
                }                
            }
        }


        string priceText = string.Empty;
        // Same rule as the properties: the price notice appears only when the same warrior is
        // shown again, with for example 500 to 460 giving "- 40".
        if (oldWarriorTemplateId == WarriorDetailPanel.Instance.WarriorTemplateId)
        {
            if (price != oldPrice)
            {
                if (price > oldPrice)
                {
                    priceText = LanguageManager.Instance.GetTextByIdWithArgs("warriorDetail.price", null) +
                        " + " + (price - oldPrice) + "";
                }
                else if (price < oldPrice)
                {
                    priceText = LanguageManager.Instance.GetTextByIdWithArgs("warriorDetail.price", null) +
                        " - " + (oldPrice - price) + "";
                }

                GameSceneController.Instance.ShowNotice(priceText, WAVE_LABEL_SIZE);
            }
        }


        // The snapshot is replaced only after all comparisons are done; moving these lines earlier
        // would make every comparison see equal values and hide all notices.
        oldWarriorTemplateId = WarriorDetailPanel.Instance.WarriorTemplateId;
        // The copy constructor builds a separate dictionary, so later changes to the warrior's
        // intProps do not change the baseline.
        oldWrapWarrior = new Dictionary<EWarriorIntProps, uint>(wrapWarrior.warrior.intProps);
        oldPrice = wrapWarrior.GetPrice();


        UIButtonMessage msg;

        Transform[] equipTransArr = spriteLink.GetTransformArr("equip");
        for (int i = 0; i < equipTransArr.Length; i++)
        {
            if (pos2EquipType.ContainsKey(i))
            {
                UISprite equipIcon = equipTransArr[i].FindChild("Icon").GetComponent<UISprite>();
                UISprite equipQuality = equipTransArr[i].FindChild("Quality").GetComponent<UISprite>();
                Transform equipNomTrans = equipTransArr[i].FindChild("Nom");
                UILabel equipNameLabel = equipTransArr[i].FindChild("Name/Label01").GetComponent<UILabel>();
                UIButton equipBtn = equipTransArr[i].GetComponent<UIButton>();
                Transform tipTrans = equipTransArr[i].FindChild("Tip");
                Transform nameTrans = equipTransArr[i].FindChild("Name");
                Transform addTrans = equipTransArr[i].FindChild("Jia");

                equipNameLabel.text = string.Empty;

                EEquipType type = pos2EquipType[i];

                // With no equip type selected in the parent panel, any leftover selection effect
                // is destroyed; otherwise the slot whose type matches the selection gets the
                // effect added as a child.
                if (WarriorDetailPanel.Instance.nowEquipType == EEquipType.EquipType_None)
                {
                    if (nowAssistGO != null) //销毁技能辅助类
                    {
                        GameObject.Destroy(nowAssistGO);
                    }

                }
                else if (type == WarriorDetailPanel.Instance.nowEquipType) //添加技能辅助类
                {
                    nowAssistGO = UIHelper.AddChild(equipTransArr[i].gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.Ani010_WuPinXuanZe));
                }

                // Filled slot: the slot holds a unique id that must be resolved through the hero's
                // equipment bag and then through the item config to get the icon, name and atlas.
                if (wrapWarrior.warrior.equipSlots.ContainsKey(type))
                {
                    equipIcon.gameObject.SetActive(true);
                    nameTrans.gameObject.SetActive(true);
                    tipTrans.gameObject.SetActive(false);
                    addTrans.gameObject.SetActive(false);

                    WrapPBUniqueId wrapUid = wrapWarrior.warrior.equipSlots[type];
                    Bag equipBag = HeroData.Instance.GetBagByType(EBagType.BagType_Equips);
                    WrapEquip equip = equipBag.GetWrapEquip(wrapUid);

                    // On a failed lookup the loop moves to the next slot, so this slot keeps the
                    // states already set above and its button is not rewired.
                    if (equip == null)
                    {
                        Debug.LogError("Find failed!");
                        continue;
                    }

                    ItemBase item = ConfigInstance.Instance().GetItem(equip.equip.template_id);

                    if (item == null)
                    {
                        Debug.LogError("Find failed!");
                        continue;
                    }

                    uint star = equip.equip.stars;

                    // Equipment frame color comes from the equip's star count through the Lua-side
                    // calculation, not from the item config quality used for skills.
                    uint qualityId = LuaCalcValue.GetColorByStar(star);

                    IconDynAtlasManager.Instance.SetSprite(equipIcon, item.m_AtlasPath, item.m_SpriteName);

                    UIHelper.SetQualitySpriteByQuality(equipQuality, qualityId);

                    equipNomTrans.gameObject.SetActive(true);

                    LanguageManager.Instance.SetSpriteTextWithStringId(equipNomTrans.FindChild("L01").GetComponent<UILabel>()
                        , "lvAppend", equip.equip.level);
                    
                    LanguageManager.Instance.SetSpriteText(equipNameLabel, item.m_ItemName);

                    


                    // A filled equip slot answers a tap by opening the equipment details and a
                    // long press by offering to uninstall it; msg.data carries the equip type that
                    // both handlers read back.
                    msg = UIButtonMessage.AttachUIButtonMessageForGO(equipBtn.gameObject);
                    msg.target = this.gameObject;
                    msg.data = type;
                    msg.functionName = "OnClickOneEquip";
                    msg.longTimePressFunctionName = "OnLongPressOneEquip";
                }
                else
                {
                    equipIcon.gameObject.SetActive(false);
                    nameTrans.gameObject.SetActive(false);
                    tipTrans.gameObject.SetActive(true);
                    equipNomTrans.gameObject.SetActive(false);
                    // The add marker shows only when the hero owns equipment of this type that
                    // could be put on.
                    if(HeroData.Instance.IsHasEquipToUse(type))
                    {
                        addTrans.gameObject.SetActive(true);                        
                    }
                    else
                    {
                        addTrans.gameObject.SetActive(false); 
                    }
                    

                    // Empty slots get the frame for quality 1.
                    UIHelper.SetQualitySpriteByQuality(equipQuality, 1);

                    // Tapping an empty equip slot opens the equipment bag filtered to this slot's
                    // type.
                    msg = UIButtonMessage.AttachUIButtonMessageForGO(equipBtn.gameObject);
                    msg.target = this.gameObject;
                    msg.data = type;
                    msg.functionName = "OnClickGoToEquipBag";
                }
            }
        }


        Transform[] skillTransArr = spriteLink.GetTransformArr("skill");

        // Skill slots are keyed by uint positions, so the loop counter is a uint that also serves
        // as the skillSlots key and as the button data.
        for (uint i = 0; i < skillTransArr.Length; i++)
        {
            UISprite skillIcon = skillTransArr[i].FindChild("Icon").GetComponent<UISprite>();
            UISprite skillQuality = skillTransArr[i].FindChild("Quality").GetComponent<UISprite>();
            UILabel skillNameLabel = skillTransArr[i].FindChild("Name/Label01").GetComponent<UILabel>();
            Transform skillNomTrans = skillTransArr[i].FindChild("Nom");
            UIButton skillBtn = skillTransArr[i].GetComponent<UIButton>();
            Transform tipTrans = skillTransArr[i].FindChild("Tip");
            Transform nameTrans = skillTransArr[i].FindChild("Name");
            Transform addTrans = skillTransArr[i].FindChild("Jia");
            Transform lockTrans = skillTransArr[i].FindChild("Lock");

            skillNameLabel.text = string.Empty;

            // Filled skill slot: the unique id is resolved through the hero's skill bag and then
            // the item config, and a failure skips the rest of this slot as in the equip loop.
            if (wrapWarrior.warrior.skillSlots.ContainsKey(i))
            {
                skillIcon.gameObject.SetActive(true);
                nameTrans.gameObject.SetActive(true);
                tipTrans.gameObject.SetActive(false);
                addTrans.gameObject.SetActive(false);

                if(lockTrans != null)
                {
                    lockTrans.gameObject.SetActive(false);
                }


                WrapPBUniqueId wrapUid = wrapWarrior.warrior.skillSlots[i];
                Bag skillBag = HeroData.Instance.GetBagByType(EBagType.BagType_Skills);
                WrapSkill skill = skillBag.GetWrapSkill(wrapUid);

                if (skill == null)
                {
                    Debug.LogError("Find failed!");
                    continue;
                }

                ItemBase item = ConfigInstance.Instance().GetItem(skill.skill.template_id);

                if (item == null)
                {
                    Debug.LogError("Find failed!");
                    continue;
                }

                // The appended "[-]" closes a color tag, so the color of the item name does not
                // run on past it.
                LanguageManager.Instance.SetSpriteText(skillNameLabel, item.m_ItemName + "[-]");

                IconDynAtlasManager.Instance.SetSprite(skillIcon, item.m_AtlasPath, item.m_SpriteName);

                // Unlike equipment, the skill frame color comes straight from the item's
                // configured quality.
                UIHelper.SetQualitySpriteByQuality(skillQuality, (uint)item.Quality);

                skillNomTrans.gameObject.SetActive(true);

                LanguageManager.Instance.SetSpriteTextWithStringId(skillNomTrans.FindChild("L01").GetComponent<UILabel>()
                    , "lvAppend", skill.mSkill.level);


                // Skills marked as gifts get no long-press handler, so they cannot be offered for
                // uninstall from this panel.
                if(!skill.isGift)
                {
                    msg = UIButtonMessage.AttachUIButtonMessageForGO(skillBtn.gameObject);
                    msg.longTimePressFunctionName = "OnLongPressOneSkill";

                }

                // Every filled skill slot opens the skill details on tap, with the slot position
                // in msg.data.
                msg = UIButtonMessage.AttachUIButtonMessageForGO(skillBtn.gameObject);
                msg.target = this.gameObject;
                msg.data = i;
                msg.functionName = "OnClickOneSkill";


                
            }
            else
            {
                skillIcon.gameObject.SetActive(false);
                nameTrans.gameObject.SetActive(false);
                tipTrans.gameObject.SetActive(true);
                skillNomTrans.gameObject.SetActive(false);
                addTrans.gameObject.SetActive(false);

                // For an empty slot, the warrior's current level selects the level template whose
                // maxSkillSlotNum decides whether the slot is unlocked. With a maxSkillSlotNum of
                // 3, positions 0 to 2 are open and position 3 is locked.
                LevelConfig levelConfig = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Level) as LevelConfig;

                LevelTemplate levelTemplate = levelConfig.GetLevelTemplateByLevel(wrapWarrior.warrior.GetIntProp(EWarriorIntProps.WarriorIntProps_Level));

                // Slots without a Lock child skip the lock logic entirely and get no click handler
                // from this branch.
                if(lockTrans != null)
                {
                    //如果小于当前可装备的技能槽最大值
                    if(i < levelTemplate.maxSkillSlotNum)
                    {
                        lockTrans.gameObject.SetActive(false);

                        // The add marker shows only when the hero owns a skill that this warrior,
                        // found by its template id, can equip.
                        if (HeroData.Instance.IsHasSkillToUse(wrapWarrior.warrior.templateId))
                        {
                            addTrans.gameObject.SetActive(true);
                        }

                        msg = UIButtonMessage.AttachUIButtonMessageForGO(skillBtn.gameObject);
                        msg.target = this.gameObject;
                        msg.data = i;
                        msg.functionName = "OnClickGoToSkillBag";

                        // When the parent panel asks for skill selection, the effect is placed on
                        // the first open empty slot, because once nowAssistGO is set the null
                        // check skips every later slot.
                        if(WarriorDetailPanel.Instance.wearSkill)//如果是装备里切换的装备技能状态
                        {
                            if (nowAssistGO == null) //创建辅助类
                            {
                                nowAssistGO = UIHelper.AddChild(skillTransArr[i].gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.Ani010_WuPinXuanZe));
                            }
                        }
                        else
                        {
                            // Outside skill selection, the effect is removed only when no equip
                            // type is selected either, so an equip selection made on this refresh
                            // is kept.
                            if (nowAssistGO != null && WarriorDetailPanel.Instance.nowEquipType == EEquipType.EquipType_None)//销毁技能辅助类
                            {
                                GameObject.Destroy(nowAssistGO);
                            }
                        }
                    }
                    else
                    {
                        lockTrans.gameObject.SetActive(true);

                        // A locked slot shows the level at which this slot position opens.
                        uint openLevel = levelConfig.GetOpenLevelBySkillSlotId(i);

                        LanguageManager.Instance.SetSpriteTextWithStringId(lockTrans.FindChild("Label01").GetComponent<UILabel>(), "playerProp.unlockLevel", openLevel);

                        // Removing the UIButtonMessage stops taps on a locked slot from reaching
                        // the earlier handler that an earlier refresh may have attached.
                        msg = skillBtn.GetComponent<UIButtonMessage>();
                        if(msg != null)
                        {
                            Destroy(msg);
                        }
                    }
                }

                UIHelper.SetQualitySpriteByQuality(skillQuality, 1);


            }
        }
        
        // Both selection flags are reset after one refresh, so the effect is drawn once and
        // destroyed on the next refresh unless the parent panel sets a flag again.
        WarriorDetailPanel.Instance.nowEquipType = EEquipType.EquipType_None;//记忆当前装备状态
        WarriorDetailPanel.Instance.wearSkill = false;

    }


    /// <summary>
    /// Opens the details view for the equip in the tapped slot, marked as worn; the equip type is
    /// read back from the button's data.
    /// </summary>
    private void OnClickOneEquip(GameObject go)
    {
        UIButtonMessage msg = go.GetComponent<UIButtonMessage>();

        EEquipType type = (EEquipType)msg.data;

        WrapWarrior wrapWarrior = WarriorDetailPanel.Instance.NowWarrior;

        // The slot is checked again because the warrior may have changed since the button was
        // wired.
        if (wrapWarrior.warrior.equipSlots.ContainsKey(type) == false)
        {
            Debug.LogError("Now warrior equip not found:" + type);
            return;
        }

        WrapPBUniqueId wrapUid = wrapWarrior.warrior.equipSlots[type];

        Bag equipBag = HeroData.Instance.GetBagByType(EBagType.BagType_Equips);

        WrapEquip wrapEquip = equipBag.GetWrapEquip(wrapUid);

        GameSceneController.Instance.InitEquipItemSecondaryUI(wrapEquip, ENModalType.hasWeared, true);
    }

    /// <summary>
    /// First step of uninstalling equipment: records the pressed slot type and asks for
    /// confirmation, and the request is sent only from the dialog callback.
    /// </summary>
    private void OnLongPressOneEquip(GameObject go)
    {
        UIButtonMessage msg = go.GetComponent<UIButtonMessage>();

        currentUninstallEquipType = (EEquipType)msg.data;

        WrapWarrior wrapWarrior = WarriorDetailPanel.Instance.NowWarrior;

        if (wrapWarrior.warrior.equipSlots.ContainsKey(currentUninstallEquipType) == false)
        {
            Debug.LogError("Now warrior equip not found:" + currentUninstallEquipType);
            return;
        }

        WrapPBUniqueId wrapUid = wrapWarrior.warrior.equipSlots[currentUninstallEquipType];

        Bag equipBag = HeroData.Instance.GetBagByType(EBagType.BagType_Equips);

        WrapEquip wrapEquip = equipBag.GetWrapEquip(wrapUid);

        // Without a config item there is no name to show, so no dialog is opened.
        ItemBase item = ConfigInstance.Instance().GetItem(wrapEquip.equip.template_id);

        if (item == null)
        {
            return;
        }

        // The cancel text is passed before the confirm text, so the confirm button is the RIGHT
        // index that the callback checks.
        GameSceneController.Instance.ShowModalDialog(
                GameSceneController.ANCHOR_LAYER.GS_UI_MODULE,
                true,
                LanguageManager.Instance.GetTextByIdWithArgs("warriorDetail.confirmUninstall", item.m_ItemName),
                LanguageManager.Instance.GetTextById("static.cancel"),
                LanguageManager.Instance.GetTextById("static.sure"),
                OnClickUninstallEquipModalBtn,
                string.Empty);
    }

    /// <summary>
    /// Runs when a button of the confirm dialog is pressed; only the RIGHT button sends the
    /// uninstall request, and the dialog is closed after either choice.
    /// </summary>
    private void OnClickUninstallEquipModalBtn(GameSceneController.ANCHOR_LAYER anchorlayer, ENModalButtonIndex idx)
    {
        if (idx == ENModalButtonIndex.RIGHT)
        {
            WrapWarrior wrapWarrior = WarriorDetailPanel.Instance.NowWarrior;

            // The slot is resolved again when the user confirms, so the request carries the unique
            // id in the slot at that moment rather than at the time of the press.
            if (wrapWarrior.warrior.equipSlots.ContainsKey(currentUninstallEquipType) == false)
            {
                Debug.LogError("Warrior doesn't have this type of equip: " + currentUninstallEquipType);
                return;
            }

            WrapPBUniqueId wrapUid = wrapWarrior.warrior.equipSlots[currentUninstallEquipType];

            SendCGUninstallEquipReq(wrapWarrior.warrior.templateId, wrapUid.m_uniqueId);
        }

        GameSceneController.Instance.CloseModalDialog(anchorlayer);
    }

    /// <summary>
    /// Opens the equipment bag in install mode for the tapped empty slot's type, passing the
    /// warrior and slot type as its initial data.
    /// </summary>
    private void OnClickGoToEquipBag(GameObject go)
    {
        UIButtonMessage msg = go.GetComponent<UIButtonMessage>();

        EEquipType type = (EEquipType)msg.data;

        BagUIType bagUIType = BagUIType.None;

        // Any type not listed here leaves bagUIType as None.
        switch (type)
        {
            case EEquipType.EquipType_Weapon: bagUIType = BagUIType.EquipInstallWeapon; break;
            case EEquipType.EquipType_Clothes: bagUIType = BagUIType.EquipInstallClothes; break;
            case EEquipType.EquipType_Hat: bagUIType = BagUIType.EquipInstallHat; break;
            case EEquipType.EquipType_Ornament: bagUIType = BagUIType.EquipInstallOragment; break;
            case EEquipType.EquipType_Shoes: bagUIType = BagUIType.EquipInstallShoes; break;
        }

        BagShowController controller = BagManager.Instance.CreateNewBagShowController(bagUIType);

        WrapWarrior wrapWarrior = WarriorDetailPanel.Instance.NowWarrior;

        EquipAssembleData data = new EquipAssembleData(wrapWarrior.warrior.templateId, (uint)type);

        controller.SetInitValue(data);
    }



    /// <summary>
    /// Opens the details view for the skill at the tapped position, marked as worn, and does
    /// nothing if the skill is not in the hero's skill bag.
    /// </summary>
    private void OnClickOneSkill(GameObject go)
    {
        UIButtonMessage msg = go.GetComponent<UIButtonMessage>();

        uint pos = (uint)msg.data;

        WrapWarrior wrapWarrior = WarriorDetailPanel.Instance.NowWarrior;

        if (wrapWarrior.warrior.skillSlots.ContainsKey(pos) == false)
        {
            Debug.LogError("Now warrior skill slot pos doesn't have any skill: " + pos);
            return;
        }

        WrapPBUniqueId wrapUid = wrapWarrior.warrior.skillSlots[pos];

        Bag skillBag = HeroData.Instance.GetBagByType(EBagType.BagType_Skills);

        WrapSkill wrapSkill = skillBag.GetWrapSkill(wrapUid);

        if (wrapSkill == null)
        {
            return;
        }

        GameSceneController.Instance.InitSkillItemSecondaryUI(wrapSkill, ENModalType.hasWeared, true, 0);
    }

    /// <summary>
    /// First step of uninstalling a skill: stores the slot position for the dialog callback and
    /// asks for confirmation using the skill's item name.
    /// </summary>
    private void OnLongPressOneSkill(GameObject go)
    {
        UIButtonMessage msg = go.GetComponent<UIButtonMessage>();

        currentUninstallSkillPos = (uint)msg.data;

        WrapWarrior wrapWarrior = WarriorDetailPanel.Instance.NowWarrior;

        if (wrapWarrior.warrior.skillSlots.ContainsKey(currentUninstallSkillPos) == false)
        {
            Debug.LogError("Now warrior skill slot pos doesn't have any skill: " + currentUninstallSkillPos);
            return;
        }

        WrapPBUniqueId wrapUid = wrapWarrior.warrior.skillSlots[currentUninstallSkillPos];

        Bag skillBag = HeroData.Instance.GetBagByType(EBagType.BagType_Skills);

        WrapSkill wrapSkill = skillBag.GetWrapSkill(wrapUid);

        if (wrapSkill == null)
        {
            Debug.LogError("Find failed!");
            return;
        }

        ItemBase item = ConfigInstance.Instance().GetItem(wrapSkill.skill.template_id);

        if (item == null)
        {
            return;
        }

        GameSceneController.Instance.ShowModalDialog(
                GameSceneController.ANCHOR_LAYER.GS_UI_MODULE,
                true,
                LanguageManager.Instance.GetTextByIdWithArgs("warriorDetail.confirmUninstall", item.m_ItemName),
                LanguageManager.Instance.GetTextById("static.cancel"),
                LanguageManager.Instance.GetTextById("static.sure"),
                OnClickUninstallSkillModalBtn,
                string.Empty);
    }

    /// <summary>
    /// On confirm, reads the stored position, resolves the skill's unique id again and sends the
    /// uninstall request; the dialog is closed after either choice.
    /// </summary>
    private void OnClickUninstallSkillModalBtn(GameSceneController.ANCHOR_LAYER anchorlayer, ENModalButtonIndex idx)
    {
        if (idx == ENModalButtonIndex.RIGHT)
        {
            WrapWarrior wrapWarrior = WarriorDetailPanel.Instance.NowWarrior;

            if (wrapWarrior.warrior.skillSlots.ContainsKey(currentUninstallSkillPos) == false)
            {
                Debug.LogError("Now warrior skill slot pos doesn't have any skill: " + currentUninstallSkillPos);
                return;
            }

            WrapPBUniqueId wrapUid = wrapWarrior.warrior.skillSlots[currentUninstallSkillPos];

            SendCGUninstallSkillReq(wrapWarrior.warrior.templateId, wrapUid.m_uniqueId);

        }

        GameSceneController.Instance.CloseModalDialog(anchorlayer);
    }

    /// <summary>
    /// Opens the skill bag in install mode for the tapped open empty slot, passing the warrior's
    /// template id and the slot position.
    /// </summary>
    private void OnClickGoToSkillBag(GameObject go)
    {
        UIButtonMessage msg = go.GetComponent<UIButtonMessage>();

        uint pos = (uint)msg.data;

        BagShowController controller = BagManager.Instance.CreateNewBagShowController(BagUIType.SkillInstall);

        WrapWarrior wrapWarrior = WarriorDetailPanel.Instance.NowWarrior;

        SkillAssembleData data = new SkillAssembleData(wrapWarrior.warrior.templateId, pos);

        controller.SetInitValue(data);

    }

    /// <summary>
    /// Builds the equip uninstall request from the warrior template id and the item's unique id and
    /// sends it under its protocol message name. The panel is not updated here; it changes only
    /// when a later RefreshSpec runs.
    /// </summary>
    private void SendCGUninstallEquipReq(uint warriorTemplateId, PBUniqueId uniqueId)
    {
        CGUninstallEquipReq req = new CGUninstallEquipReq();

        req.warrior = warriorTemplateId;
        req.id = uniqueId;

        GSNetManager.Instance.SendData("protocol.CGUninstallEquipReq", req, false);
    }

    /// <summary>
    /// Builds and sends the skill uninstall request in the same way as the equip request,
    /// identified by the warrior template id and the skill's unique id.
    /// </summary>
    private void SendCGUninstallSkillReq(uint warriorTemplateId, PBUniqueId uniqueId)
    {
        CGUninstallSkillReq req = new CGUninstallSkillReq();

        req.warrior = warriorTemplateId;
        req.id = uniqueId;

        GSNetManager.Instance.SendData("protocol.CGUninstallSkillReq", req, false);
    }

    void OnEnable()
    {

    }
}
