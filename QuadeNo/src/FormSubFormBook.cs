/*
 * Shows the hero's formation books in a scrolling list with a detail panel for the selected book,
 * and lets the player equip or upgrade that book. Awake loads and sorts the book ids from the bag,
 * then gives the grid a content provider; after that, rows are served by index through
 * GetContentCount, FetchGO, InitGO and ReleaseObj. nowSelectedId is shared by row setup, clicks
 * and the detail panel, while the formation's formBookId decides which book counts as equipped.
 * OnChangeFromSuccess and OnFormLevelUp are public methods that resync the list and the panel.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using data;
using protocol;

public class FormSubFormBook : IPanelBase
{
    static FormSubFormBook instance;

    SpriteLink spriteLink;

    /// <summary>
    /// Unique ids of every book in the formation-book bag, in SortBookId order; row index idx maps
    /// to allBookIds[idx].
    /// </summary>
    List<WrapPBUniqueId> allBookIds = new List<WrapPBUniqueId>();
    /// <summary>
    /// The book shown in the detail panel; it starts as the equipped book, and when none is
    /// equipped InitGO adopts the first row it sets up.
    /// </summary>
    WrapPBUniqueId nowSelectedId = null;

    ScrollList scroll;

    /// <summary>
    /// Form Instance
    /// </summary>
    public static FormSubFormBook Instance
    {
        get { return instance; }
    }

    void Awake()
    {
        instance = this;
        spriteLink = gameObject.GetComponent<SpriteLink>();

        scroll = spriteLink.GetScroll("booklist");

        // Handlers are named as strings, so renaming OnClickInstallFormBook or OnClickUpgrade must
        // be matched here.
        UIButtonMessage uiMsg = UIButtonMessage.AttachUIButtonMessageForGO(
                                spriteLink.GetButton("use").gameObject);
        uiMsg.target = gameObject;
        uiMsg.functionName = "OnClickInstallFormBook";

        uiMsg = UIButtonMessage.AttachUIButtonMessageForGO(
                spriteLink.GetButton("upgrade").gameObject);
        uiMsg.target = gameObject;
        uiMsg.functionName = "OnClickUpgrade";

        nowSelectedId = HeroData.Instance.GetFormation().formBookId;

        // The list is filled and sorted before the content provider is installed, so the grid
        // starts from the current bag contents.
        GetData();

        scroll.gridDyn.SetContentProvider(new FormBookContentProvider(this));
    }

    protected override void OnStart()
    {
        base.OnStart();
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        instance = null;
    }

    void GetData()
    {
        allBookIds.Clear();

        // The bag returns plain objects, and each is cast to WrapPBUniqueId, so any other type in
        // this bag throws here.
        List<object> tmp = HeroData.Instance.GetItemsListByBagType((uint)EBagType.BagType_FormBooks);
        for (int i = 0; i < tmp.Count; ++i)
        {
            allBookIds.Add((WrapPBUniqueId)tmp[i]);
        }

        allBookIds.Sort(new Comparison<WrapPBUniqueId>(SortBookId));
    }

    /// <summary>
    /// Comparison for the book list: the equipped book sorts first, books whose bag entry or item
    /// config cannot be found come before the rest, and the remaining books sort by quality, then
    /// level, then template id, each ascending. For example, quality 3 against quality 5 gives -2,
    /// so the quality-3 book comes first.
    /// </summary>
    int SortBookId(object a, object b)
    {
        if (((WrapPBUniqueId)a).Equals(HeroData.Instance.GetFormation().formBookId))
        {
            return ((WrapPBUniqueId)b).Equals(HeroData.Instance.GetFormation().formBookId) ? 0 : -1;
        }
        if (((WrapPBUniqueId)b).Equals(HeroData.Instance.GetFormation().formBookId))
        {
            return 1;
        }

        WrapFormBook aBook = HeroData.Instance.GetBagByType(EBagType.BagType_FormBooks).GetWrapFormBook((WrapPBUniqueId)a);
        if (aBook == null) { return -1; }

        WrapFormBook bBook = HeroData.Instance.GetBagByType(EBagType.BagType_FormBooks).GetWrapFormBook((WrapPBUniqueId)b);
        if (bBook == null) { return 1; }

        ItemBase aItem = ConfigInstance.Instance().GetItem(aBook.formBook.template_id);
        if (aItem == null) { return -1; }
        ItemBase bItem = ConfigInstance.Instance().GetItem(bBook.formBook.template_id);
        if (bItem == null) { return 1; }

        if (aItem.Quality != bItem.Quality)
        {
            return (int)(aItem.Quality - bItem.Quality);
        }
        else if(aBook.formBook.level != bBook.formBook.level)
        {
            return (int)(aBook.formBook.level - bBook.formBook.level);
        }

        return (int)(aBook.formBook.template_id - bBook.formBook.template_id);
    }

    public int GetContentCount()
    {
        return allBookIds.Count;
    }

    /// <summary>
    /// Returns null for an index past the list; otherwise it takes a row object from the pool and
    /// leaves its content to InitGO.
    /// </summary>
    public GameObject FetchGO(int idx)
    {
        if (idx >= allBookIds.Count) { return null; }

        GameObject ret = PoolManager.Instance().FetchObj(
                         Consts.GamePrefabPath + Consts.GM_009ZhenFa_02ZhenFa_Res);

        return ret;
    }

    /// <summary>
    /// Fills the row at idx with name, level, exp, icon and quality frame; any failed lookup
    /// returns early and leaves the pooled row as it was.
    /// </summary>
    public void InitGO(int idx)
    {
        if (idx >= allBookIds.Count) { return; }

        WrapPBUniqueId id = allBookIds[idx];

        WrapFormBook wrapFormBook = HeroData.Instance.GetBagByType(EBagType.BagType_FormBooks).GetWrapFormBook(id);
        if (wrapFormBook == null) { return; }

        ItemBase item = ConfigInstance.Instance().GetItem(wrapFormBook.formBook.template_id);
        if (item == null) { return; }

        FormBookTemplate formBook = ((FormBookConfig)ConfigInstance.Instance().
                                     GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_FormBook)).
                                     GetFormBookById(item.SublistID);
        if (formBook == null) { return; }

        GameObject go = scroll.gridDyn.GetGOByIndex(idx);
        if (go == null) { return; }

        SpriteLink sl = go.GetComponent<SpriteLink>();

        UILabel tmpLabel = sl.GetSpriteText("name");
        tmpLabel.text = Consts.ItemQualityColorStr[(EItemQuality)item.Quality] + item.m_ItemName;

        LanguageManager.Instance.SetSpriteTextWithStringId(sl.GetSpriteText("lv"),
                                                    "lvAppend", wrapFormBook.formBook.level);


        LanguageManager.Instance.SetSpriteTextWithStringId(sl.GetSpriteText("exp"), "exp",
            LuaCalcValue.GetItemSwallowExp(item.ItemID, wrapFormBook.formBook.level, wrapFormBook.formBook.exp));

        IconDynAtlasManager.Instance.SetSprite(sl.GetPackedSprite("icon"),
                                                item.m_AtlasPath, item.m_SpriteName);
        UIHelper.SetQualitySpriteByQuality(sl.GetPackedSprite("bg"), item.Quality);

        UIButtonMessage uiMsg = UIButtonMessage.AttachUIButtonMessageForGO(go);
        uiMsg.target = gameObject;
        uiMsg.functionName = "OnClickOneItem";
        // The book id rides on the button message, so OnClickOneItem can tell which book was
        // clicked.
        uiMsg.data = id;

        if(nowSelectedId == null)
        {
            nowSelectedId = id;
        }

        Transform information = sl.GetTransform("information");
        Transform select = sl.GetTransform("select");

        // Rows come from a pool, so both markers are hidden first and turned on only when they
        // apply to this book.
        select.gameObject.SetActive(false);
        information.gameObject.SetActive(false);

        // Refreshing the panel here keeps it in step whenever the selected row is rebuilt, such as
        // after OnChangeFromSuccess.
        if( id.Equals(nowSelectedId) )
        {
            RefreshFormInfo();
            RefreshSeletedGO(go);
        }

        if (id.Equals(HeroData.Instance.GetFormation().formBookId))
        {
            information.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Tracked so the next selection can clear this row's "select" marker before lighting the new
    /// one.
    /// </summary>
    GameObject nowSelectGo;
    void RefreshSeletedGO(GameObject go)
    {
        SpriteLink sl = null;
        Transform select = null;
        if (nowSelectGo != null)
        {
            sl = nowSelectGo.GetComponent<SpriteLink>();
            select = sl.GetTransform("select");
            select.gameObject.SetActive(false);
        }

        nowSelectGo = go;
        sl = go.GetComponent<SpriteLink>();
        select = sl.GetTransform("select");
        select.gameObject.SetActive(true);
    }

    public void ReleaseObj(GameObject go)
    {
        if (go != null)
        {
            PoolManager.Instance().ReleaseObj(go);
        }
    }

    /// <summary>
    /// Fills the detail panel for nowSelectedId: quality type, coloured name, level, the use
    /// button's state and the property labels. A missing lookup returns early and leaves the
    /// previous book's details showing.
    /// </summary>
    void RefreshFormInfo()
    {
        WrapFormBook wrapFormBook = HeroData.Instance.GetBagByType(EBagType.BagType_FormBooks).GetWrapFormBook(nowSelectedId);
        if(wrapFormBook == null) { return; }

        ItemBase item = ConfigInstance.Instance().GetItem(wrapFormBook.formBook.template_id);
        if(item == null) { return; }

        FormBookTemplate formBook = ((FormBookConfig)ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_FormBook)).
                                     GetFormBookById(item.SublistID);
        if(formBook == null) { return; }

        UIHelper.SetJiaYiBingDingByQuality(spriteLink.GetPackedSprite("type"), item.Quality);
        spriteLink.GetSpriteText("name").text = Consts.ItemQualityColorStr[(EItemQuality)item.Quality] + item.m_ItemName;
        LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("lv"),
                                                    "lv", wrapFormBook.formBook.level);

        Transform currentSign = spriteLink.GetTransform("currentSign");
        UIButton useFormBookBtn = spriteLink.GetButton("use");
        if (nowSelectedId.Equals(HeroData.Instance.GetFormation().formBookId))
        {
            useFormBookBtn.isEnabled = false;
            currentSign.gameObject.SetActive(true);
            LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("btnlabel"),
                                                    "static.hasused");
        }
        else
        {
            useFormBookBtn.isEnabled = true;
            currentSign.gameObject.SetActive(false);
            LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("btnlabel"),
                                                    "static.use");
        }

        // Label i shows the entry at key i of pos2ValueId. An entry with no data, or with both
        // property types zero, shows "none", and a second property goes on a new line only when
        // its type is non-zero.
        UILabel[] propLabels = spriteLink.GetLableArr("props");
        for (int i = 0; i < propLabels.Length; ++i)
        {
            FormBookDataTemplate data = ((FormBookDataConfig)ConfigInstance.Instance().
                                          GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_FormBookData)).
                                          GetFormBookDataById(formBook.pos2ValueId[(uint)i]);
            if(data == null || (data.prop1.propType == 0 && data.prop2.propType == 0))
            {
                LanguageManager.Instance.SetSpriteTextWithStringId(propLabels[i], "static.none");
            }
            else
            {
                string propStr = GetPropStrByFormBookData(data.prop1, wrapFormBook.formBook.level);
                if (data.prop2.propType != 0)
                {
                    propStr += "\n";
                    propStr += GetPropStrByFormBookData(data.prop2, wrapFormBook.formBook.level);
                }
                LanguageManager.Instance.SetSpriteText(propLabels[i], propStr);
            }
        }
    }

    /// <summary>
    /// Builds one property line from the property's display name, a sign and the level formula's
    /// value. The sign is "+" only for positive values, so zero shows as "-0". With addRatio the
    /// value counts hundredths of a percent, so -250 gives the name followed by "-2.5%"; otherwise
    /// the plain number is appended.
    /// </summary>
    string GetPropStrByFormBookData(SingleFormBookData fbData, uint formLevel)
    {
        string ret = LanguageManager.Instance.GetTextById("" + (EWarriorIntProps)fbData.propType);
        int value = LuaCalcValue.CalcFormBookSingleLinePower(fbData.primiValue, fbData.growthValue, formLevel);
        if (value > 0)
        {
            ret += "+";
        }
        else
        {
            ret += "-";
        }

        value = Mathf.Abs(value);

        if (fbData.addRatio)
        {
            ret += "" + (float)value / 100.0f + "%";
        }
        else
        {
            ret += value;
        }
        return ret;
    }

    /// <summary>
    /// A request is sent only when the selected book differs from the equipped one; local data
    /// changes later, in OnChangeFromSuccess.
    /// </summary>
    void OnClickInstallFormBook()
    {
        if (!nowSelectedId.Equals(HeroData.Instance.GetFormation().formBookId))
        {
            CGInstallFormBookReq req = new CGInstallFormBookReq();
            req.id = nowSelectedId.m_uniqueId;
            GSNetManager.Instance.SendData("protocol.CGInstallFormBookReq", req, false);
        }
    }

    /// <summary>
    /// Records the selected book as equipped, then re-initialises the shown rows, which moves the
    /// "information" marker and, through InitGO, updates the panel and its use button.
    /// </summary>
    public void OnChangeFromSuccess()
    {
        HeroData.Instance.GetFormation().formBookId = nowSelectedId;
        scroll.gridDyn.ReInitAllShowedItemWithoutRefresh();
    }

    /// <summary>
    /// Rebuilds and re-sorts the list, because a new level can move the selected book, then
    /// rebuilds the grid around it. In the first four positions the grid restarts from the top;
    /// otherwise it starts at idx - 4, so idx 10 starts it at 6. A book no longer in the bag leaves
    /// the grid and panel untouched.
    /// </summary>
    public void OnFormLevelUp()
    {
        GetData();
        int idx = allBookIds.IndexOf(nowSelectedId);
        if(idx < 0) { return; }

        if(idx < 4)
        {
            scroll.gridDyn.ResetContentProvider();
            scroll.gridDyn.Reposition(true);
            scroll.panel.ResetPosition();
        }
        else
        {
            scroll.gridDyn.ClearAndInitFromIndex(idx - 4);
        }
        
        RefreshFormInfo();
    }

    /// <summary>
    /// Opens the upgrade prefab for the selected book and hands its controller a new unique id
    /// built from the book's id. Nothing opens when the book is missing from the bag or the prefab
    /// fails to load.
    /// </summary>
    void OnClickUpgrade()
    {
        WrapFormBook wrapBook = HeroData.Instance.GetBagByType(EBagType.BagType_FormBooks).GetWrapFormBook(nowSelectedId);
        if(wrapBook == null) { return; }

        GameObject go = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_009ZhenFaZhenJueShengJi);
        if(go == null)
        {
            Debug.LogError("Prefab not found.");
            return;
        }

        GameObject instantiatedObj = GameObject.Instantiate(go) as GameObject;

        FormUpgradeController controller = instantiatedObj.GetComponent<FormUpgradeController>();
        controller.SetInitParam(new WrapPBUniqueId(wrapBook.formBook.id));

        GameSceneController.Instance.ShowGO(0, 8, instantiatedObj);
    }

    /// <summary>
    /// Reads the clicked book id from the row's button message; clicking the already selected book
    /// does nothing. The highlight moves first, then nowSelectedId changes and the panel is
    /// redrawn.
    /// </summary>
    void OnClickOneItem(GameObject go)
    {
        UIButtonMessage uiMsg = go.GetComponent<UIButtonMessage>();

        if(uiMsg == null) { return; }
        WrapPBUniqueId id = (WrapPBUniqueId)uiMsg.data;

        if(id == null || id.Equals(nowSelectedId)) { return; }

        RefreshSeletedGO(go);

        nowSelectedId = id;
        RefreshFormInfo();
    }
}
