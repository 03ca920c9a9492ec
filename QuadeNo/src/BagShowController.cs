using UnityEngine;
using System.Collections.Generic;
using data;

/// <summary>
/// The bag panel. Its tabs are the rows of BagShowControllerConfig for NowUIType, each listing one
/// bag of the hero's items as cards (IBagItemBase). An install type (IsAssemblyUI) lists only what
/// fits the slot given to SetInitValue; its cards send the install request and close the bag.
/// BagManager keeps the open bags and registers this one right after it is shown.
/// </summary>
public class BagShowController : IPanelBase
{
    private SpriteLink spriteLink;
    private ScrollList scroll;

    private BagUIType nowUIType = BagUIType.None;
    private object assemblyData;

    /// <summary>
    /// The tab shown, as an index into tabs.
    /// </summary>
    private int nowTab = 0;
    private bool isStarted = false;

    private List<BagShowTemplate> tabs = new List<BagShowTemplate>();
    private UIToggle[] tabToggles;

    /// <summary>
    /// The cards of the tab shown: a template id (uint), a warrior template id (uint), an equip or
    /// skill id (WrapPBUniqueId), or one NothingItem for an empty tab.
    /// </summary>
    private List<object> nowItems = new List<object>();

    public BagUIType NowUIType
    {
        get { return nowUIType; }
        set { nowUIType = value; }
    }

    /// <summary>
    /// True for the types that pick an item for a slot.
    /// </summary>
    public bool IsAssemblyUI
    {
        get
        {
            switch (nowUIType)
            {
                case BagUIType.EquipInstallWeapon:
                case BagUIType.EquipInstallHat:
                case BagUIType.EquipInstallOragment:
                case BagUIType.EquipInstallClothes:
                case BagUIType.EquipInstallShoes:
                case BagUIType.SkillInstall:
                case BagUIType.WarriorInstall:
                case BagUIType.GemInstall:
                    return true;
            }
            return false;
        }
    }

    /// <summary>
    /// The slot this bag installs into: EquipAssembleData, SkillAssembleData, WarriorAssembleData
    /// or GemAssembleData; null for a check type.
    /// </summary>
    public object AssemblyData
    {
        get { return assemblyData; }
    }

    /// <summary>
    /// True when the slot already holds something, so a card offers to change it instead of
    /// putting one on.
    /// </summary>
    public bool IsChange
    {
        get
        {
            EquipAssembleData equipData = assemblyData as EquipAssembleData;
            if (equipData != null)
            {
                WrapWarrior warrior = FindWarrior(equipData.warriorTemplateId);
                return warrior != null && warrior.warrior.equipSlots.ContainsKey((EEquipType)equipData.equipType);
            }
            SkillAssembleData skillData = assemblyData as SkillAssembleData;
            if (skillData != null)
            {
                WrapWarrior warrior = FindWarrior(skillData.warriorTemplateId);
                return warrior != null && warrior.warrior.skillSlots.ContainsKey(skillData.pos);
            }
            WarriorAssembleData warriorData = assemblyData as WarriorAssembleData;
            if (warriorData != null)
            {
                Formation formation = HeroData.Instance.GetFormation();
                if (warriorData.isElement)
                {
                    return formation.elementWarriors.ContainsKey(warriorData.pos);
                }
                return formation.fightWarriors.ContainsKey(warriorData.pos);
            }
            GemAssembleData gemData = assemblyData as GemAssembleData;
            if (gemData != null)
            {
                WrapEquip equip = HeroData.Instance.GetBagByType(EBagType.BagType_Equips).GetWrapEquip(new WrapPBUniqueId(gemData.equipId));
                return equip != null && equip.equip.holes.Count > gemData.idx && equip.equip.holes[(int)gemData.idx] != 0;
            }
            return false;
        }
    }

    /// <summary>
    /// The tab to show, by its tabIndex in the config; set after the bag is created.
    /// </summary>
    public uint CurrentIndex
    {
        set
        {
            startTabIndex = value;
            if (isStarted)
            {
                nowTab = GetTabByIndex(value);
                SelectTabToggle();
                RefreshItemShowInfo();
            }
        }
    }
    private uint startTabIndex = 0;

    public void SetInitValue(GemAssembleData data)
    {
        SetAssemblyData(data);
    }

    public void SetInitValue(WarriorAssembleData data)
    {
        SetAssemblyData(data);
    }

    public void SetInitValue(EquipAssembleData data)
    {
        SetAssemblyData(data);
    }

    public void SetInitValue(SkillAssembleData data)
    {
        SetAssemblyData(data);
    }

    /// <summary>
    /// The slot is usually set right after the bag is shown, before its Start; a later call lists
    /// the items again.
    /// </summary>
    private void SetAssemblyData(object data)
    {
        assemblyData = data;
        if (isStarted)
        {
            RefreshItemShowInfo();
        }
    }

    void Awake()
    {
        spriteLink = gameObject.GetComponent<SpriteLink>();
        scroll = spriteLink.GetScroll("items");

        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickClose";
    }

    protected override void OnStart()
    {
        base.OnStart();

        // The tabs come from the config, in the order of their tabIndex.
        tabs.Clear();
        BagShowControllerConfig config = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_BagShowController) as BagShowControllerConfig;
        Dictionary<uint, BagShowTemplate> tabInfo = config.GetBagTabInfoWithType((uint)nowUIType);
        if (tabInfo != null)
        {
            tabs.AddRange(tabInfo.Values);
            tabs.Sort(delegate(BagShowTemplate a, BagShowTemplate b) { return a.tabIndex.CompareTo(b.tabIndex); });
        }
        nowTab = GetTabByIndex(startTabIndex);

        // One toggle per tab; toggles beyond the tabs are hidden.
        tabToggles = spriteLink.GetUICheckBoxArr("tabs");
        UILabel[] tabNames = spriteLink.GetLableArr("tabNames");
        int group = UIToggle.NowToggleGroup;
        for (int i = 0; i < tabToggles.Length; i++)
        {
            if (i >= tabs.Count)
            {
                tabToggles[i].gameObject.SetActive(false);
                continue;
            }
            tabToggles[i].gameObject.SetActive(true);
            tabToggles[i].group = group;
            tabToggles[i].data = i;
            if (tabNames != null && i < tabNames.Length)
            {
                LanguageManager.Instance.SetSpriteText(tabNames[i], tabs[i].tabName);
            }
            EventDelegate.Add(tabToggles[i].onChange, OnTabChange);
        }
        SelectTabToggle();

        BuildItems();
        isStarted = true;
        scroll.gridDyn.SetContentProvider(new BagShowInfoProvider(this));
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        // A bag taken off by its layer is dropped from BagManager too.
        if (BagManager.Instance != null && BagManager.Instance.GetBagShowControllerByUIType(nowUIType) == this)
        {
            BagManager.Instance.DelBagShowController(nowUIType);
        }
    }

    /// <summary>
    /// Item counts may have changed anywhere in the bag, so the tab is listed again.
    /// </summary>
    public override void Refresh()
    {
        base.Refresh();
        RefreshItemShowInfo();
    }

    /// <summary>
    /// Lists the tab again from the hero's bags and makes its cards again.
    /// </summary>
    public void RefreshItemShowInfo()
    {
        if (!isStarted)
        {
            return;
        }
        BuildItems();
        scroll.gridDyn.ResetContentProvider();
    }

    public void CloseNowBag()
    {
        if (BagManager.Instance.GetBagShowControllerByUIType(nowUIType) == this)
        {
            BagManager.Instance.DelBagShowController(nowUIType);
        }
        Destroy(gameObject);
    }

    /// <summary>
    /// The first card, for the tutorial's pointing hand.
    /// </summary>
    public GameObject GetFirstGO()
    {
        return scroll.gridDyn.GetGOByIndex(0);
    }

    #region grid content

    public int GetCount()
    {
        return nowItems.Count;
    }

    /// <summary>
    /// The kind of card at index: its bag type, or 0 for the empty card.
    /// </summary>
    public int GetItemTypeByIndex(int index)
    {
        if (index >= nowItems.Count || nowItems[index] is NothingItem || nowTab >= tabs.Count)
        {
            return 0;
        }
        return (int)tabs[nowTab].bagType;
    }

    public GameObject FetchObj(int index)
    {
        string prefabName;
        switch ((EBagType)GetItemTypeByIndex(index))
        {
            case EBagType.BagType_Equips:
                prefabName = Consts.GM_001BeiBao_Equip;
                break;
            case EBagType.BagType_Skills:
                prefabName = Consts.GM_001BeiBao_Skill;
                break;
            case EBagType.BagType_WarriorCards:
                prefabName = Consts.GM_001BeiBao_DiZi;
                break;
            case EBagType.BagType_WarriorSouls:
                prefabName = Consts.GM_001BeiBao_Res03_HunPo;
                break;
            case EBagType.BagType_Gem:
                prefabName = Consts.GM_001BeiBao_Gem;
                break;
            case EBagType.BagType_EquipFragment:
                prefabName = Consts.GM_001BeiBao_EquipFragment;
                break;
            case EBagType.BagType_None:
                prefabName = Consts.GM_001BeiBao_Kong;
                break;
            default:
                prefabName = Consts.GM_001BeiBao_Item;
                break;
        }
        return PoolManager.Instance().FetchObj(Consts.GamePrefabPath + prefabName);
    }

    public void InitObj(int index)
    {
        GameObject go = scroll.gridDyn.GetGOByIndex(index);
        if (go == null || index >= nowItems.Count)
        {
            return;
        }
        IBagItemBase card = go.GetComponent<IBagItemBase>();
        if (card != null)
        {
            card.Init(nowItems[index]);
        }
    }

    public void ReleaseObj(GameObject go)
    {
        if (go != null)
        {
            PoolManager.Instance().ReleaseObj(go);
        }
    }

    #endregion

    /// <summary>
    /// Fills nowItems for the tab shown, sorted the way its bag is sorted.
    /// </summary>
    private void BuildItems()
    {
        nowItems.Clear();
        if (nowTab < tabs.Count)
        {
            BagShowTemplate tab = tabs[nowTab];
            List<object> all = HeroData.Instance.GetItemsListByBagType(tab.bagType);
            for (int i = 0; i < all.Count; i++)
            {
                if (IsShown(tab, all[i]))
                {
                    nowItems.Add(all[i]);
                }
            }
            switch ((EBagType)tab.bagType)
            {
                case EBagType.BagType_Equips:
                    nowItems.Sort(Sorter.SortEquipList);
                    break;
                case EBagType.BagType_Skills:
                    nowItems.Sort(Sorter.SortSkillList);
                    break;
                case EBagType.BagType_WarriorCards:
                    nowItems.Sort(Sorter.SortWarriorList);
                    break;
                case EBagType.BagType_WarriorSouls:
                    nowItems.Sort(Sorter.SortSouls);
                    break;
                case EBagType.BagType_Gem:
                    nowItems.Sort(Sorter.SortGemList);
                    break;
                case EBagType.BagType_EquipFragment:
                    nowItems.Sort(Sorter.SortEquipFragmentList);
                    break;
                default:
                    nowItems.Sort(Sorter.SortItemsByTemplateId);
                    break;
            }
        }
        // An empty tab shows one empty card.
        if (nowItems.Count == 0)
        {
            nowItems.Add(new NothingItem());
        }
    }

    /// <summary>
    /// An equip tab with a subType shows only that equip type. An install bag shows only what is
    /// free and fits its slot.
    /// </summary>
    private bool IsShown(BagShowTemplate tab, object item)
    {
        switch ((EBagType)tab.bagType)
        {
            case EBagType.BagType_Equips:
                {
                    WrapEquip equip = HeroData.Instance.GetBagByType(EBagType.BagType_Equips).GetWrapEquip((WrapPBUniqueId)item);
                    if (equip == null)
                    {
                        return false;
                    }
                    uint equipType = GetEquipType(equip.equip.template_id);
                    if (tab.subType != 0 && equipType != tab.subType)
                    {
                        return false;
                    }
                    EquipAssembleData equipData = assemblyData as EquipAssembleData;
                    if (IsAssemblyUI && equipData != null)
                    {
                        return equip.cardId == 0 && equipType == equipData.equipType;
                    }
                    return true;
                }
            case EBagType.BagType_Skills:
                {
                    if (!IsAssemblyUI)
                    {
                        return true;
                    }
                    WrapSkill skill = HeroData.Instance.GetBagByType(EBagType.BagType_Skills).GetWrapSkill((WrapPBUniqueId)item);
                    return skill != null && skill.cardId == 0;
                }
            case EBagType.BagType_WarriorCards:
                {
                    if (!IsAssemblyUI)
                    {
                        return true;
                    }
                    // Warriors already in the formation cannot be placed again.
                    uint templateId = (uint)item;
                    Formation formation = HeroData.Instance.GetFormation();
                    return !formation.fightWarriors.ContainsValue(templateId) && !formation.elementWarriors.ContainsValue(templateId);
                }
            case EBagType.BagType_Words:
            case EBagType.BagType_FormBooks:
                // No bag card shows words or formation books; the formation panel lists the books.
                return false;
            case EBagType.BagType_Gem:
                {
                    GemAssembleData gemData = assemblyData as GemAssembleData;
                    if (!IsAssemblyUI || gemData == null)
                    {
                        return true;
                    }
                    return IsGemFit(gemData, (uint)item);
                }
        }
        return true;
    }

    /// <summary>
    /// A gem fits a hole when its flag is one the equip type takes and differs from the gem in
    /// the equip's other hole, as the inlay panel checks before opening this bag.
    /// </summary>
    private bool IsGemFit(GemAssembleData gemData, uint gemId)
    {
        WrapEquip equip = HeroData.Instance.GetBagByType(EBagType.BagType_Equips).GetWrapEquip(new WrapPBUniqueId(gemData.equipId));
        ItemBase gem = ConfigInstance.Instance().GetItem(gemId);
        if (equip == null || gem == null)
        {
            return false;
        }
        int otherIdx = gemData.idx == 0 ? 1 : 0;
        uint otherGemFlag = 0;
        if (equip.equip.holes.Count > otherIdx && equip.equip.holes[otherIdx] != 0)
        {
            ItemBase otherGem = ConfigInstance.Instance().GetItem(equip.equip.holes[otherIdx]);
            if (otherGem != null)
            {
                otherGemFlag = otherGem.EqualityFlag;
            }
        }
        List<uint> canSetGemFlags = LuaCalcValue.GetGemFlagsByEquipType(GetEquipType(equip.equip.template_id));
        return canSetGemFlags.Contains(gem.EqualityFlag) && gem.EqualityFlag != otherGemFlag;
    }

    private uint GetEquipType(uint templateId)
    {
        ItemBase item = ConfigInstance.Instance().GetItem(templateId);
        if (item == null)
        {
            return 0;
        }
        EquipTemplate equipTemplate = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Equip) as EquipConfig).GetEquipById(item.SublistID);
        return equipTemplate == null ? 0 : equipTemplate.equipType;
    }

    /// <summary>
    /// The hero's warrior is looked up apart from the warrior cards.
    /// </summary>
    private WrapWarrior FindWarrior(uint templateId)
    {
        WrapWarrior warrior = HeroData.Instance.GetWarriorById(templateId);
        if (warrior == null)
        {
            WrapWarrior hero = HeroData.Instance.GetHeroWarrior();
            if (hero != null && hero.warrior.templateId == templateId)
            {
                warrior = hero;
            }
        }
        return warrior;
    }

    /// <summary>
    /// The position in tabs of the tab with this tabIndex; the first tab when there is none.
    /// </summary>
    private int GetTabByIndex(uint tabIndex)
    {
        for (int i = 0; i < tabs.Count; i++)
        {
            if (tabs[i].tabIndex == tabIndex)
            {
                return i;
            }
        }
        return 0;
    }

    private void SelectTabToggle()
    {
        if (tabToggles == null)
        {
            return;
        }
        for (int i = 0; i < tabToggles.Length && i < tabs.Count; i++)
        {
            tabToggles[i].value = (i == nowTab);
        }
    }

    private void OnTabChange(object obj)
    {
        bool isOn = (bool)obj;
        if (!isOn || UIToggle.current == null || UIToggle.current.data == null)
        {
            return;
        }
        int tab = (int)UIToggle.current.data;
        if (tab == nowTab)
        {
            return;
        }
        nowTab = tab;
        RefreshItemShowInfo();
    }

    private void OnClickClose()
    {
        CloseNowBag();
    }
}
