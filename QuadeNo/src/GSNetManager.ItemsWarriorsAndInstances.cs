/*
 * Handles server-to-client protocol messages for bags, warriors, equipment, dungeons, the inn and
 * the login raffle. Each handler receives the message as a plain object and casts it to its
 * protocol type. Notifications (the Ntf messages) mostly write into the shared HeroData.Instance,
 * such as bag contents, installed cards, dungeon ids, kill counts and timestamps. Acknowledgements
 * (the Ack messages) check err_code or error_code. A nonzero code goes to ErrorCodeController;
 * zero refreshes whichever UI singletons are open, found by testing Instance against null. When a
 * handler both changes HeroData and refreshes views, it changes the data first.
 */
using UnityEngine;

public partial class GSNetManager : INetManager
{

    #region Handle Request

    #region build
    /// <summary>
    /// Handles the answer to an exchange request. A nonzero err_code is only displayed. Zero passes
    /// the reward payload to GameSceneController.ShowRewards.
    /// </summary>
    private void _ProccessGCExchangeAck(object obj)
    {
        protocol.GCExchangeAck ack = (protocol.GCExchangeAck)obj;
        if (ack.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
        }
        else
        {
            GameSceneController.Instance.ShowRewards(ack.reward);
        }
    }
    #endregion

    #region 军粮背包(事件以及管理)
    private void _ProccessGCBagsAddOrgAirNtf(object obj)
    {
        //将通知信息解放到消息体
        protocol.GCBagsAddOrgAirNtf notify = (protocol.GCBagsAddOrgAirNtf)obj;
        //根据消息体 new一个WrapOrgAri对象
        WrapOrgAri orgAir = new WrapOrgAri(HeroData.Instance);
        // The wrapper is built with HeroData.Instance and then given the notified record before
        // Add, so the org-air bag receives a wrapper that is already filled.
        orgAir.orgAir = notify.org_air;
        //添加--》Bag的pbugAirList属性里添加对象--》进行Bag的重构
        HeroData.Instance.GetBagByType(data.EBagType.BagType_OrgAirs).Add(orgAir);
    }

    /// <summary>
    /// Removes an org-air entry by the notified id. Finding the entry, and handling an id the bag
    /// does not hold, are left to DelateOrgAir.
    /// </summary>
    private void _ProccessGCBagsDelOrgAirNtf(object obj)
    {
        //将通知信息解放到消息体
        protocol.GCBagsDelOrgAirNtf notify = (protocol.GCBagsDelOrgAirNtf)obj;
        //执行从PBOrgAirList移除对象的操作
        HeroData.Instance.GetBagByType(data.EBagType.BagType_OrgAirs).DelateOrgAir(notify.id);
    }
    #endregion

    #region 军令槽背包(事件以及管理:NPC的，目前无用)
    private void _ProccessGCOrgAirSlotsAddOrgAirNtf(object obj)
    {

    }

    private void _ProccessGCOrgAirSlotsDelOrgAirNtf(object obj)
    {

    }
    #endregion

    #region 军令升级
    private void _ProccessGCUpdateOrgAirNtf(object obj)
    {
        protocol.GCUpdateOrgAirNtf byAsk = (protocol.GCUpdateOrgAirNtf)obj;

        Bag orgAirBag = HeroData.Instance.GetBagByType(data.EBagType.BagType_OrgAirs);
        // The raw id is wrapped in WrapPBUniqueId because the bag's orgAirs collection is queried
        // with that wrapper type.
        WrapPBUniqueId id1 = new WrapPBUniqueId(byAsk.org_air.id);//取PBUniqueId

        // Only an id the bag already holds is updated, with a freshly built wrapper passed to Add.
        // An upgrade notice for an unknown id is dropped rather than inserted.
        if (orgAirBag.orgAirs.ContainsKey(id1))
        {
            //更新军令信息
            WrapOrgAri orgAir = new WrapOrgAri(HeroData.Instance);
            orgAir.orgAir = byAsk.org_air;
            orgAirBag.Add(orgAir);
        }
    }
    #endregion

    #region 阵法书背包
    private void _ProccessGCBagsAddFormBookNtf(object obj)
    {
        //将通知信息解放到消息体
        protocol.GCBagsAddFormBookNtf notify = (protocol.GCBagsAddFormBookNtf)obj;
        //根据消息体 new一个WrapFormBook对象
        WrapFormBook formBook = new WrapFormBook(HeroData.Instance);
        // As with org-airs, the record is assigned to the wrapper before the wrapper reaches the
        // form-book bag.
        formBook.formBook = notify.form_book;

        //添加--》Bag的pbFormBookList属性里添加对象--》进行Bag的重构
        HeroData.Instance.GetBagByType(data.EBagType.BagType_FormBooks).Add(formBook);

        // 教学模块条件检测
        if (HelpManager.Instance() != null)
        {
            // Builds a first-got-item condition for the tutorial system. condValue is the book's
            // template id cast to EItemIdForHelp. condValue_2 is fixed at 1 because each notice
            // carries a single form_book. This is skipped entirely when HelpManager.Instance()
            // returns null.
            HelpModuleTriggerCondition condition = new HelpModuleTriggerCondition();
            condition.condType = HelpModuleTriggerConditionType.Cond_FirstGotItem;
            condition.condValue = (EItemIdForHelp)((int)(formBook.formBook.template_id));
            condition.condValue_2 = (int)1;
            HelpManager.Instance().OnModuleTrigger(condition);
        }
    }

    /// <summary>
    /// Removes a form book by id through DelateFormBook, with no UI refresh here.
    /// </summary>
    private void _ProccessGCBagsDelFormBookNtf(object obj)
    {
        //将通知信息解放到消息体
        protocol.GCBagsDelFormBookNtf notify = (protocol.GCBagsDelFormBookNtf)obj;
        //执行从PBFormBookList移除对象的操作
        HeroData.Instance.GetBagByType(data.EBagType.BagType_FormBooks).DelateFormBook(notify.id);
    }
    #endregion

    #region 阵法书升级
    private void _ProccessGCUpdateFormBookNtf(object obj)
    {
        protocol.GCUpdateFormBookNtf byAsk = (protocol.GCUpdateFormBookNtf)obj;

        Bag formBookBag = HeroData.Instance.GetBagByType(data.EBagType.BagType_FormBooks);
        // Same pattern as the org-air upgrade: the id is wrapped so it can be looked up in the
        // bag's formBooks collection.
        WrapPBUniqueId id12 = new WrapPBUniqueId(byAsk.form_book.id);//取PBUniqueId

        // An upgraded book not already in the bag is ignored. Known ids get a new wrapper holding
        // the updated record.
        if (formBookBag.formBooks.ContainsKey(id12))
        {
            //更新阵法书信息
            WrapFormBook formBook = new WrapFormBook(HeroData.Instance);
            formBook.formBook = byAsk.form_book;
            formBookBag.Add(formBook);
        }
    }
    #endregion

    /// <summary>
    /// On success, tells the form-book sub form that the change worked and refreshes the formation
    /// sub form's book info. Each call happens only if that singleton currently exists. On failure
    /// neither view is touched.
    /// </summary>
    private void _ProccessGCInstallFormBookAck(object obj)
    {
        protocol.GCInstallFormBookAck retMsg = (protocol.GCInstallFormBookAck)obj;

        if (retMsg.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(retMsg.err_code);
        }
        else //设置成功
        {
            if (FormSubFormBook.Instance != null)
            {
                FormSubFormBook.Instance.OnChangeFromSuccess();
            }

            if (FormSubFormation.Instance != null)
            {
                FormSubFormation.Instance.RefreshFormBookInfo();
            }
        }
    }

    /// <summary>
    /// On success, refreshes up to three views in order: formation book info, the form-book sub
    /// form's level-up handler, and the upgrade controller's ack handler. Each is skipped when its
    /// Instance is null.
    /// </summary>
    private void _ProccessGCUpgradeFormBookAck(object obj)
    {
        protocol.GCUpgradeFormBookAck retMsg = (protocol.GCUpgradeFormBookAck)obj;

        if (retMsg.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(retMsg.err_code);
        }
        else //设置成功
        {
            if (FormSubFormation.Instance != null)
            {
                FormSubFormation.Instance.RefreshFormBookInfo();
            }
            if (FormSubFormBook.Instance != null)
            {
                FormSubFormBook.Instance.OnFormLevelUp();
            }
            if (FormUpgradeController.Instance != null)
            {
                FormUpgradeController.Instance.OnRecvGCUpgradeFormBookAck();
            }
        }
    }
    #region 成长秘籍背包
    private void _ProccessGCBagsAddWordsNtf(object obj)
    {
        //将通知信息解放到消息体
        protocol.GCBagsAddWordsNtf notify = (protocol.GCBagsAddWordsNtf)obj;
        //根据消息体 new一个WrapWords对象
        WrapWords words = new WrapWords(HeroData.Instance);
        // The notified words record is set on the wrapper before it is added to the words bag.
        words.words = notify.words;
        //添加--》Bag的pbWordsList属性里添加对象--》进行Bag的重构
        HeroData.Instance.GetBagByType(data.EBagType.BagType_Words).Add(words);
    }

    /// <summary>
    /// Deletes a words entry by id via DelateWord.
    /// </summary>
    private void _ProccessGCBagsDelWordsNtf(object obj)
    {
        //将通知信息解放到消息体
        protocol.GCBagsDelWordsNtf notify = (protocol.GCBagsDelWordsNtf)obj;
        //执行从PBwordsList移除对象的操作
        HeroData.Instance.GetBagByType(data.EBagType.BagType_Words).DelateWord(notify.id);
    }
    #endregion

    #region 秘籍升级
    private void _ProccessGCUpdateWordsNtf(object obj)
    {
        protocol.GCUpdateWordsNtf byAsk = (protocol.GCUpdateWordsNtf)obj;

        Bag WordsBag = HeroData.Instance.GetBagByType(data.EBagType.BagType_Words);
        // The id is wrapped so it can be checked against the Words bag's words collection.
        WrapPBUniqueId id16 = new WrapPBUniqueId(byAsk.words.id);//取PBUniqueId

        // Only words already present are refreshed with the new record. An update for an absent id
        // is discarded.
        if (WordsBag.words.ContainsKey(id16))
        {
            //更新秘籍信息
            WrapWords Words = new WrapWords(HeroData.Instance);
            Words.words = byAsk.words;
            WordsBag.Add(Words);
        }
    }
    #endregion

    #region 道具背包(事件以及管理)
    /// <summary>
    /// Adds stackable template items by count. Before adding, it decides whether to flag the item
    /// as new.
    /// </summary>
    private void _ProccessGCBagsAddTemplateItemNtf(object obj)
    {
        protocol.GCBagsAddTemplateItemNtf notify = (protocol.GCBagsAddTemplateItemNtf)obj;

        //对新得到的道具进行类型判断，如果是新类型的道具，则记录，实现新标识的效果
        ItemBase itemBase = ConfigInstance.Instance().GetItem(notify.template_id);
        // The new-item check needs two config lookups: the item template, then the bag-type
        // template for its ItemType. If either returns null, the marker step is skipped, but the
        // item is still added below.
        if (itemBase != null)
        {
            BagTypeConfig bagTypeConfig = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_BagType) as BagTypeConfig;
            BagTypeTemplate bagTypeTemplate = bagTypeConfig.GetBagTypeTemplate(itemBase.ItemType);
            if (bagTypeTemplate != null)
            {
                // The bag-type template's bagType is cast to BagUIType so BagManager can be asked
                // for a show controller of that UI type.
                BagUIType type = (BagUIType)bagTypeTemplate.bagType;
                BagShowController bsc = BagManager.Instance.GetBagShowControllerByUIType(type);
                // The template id goes to ExistInfoManager.CheckTemplate, and the main menu's new
                // markers refresh, only when no show controller exists for that bag page. If that
                // page's controller exists, this step is skipped.
                if (bsc == null)
                {
                    ExistInfoManager.Instance.CheckTemplate(notify.template_id);
                    MainMenu.Instance.RefreshTemplateNewInfo();
                }
            }
        }

        //将通知信息解放到消息体
        //根据消息体添加---》Bag的templateItemList属性里添加对象--》进行Bag的重构
        HeroData.Instance.AddTemplateItem(notify.template_id, notify.num);
        // The count is added to HeroData before the rob list and panels refresh, so anything they
        // read from HeroData already includes it. OnRobSuccess runs on every item addition while
        // the rob list controller exists, not only for robbed items.
        if (RobInfoListController.Instance != null)
        {
            RobInfoListController.Instance.OnRobSuccess();
        }
        IPanelBase.RefreshAll();
        // 教学模块条件检测
        if (HelpManager.Instance() != null)
        {
            // Unlike the form-book handler, condValue_2 carries the notified count. For example, a
            // notice adding 5 of template 1001 sends condValue 1001 and condValue_2 5.
            HelpModuleTriggerCondition condition = new HelpModuleTriggerCondition();
            condition.condType = HelpModuleTriggerConditionType.Cond_FirstGotItem;
            condition.condValue = (EItemIdForHelp)((int)(notify.template_id));
            condition.condValue_2 = (int)notify.num;
            HelpManager.Instance().OnModuleTrigger(condition);
        }
    }

    /// <summary>
    /// Subtracts the count from HeroData first, then refreshes the main menu's new markers and
    /// every panel, so both see the reduced amount.
    /// </summary>
    private void _ProccessGCBagsDelTemplateItemNtf(object obj)
    {
        protocol.GCBagsDelTemplateItemNtf notify = (protocol.GCBagsDelTemplateItemNtf)obj;
        HeroData.Instance.DelTemplateItem(notify.template_id, notify.num);
        MainMenu.Instance.RefreshTemplateNewInfo();
        IPanelBase.RefreshAll();
    }
    #endregion

    /// <summary>
    /// A successful item use refreshes the current bag show controller, whatever its UI type. A
    /// failed use only shows the error.
    /// </summary>
    private void _ProccessGCUseItemAck(object obj)
    {
        protocol.GCUseItemAck ret = (protocol.GCUseItemAck)obj;
        if (ret.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(ret.err_code);
        }
        else
        {
            if (BagManager.Instance.CurrentBagShowController != null)
            {
                BagManager.Instance.CurrentBagShowController.RefreshItemShowInfo();
            }
        }
    } 
    
    /// <summary>
    /// Opening a treasure box has no error code to check here; the notified rewards are shown
    /// directly.
    /// </summary>
    private void _ProccessGCOpenTreasureBoxNtf( object obj )
    {
        protocol.GCOpenTreasureBoxNtf notice = (protocol.GCOpenTreasureBoxNtf)obj;

        GameSceneController.Instance.ShowRewards(notice.rewards);
    }

    /// <summary>
    /// Handles the ack for setting a fight warrior.
    /// </summary>
    private void _ProccessGCSetFightWarriorAck(object obj)
    {
        protocol.GCSetFightWarriorAck retMsg = (protocol.GCSetFightWarriorAck)obj;

        // The formation sub form refreshes before err_code is examined, so it is redrawn on both
        // success and failure.
        if (FormSubFormation.Instance != null)
        {
            FormSubFormation.Instance.RefreshSpec();
        }

        if (retMsg.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(retMsg.err_code);
            // The companion formation view is rebuilt from its formation data in both branches, so
            // it matches current data whether the server accepted or rejected the change.
            if (CompanionFormationController.Instance != null)
            {
                CompanionFormationController.Instance.SetWithFormationData();
            }
        }
        else//设置成功
        {
           if (CompanionFormationController.Instance != null)
            {
                CompanionFormationController.Instance.SetWithFormationData();
            }
            if (BagManager.Instance.CurrentBagShowController != null)
            {
                // The current bag view is refreshed only if it is the warrior-install page. Other
                // bag pages are left alone.
                if (BagManager.Instance.CurrentBagShowController.NowUIType == BagUIType.WarriorInstall)
                {
                    BagManager.Instance.CurrentBagShowController.RefreshItemShowInfo();
                }
            }
        }
    }

    /// <summary>
    /// Same as the fight-warrior ack, minus the formation refreshes. Only a current warrior-install
    /// bag page is refreshed on success.
    /// </summary>
    private void _ProccessGCSetFiveElementWarriorAck(object obj)
    {
        protocol.GCSetFiveElementWarriorAck retMsg = (protocol.GCSetFiveElementWarriorAck)obj;

        if (retMsg.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(retMsg.err_code);
        }
        else//设置成功
        {
            if (BagManager.Instance.CurrentBagShowController != null)
            {
                if (BagManager.Instance.CurrentBagShowController.NowUIType == BagUIType.WarriorInstall)
                {
                    BagManager.Instance.CurrentBagShowController.RefreshItemShowInfo();
                }
            }
        }
    }

    /// <summary>
    /// Installs the notified card at the notified position. The matching removal handler below
    /// identifies the warrior by template_id, not by position.
    /// </summary>
    private void _ProccessGCAddFightCardWarriorNtf( object obj )
    {
        protocol.GCAddFightCardWarriorNtf notice = (protocol.GCAddFightCardWarriorNtf)obj;

        HeroData.Instance.InstallFightWarriorCard(notice.card, notice.pos);
    }

    private void _ProccessGCDelFightCardWarriorNtf( object obj )
    {
        protocol.GCDelFightCardWarriorNtf notice = (protocol.GCDelFightCardWarriorNtf)obj;

        HeroData.Instance.UnInstallFightWarrior(notice.template_id);
    }

    /// <summary>
    /// Five-element cards follow the same install-by-position pattern. The assist-warrior sub form
    /// is refreshed afterwards if it exists.
    /// </summary>
    private void _ProccessGCAddFiveElementWarriorNtf(object obj)
    {
        protocol.GCAddFiveElementWarriorNtf notice = (protocol.GCAddFiveElementWarriorNtf)obj;

        HeroData.Instance.InstallElementWarriorCard(notice.card, notice.pos);
        if (FormSubAssistWarrior.Instance != null)
        {
            FormSubAssistWarrior.Instance.RefreshSpec();
        }
    }

    /// <summary>
    /// Removes a five-element warrior by template id, then refreshes the assist-warrior sub form if
    /// open.
    /// </summary>
    private void _ProccessGCDelFiveElementWarriorNtf(object obj)
    {
        protocol.GCDelFiveElementWarriorNtf notice = (protocol.GCDelFiveElementWarriorNtf)obj;

        HeroData.Instance.UnInstallElementWarrior(notice.template_id);
        if (FormSubAssistWarrior.Instance != null)
        {
            FormSubAssistWarrior.Instance.RefreshSpec();
        }
    }

    /// <summary>
    /// Passes only the new position to ChangeHeroWarriorPos. No view is refreshed here.
    /// </summary>
    private void _ProccessGCHeroWarriorPosChangeNtf(object obj)
    {
        protocol.GCHeroWarriorPosChangeNtf notice = (protocol.GCHeroWarriorPosChangeNtf)obj;

        HeroData.Instance.ChangeHeroWarriorPos(notice.pos);
    }

    private void _ProccessGCUpdateHeroWarriorNtf(object obj)
    {
        protocol.GCUpdateHeroWarriorNtf notice = (protocol.GCUpdateHeroWarriorNtf)obj;

        // The hero warrior data is replaced before the main menu and the warrior-check bag view
        // refresh, so both show the updated hero.
        HeroData.Instance.ChangeHeroWarrior(notice.hero);
        if (MainMenu.Instance != null)
        {
            MainMenu.Instance.Refresh();
        }
        // The warrior-check controller is looked up by type rather than taken from
        // CurrentBagShowController. It refreshes whenever one exists, even if another bag page is
        // current.
        if (BagManager.Instance.GetBagShowControllerByUIType(BagUIType.WarriorCheck) != null)
        {
            BagManager.Instance.GetBagShowControllerByUIType(BagUIType.WarriorCheck).RefreshItemShowInfo();
        }
    }

    private void _ProccessGCInstallEquipAck(object obj)
    {
        protocol.GCInstallEquipAck retMsg = (protocol.GCInstallEquipAck)obj;

        if (retMsg.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(retMsg.err_code);
        }
        else//设置成功
        {
            if (BagManager.Instance.CurrentBagShowController != null)
            {
                // Only the five equip-install bag pages (clothes, weapon, hat, ornament, shoes)
                // are refreshed. Other current pages keep their display.
                if (BagManager.Instance.CurrentBagShowController.NowUIType == BagUIType.EquipInstallClothes
                    || BagManager.Instance.CurrentBagShowController.NowUIType == BagUIType.EquipInstallWeapon
                    || BagManager.Instance.CurrentBagShowController.NowUIType == BagUIType.EquipInstallHat
                    || BagManager.Instance.CurrentBagShowController.NowUIType == BagUIType.EquipInstallOragment
                    || BagManager.Instance.CurrentBagShowController.NowUIType == BagUIType.EquipInstallShoes)
                {
                    BagManager.Instance.CurrentBagShowController.RefreshItemShowInfo();
                }
            }
            // The warrior detail panel's sub panel is refreshed after a successful install if that
            // panel exists.
            if (WarriorDetailPanel.Instance != null)
            {
                WarriorDetailPanel.Instance.RefreshSubPanel();
            }
        }
    }

    private void _ProccessGCUninstallEquipAck(object obj)
    {
        protocol.GCUninstallEquipAck retMsg = (protocol.GCUninstallEquipAck)obj;

        if (retMsg.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(retMsg.err_code);
        }
        else//设置成功
        {
            // A successful uninstall first closes the modal dialog on the GS_UI_MODULE_2 layer,
            // then refreshes the same five equip-install pages and the warrior detail sub panel.
            GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE_2);
            if (BagManager.Instance.CurrentBagShowController != null)
            {
                if (BagManager.Instance.CurrentBagShowController.NowUIType == BagUIType.EquipInstallClothes
                    || BagManager.Instance.CurrentBagShowController.NowUIType == BagUIType.EquipInstallWeapon
                    || BagManager.Instance.CurrentBagShowController.NowUIType == BagUIType.EquipInstallHat
                    || BagManager.Instance.CurrentBagShowController.NowUIType == BagUIType.EquipInstallOragment
                    || BagManager.Instance.CurrentBagShowController.NowUIType == BagUIType.EquipInstallShoes
                    )
                {
                    BagManager.Instance.CurrentBagShowController.RefreshItemShowInfo();
                }
            }
            if (WarriorDetailPanel.Instance != null)
            {
                WarriorDetailPanel.Instance.RefreshSubPanel();
            }
        }
    }

    /// <summary>
    /// Skill install mirrors equipment install, except that only the skill-install bag page
    /// qualifies for the bag refresh.
    /// </summary>
    private void _ProccessGCInstallSkillAck(object obj)
    {
        protocol.GCInstallSkillAck retMsg = (protocol.GCInstallSkillAck)obj;

        if (retMsg.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(retMsg.err_code);
        }
        else//设置成功
        {
            if (BagManager.Instance.CurrentBagShowController != null)
            {
                if (BagManager.Instance.CurrentBagShowController.NowUIType == BagUIType.SkillInstall)
                {
                    BagManager.Instance.CurrentBagShowController.RefreshItemShowInfo();
                }
            }
            if (WarriorDetailPanel.Instance != null)
            {
                WarriorDetailPanel.Instance.RefreshSubPanel();
            }
        }
    }

    private void _ProccessGCUninstallSkillAck(object obj)
    {
        protocol.GCUninstallSkillAck retMsg = (protocol.GCUninstallSkillAck)obj;

        if (retMsg.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(retMsg.err_code);
        }
        else//设置成功
        {
            // As with equipment uninstall, the GS_UI_MODULE_2 modal dialog is closed before the
            // skill-install page and the detail panel refresh.
            GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE_2);
            if (BagManager.Instance.CurrentBagShowController != null)
            {
                if (BagManager.Instance.CurrentBagShowController.NowUIType == BagUIType.SkillInstall)
                {
                    BagManager.Instance.CurrentBagShowController.RefreshItemShowInfo();
                }
            }
            if (WarriorDetailPanel.Instance != null)
            {
                WarriorDetailPanel.Instance.RefreshSubPanel();
            }
        }
    }

    #region 强化
    /// <summary>
    /// Handles the equipment strengthening ack.
    /// </summary>
    private void _ProccessGCUpgradeEquipAck(object obj)
    {
        protocol.GCUpgradeEquipAck byAsk = (protocol.GCUpgradeEquipAck)obj;
        if (byAsk.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(byAsk.err_code);
        }
        else//强化成功
        {
            // The strengthen animation plays before RefreshSpec on the same EquipStrengthen
            // instance.
            if (EquipStrengthen.Instance != null)
            {
                EquipStrengthen.Instance.ShowStrengthenAnim();
                EquipStrengthen.Instance.RefreshSpec();
            }
            // The current bag view refreshes only when it is the equip-check page. The null test
            // comes first, so NowUIType is never read from a null controller.
            if (BagManager.Instance.CurrentBagShowController != null && 
                BagManager.Instance.CurrentBagShowController.NowUIType == BagUIType.EquipCheck)
            {
                BagManager.Instance.CurrentBagShowController.RefreshItemShowInfo();
            }
            if (WarriorDetailPanel.Instance != null)
            {
                WarriorDetailPanel.Instance.RefreshSubPanel();
            }
            if (EquipStrengthenPanel.Instance != null)
            {
                EquipStrengthenPanel.Instance.RefreshSpec();
            }
            // The change notice is shown only when EquipStrengthen is open and the warrior detail
            // panel is not.
            if (EquipStrengthen.Instance != null && WarriorDetailPanel.Instance == null)
            {
                EquipStrengthen.Instance.ShowChangeNotice();
            }
        }
    }

    private void _ProccessGCUpgradeSkillAck(object obj)
    {
        protocol.GCUpgradeSkillAck byAsk = (protocol.GCUpgradeSkillAck)obj;
        if (byAsk.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(byAsk.err_code);
            SkillUpgradeController.Instance.RefreshSpec();
        }
        else//强化成功
        {
            // Skill upgrade success refreshes a current skill-check bag page and the warrior
            // detail sub panel, then notifies SkillUpgradeController of the ack if it exists.
            if (BagManager.Instance.CurrentBagShowController != null &&
                BagManager.Instance.CurrentBagShowController.NowUIType == BagUIType.SkillCheck)
            {
                BagManager.Instance.CurrentBagShowController.RefreshItemShowInfo();
            }
            if (WarriorDetailPanel.Instance != null)
            {
                WarriorDetailPanel.Instance.RefreshSubPanel();
            }
            if (SkillUpgradeController.Instance != null)
            {
                SkillUpgradeController.Instance.OnRecvGCUpgradeSkillAck();
            }
        }
    }
    #endregion

    #region 进阶
    /// <summary>
    /// This equipment swallow handler tests for success first. The coin amount the server reports
    /// as gained is handed to EquipRebuild.RefreshProvider.
    /// </summary>
    private void _ProccessGCEquipSwallowAck(object obj)
    {
        protocol.GCEquipSwallowAck retMsg = (protocol.GCEquipSwallowAck)obj;

        if (retMsg.err_code == 0)
        {
            if (EquipRebuild.Instance != null)
            {
                EquipRebuild.Instance.RefreshProvider(retMsg.gain_coin);

            }
            // Only a current equip-check bag page is refreshed, guarded the same way as in the
            // strengthen ack.
            if (BagManager.Instance.CurrentBagShowController != null &&
                BagManager.Instance.CurrentBagShowController.NowUIType == BagUIType.EquipCheck)
            {
                BagManager.Instance.CurrentBagShowController.RefreshItemShowInfo();
            }
            if (WarriorDetailPanel.Instance != null)
            {
                WarriorDetailPanel.Instance.RefreshSubPanel();
            }
        }
        else
        {
            ErrorCodeController.Instance.ShowError(retMsg.err_code);
        }
    }

    #endregion

    #region 镶嵌
    /// <summary>
    /// Handles the gem inlay ack.
    /// </summary>
    private void _ProccessGCGemInlayAck(object obj)
    {
        protocol.GCGemInlayAck ack = (protocol.GCGemInlayAck)obj;
        if (ack.err_code == 0)
        {
            // The sound path is built by concatenating the audio root, the animation audio folder
            // and "eGem". It plays only on success, before any view refresh.
            string audioName = Consts.AudioPath + Consts.Audio_Ani + "eGem";
            SoundManager.Instance().PlayEffect(audioName);
            if (EquipInlay.Instance != null)
            {
                EquipInlay.Instance.RefreshHoles();
            }
            // Unlike the equipment acks, the current bag show controller refreshes here whatever
            // its UI type.
            if (BagManager.Instance.CurrentBagShowController != null)
            {
                BagManager.Instance.CurrentBagShowController.RefreshItemShowInfo();
            }
            if (WarriorDetailPanel.Instance != null)
            {
                WarriorDetailPanel.Instance.RefreshSubPanel();
            }
        }
        else
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
        }
    }

    /// <summary>
    /// Gem removal refreshes the same views as inlay, in a different order, and plays no sound.
    /// </summary>
    private void _ProccessGCGemUnInlayAck(object obj)
    {
        protocol.GCGemUnInlayAck ack = (protocol.GCGemUnInlayAck)obj;
        if (ack.err_code == 0)
        {
            if (EquipInlay.Instance != null)
            {
                EquipInlay.Instance.RefreshHoles();
            }
            if (WarriorDetailPanel.Instance != null)
            {
                WarriorDetailPanel.Instance.RefreshSubPanel();
            }
            if (BagManager.Instance.CurrentBagShowController != null)
            {
                BagManager.Instance.CurrentBagShowController.RefreshItemShowInfo();
            }
        }
        else
        {
            ErrorCodeController.Instance.ShowError(ack.err_code);
        }
    }
    #endregion

    #region 快速强化
    private void _ProccessGCFastUpgradeEquipAck(object obj)
    {
        protocol.GCFastUpgradeEquipAck byAsk = (protocol.GCFastUpgradeEquipAck)obj;
        if (byAsk.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(byAsk.err_code);
        }
        else//快速强化成功
        {
            if (EquipStrengthen.Instance != null)
            {
                EquipStrengthen.Instance.ShowStrengthenAnim();
                EquipStrengthen.Instance.RefreshSpec();
            }
            // Unlike the single strengthen ack, this looks up the equip-check controller by type.
            // It refreshes that controller whenever one exists, even if it is not the current bag
            // page.
            if (BagManager.Instance.GetBagShowControllerByUIType(BagUIType.EquipCheck) != null)
            {
                BagManager.Instance.GetBagShowControllerByUIType(BagUIType.EquipCheck).RefreshItemShowInfo();
            }
            if (WarriorDetailPanel.Instance != null)
            {
                WarriorDetailPanel.Instance.RefreshSubPanel();
            }
        }
    }
    #endregion

    #region 镶嵌宝石升级
    /// <summary>
    /// On success, the index from the message is passed to EquipInlay.OnGemUpgradeSuccess; the
    /// index is used as received.
    /// </summary>
    private void _ProccessGCGemInEquipSyntheticAck(object obj)
    {
        protocol.GCGemInEquipSyntheticAck retMsg = (protocol.GCGemInEquipSyntheticAck)obj;
        if (retMsg.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(retMsg.err_code);
        }
        else
        {
            if (EquipInlay.Instance != null)
            {
                EquipInlay.Instance.OnGemUpgradeSuccess(retMsg.index);
            }
        }
    }
    #endregion
    #region 副本
    /// <summary>
    /// Stores the current dungeon object id in the HeroData field matching instance_type: normal,
    /// hard or hero.
    /// </summary>
    private void _ProccessGCSyncCurrentInstanceObjectIdNtf(object obj)
    {
        protocol.GCSyncCurrentInstanceObjectIdNtf retMsg = (protocol.GCSyncCurrentInstanceObjectIdNtf)obj;
        // Any other instance type leaves all three ids unchanged, but the monster list below is
        // still refreshed.
        if (retMsg.instance_type == (uint)data.EInstanceType.InstanceType_Normal)
        {
            HeroData.Instance.CurrentDungeonId = retMsg.current_instance_object_id;
        }
        else if (retMsg.instance_type == (uint)data.EInstanceType.InstanceType_Hard)
        {
            HeroData.Instance.CurrentHardDungeonId = retMsg.current_instance_object_id;
        }
        else if (retMsg.instance_type == (uint)data.EInstanceType.InstanceType_Hero)
        {
            HeroData.Instance.CurrentHeroDungeonId = retMsg.current_instance_object_id;
        }

        if (NewSingleDungeonController.Instance != null)
        {
            NewSingleDungeonController.Instance.RefreshMonsterList();
        }
    }
    private void _ProccessGCSyncInstanceAdventureResetTimestampNtf(object obj)
    {
        protocol.GCSyncInstanceAdventureResetTimestampNtf retMsg = (protocol.GCSyncInstanceAdventureResetTimestampNtf)obj;
    }
    private void _ProccessGCSyncMonsterKillTimesNtf(object obj)
    {
        protocol.GCSyncMonsterKillTimesNtf retMsg = (protocol.GCSyncMonsterKillTimesNtf)obj;
        // The kill count for the given id is written to HeroData before the dungeon monster list
        // redraws.
        HeroData.Instance.SetMonsterKillTimes(retMsg.id, retMsg.kill_times);
        if (NewSingleDungeonController.Instance != null)
        {
            NewSingleDungeonController.Instance.RefreshMonsterList();
        }
    }
    private void _ProccessGCSyncInstanceDailyResetNtf(object obj)
    {
        protocol.GCSyncInstanceDailyResetNtf retMsg = (protocol.GCSyncInstanceDailyResetNtf)obj;
        // Stores next_reset_timestamp as received in the reset field for normal, hard or hero
        // instances. Any other type matches no case and is ignored.
        switch (retMsg.instance_type)
        {
            case (int)data.EInstanceType.InstanceType_Normal:
                HeroData.Instance.NormalInstanceResetTimeStamp = retMsg.next_reset_timestamp;
                break;
            case (int)data.EInstanceType.InstanceType_Hard:
                HeroData.Instance.HardInstanceResetTimeStamp = retMsg.next_reset_timestamp;
                break;
            case (int)data.EInstanceType.InstanceType_Hero:
                HeroData.Instance.heroInstanceResetTimeStamp = retMsg.next_reset_timestamp;
                break;
        }
    }
    private void _ProccessGCSyncInstanceStarInfoNtf(object obj)
    {
        protocol.GCSyncInstanceStarInfoNtf retMsg = (protocol.GCSyncInstanceStarInfoNtf)obj;
        // Records the star value for the given id, then redraws the monster list if the dungeon
        // controller exists.
        HeroData.Instance.SetMonsterStar(retMsg.id, retMsg.star);
        if (NewSingleDungeonController.Instance != null)
        {
            NewSingleDungeonController.Instance.RefreshMonsterList();
        }
    }
    private void _ProccessGCSyncStarMapRewardedNtf(object obj)
    {
        protocol.GCSyncStarMapRewardedNtf retMsg = (protocol.GCSyncStarMapRewardedNtf)obj;
        // A rewarded star map is registered through AddNewBoxDungeonId using its map_id. The star
        // gift notification below uses the same call with gift_id.
        HeroData.Instance.AddNewBoxDungeonId(retMsg.map_id);
    }
    private void _ProccessGCInstanceAdventureAck(object obj)
    {
        protocol.GCInstanceAdventureAck retMsg = (protocol.GCInstanceAdventureAck)obj;
        // A nonzero error_code is displayed and the handler returns.
        if (retMsg.error_code != 0)
        {
            ErrorCodeController.Instance.ShowError(retMsg.error_code);
            return;
        }

    }
    private void _ProccessGCInstanceMonsterAck(object obj)
    {
        protocol.GCInstanceMonsterAck retMsg = (protocol.GCInstanceMonsterAck)obj;
        // The original message object, not the cast copy, is handed to FightController with
        // FightType.Common to start the fight.
        FightController.Instance.InitWithFightData(FightType.Common, obj);
    }
    private void _ProccessGCInstanceMonsterMopUpAck(object obj)
    {
        protocol.GCInstanceMonsterMopUpAck retMsg = (protocol.GCInstanceMonsterMopUpAck)obj;
        // A successful mop-up passes the win value and rewards to SaoDangController.
        if (retMsg.error_code == 0)//扫荡结束
        {
            if (SaoDangController.Instance != null)
            {
                SaoDangController.Instance.OnRecvMopResult(retMsg.win, retMsg.rewards);
            }
        }
        else
        {
            if (SaoDangController.Instance != null)
            {
                // Every failure code is first reported to SaoDangController.MopUpOver, if that
                // controller exists.
                SaoDangController.Instance.MopUpOver(retMsg.error_code);
            }
            // Server code 901 is the only failure that also produces an error popup, and it is
            // displayed using code 10202 instead of 901.
            if (retMsg.error_code == 901)//战力不足
            {
                ErrorCodeController.Instance.ShowError(10202);
            }
        }
    }
    private void _ProccessGCClearInstanceAdventureCDAck(object obj)
    {
        protocol.GCClearInstanceAdventureCDAck retMsg = (protocol.GCClearInstanceAdventureCDAck)obj;
        // Only the failure case does anything: the error is shown and the handler returns.
        if (retMsg.error_code != 0)
        {
            ErrorCodeController.Instance.ShowError(retMsg.error_code);
            return;
        }
    }
    private void _ProccessGCMapFightStarGiftAck(object obj)
    {
        protocol.GCMapFightStarGiftAck retMsg = (protocol.GCMapFightStarGiftAck)obj;
        // On success, the loot reward is handed to the dungeon controller's OnRecvReward. On
        // failure, the error is shown.
        if (retMsg.err_code == 0)
        {
            NewSingleDungeonController.Instance.OnRecvReward(retMsg.loot_reward);
        }
        else
        {
            ErrorCodeController.Instance.ShowError(retMsg.err_code);
        }
    }
    private void _ProccessGCMapFightStarGiftNtf(object obj)
    {
        protocol.GCMapFightStarGiftNtf retMsg = (protocol.GCMapFightStarGiftNtf)obj;
        // Registers the gift id the same way a rewarded star map is registered.
        HeroData.Instance.AddNewBoxDungeonId(retMsg.gift_id);
    }
    private void _ProccessGCAddJoustRoleNtf(object obj)
    {
        protocol.GCAddJoustRoleNtf retMsg = (protocol.GCAddJoustRoleNtf)obj;
        // A joust encounter is forwarded only while FightController reports a fight in progress.
        // Otherwise the notice is dropped.
        if (FightController.Instance.IsFighting == true)
        {
            FightController.Instance.MeetJoust(retMsg);
        }
    }
    private void _ProccessGCRoleJoustAck(object obj)
    {
        protocol.GCRoleJoustAck retMsg = (protocol.GCRoleJoustAck)obj;

        // Starts a JoustFight from the ack when FightController exists.
        if (FightController.Instance != null)
        {
            FightController.Instance.InitWithFightData(FightType.JoustFight, retMsg);
        }
    }
    private void _ProcessGCRoleCounterAttackAck(object obj)
    {
        protocol.GCRoleCounterAttackAck retMsg = (protocol.GCRoleCounterAttackAck)obj;

        // The counter-attack ack starts a fight of type CounterAttack in the same way.
        if (FightController.Instance != null)
        {
            FightController.Instance.InitWithFightData(FightType.CounterAttack, retMsg);
        }
    }
    #endregion
    #region 监狱

    private void _ProccessGCSyncInstanceMonsterAdditionalKillCountNtf(object obj)
    {
        protocol.GCSyncInstanceMonsterAdditionalKillCountNtf retMsg = (protocol.GCSyncInstanceMonsterAdditionalKillCountNtf)obj;

        // Stores the extra kill count together with the purchase count for the id. The monster
        // list is then redrawn so the new limits show.
        HeroData.Instance.SetMonsterAddKillTimesInfo(retMsg.id, retMsg.addtional_kill_count, retMsg.buy_times);
        if (NewSingleDungeonController.Instance != null)
        {
            NewSingleDungeonController.Instance.RefreshMonsterList();
        }
    }
    #endregion
    #region 客栈
    private void _ProccessGCInnSummonTimesInfoChangeNtf(object obj)
    {
        protocol.GCInnSummonTimesInfoChangeNtf retMsg = (protocol.GCInnSummonTimesInfoChangeNtf)obj;
        // Summon counts are written to HeroData before the inn panel refresh, so the panel redraws
        // with the new infos.
        HeroData.Instance.SetSummonInfos(retMsg.infos);
        if (InnPanel.Instance != null)
        {
            InnPanel.Instance.Refresh();
        }
    }
    private void _ProccessGCFreeInnSummonAck(object obj)
    {
        protocol.GCFreeInnSummonAck retMsg = (protocol.GCFreeInnSummonAck)obj;
        // A failed free summon is both displayed and written to the Unity error log, then the
        // handler returns before the inn panel is contacted.
        if (retMsg.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(retMsg.err_code);
            Debug.LogError("GCFreeInnSummonAck error: " + retMsg.err_code);
            return;
        }
        if (InnPanel.Instance != null)
        {
            InnPanel.Instance.OnRecvFreeSummonAck(retMsg);
        }
    }
    private void _ProccessGCPayInnSummonAck(object obj)
    {
        protocol.GCPayInnSummonAck retMsg = (protocol.GCPayInnSummonAck)obj;
        // A failed paid summon is displayed and ends the handler. A successful one passes the
        // whole ack to InnPanel if it exists.
        if (retMsg.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(retMsg.err_code);
            return;
        }
        if (InnPanel.Instance != null)
        {
            InnPanel.Instance.OnRecvPaySummonAck(retMsg);
        }
    }

    private void _ProccessGCSeriesInnsummonAck(object obj)
    {
        protocol.GCSeriesInnsummonAck retMsg = (protocol.GCSeriesInnsummonAck)obj;
        // On failure the handler returns early. On success only the reward part of the series
        // summon ack is passed to the inn panel.
        if (retMsg.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(retMsg.err_code);
            return;
        }
        if (InnPanel.Instance != null)
        {
            InnPanel.Instance.OnRecvSeriesSummon(retMsg.reward);
        }
    }
    #endregion

    #region 登陆抽奖
    private void _ProccessGCLoginRaffleInfoAck(object obj)
    {
        protocol.GCLoginRaffleInfoAck retMsg = (protocol.GCLoginRaffleInfoAck)obj;
        // As with free summons, a failed raffle info request is shown and logged. The panel
        // receives the ack only on success and only if it exists.
        if (retMsg.err_code != 0)
        {
            ErrorCodeController.Instance.ShowError(retMsg.err_code);
            Debug.LogError("GCLoginRaffleInfoAck error: " + retMsg.err_code);
            return;
        }
        if (LoginRafflePanel.Instance != null)
        {
            LoginRafflePanel.Instance.OnRecvGCLoginRaffleInfoAck(retMsg);
        }
    }
    #endregion
    #endregion
}
