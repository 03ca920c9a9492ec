using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The adventure hub: a list of the adventures the player may see (AdventureDataManager), each
/// marked while there is something to do in it, and beside it the page of the chosen one, made
/// from its prefab and given its data through IAdventureBase.SetDataAndRefresh. The single live
/// instance is exposed through Instance.
/// </summary>
public class AdventurePanel : IPanelBase
{
    private static AdventurePanel instance;
    public static AdventurePanel Instance
    {
        get { return instance; }
    }

    private SpriteLink spriteLink;
    private ScrollList list;

    /// <summary>
    /// The adventures listed, in list order, and their rows.
    /// </summary>
    private List<IAdventureDataBase> shownAdventures = new List<IAdventureDataBase>();
    private List<GameObject> rows = new List<GameObject>();
    private bool isListBuilt = false;

    /// <summary>
    /// The adventure whose page is shown, its page, and the type asked for before the list was
    /// made.
    /// </summary>
    private IAdventureDataBase nowAdventure;
    private GameObject nowAdventureGO;
    private uint startAdventureType = 0;

    void Awake()
    {
        instance = this;
        spriteLink = gameObject.GetComponent<SpriteLink>();
        list = spriteLink.GetScroll("list");
        UIButtonMessage closeMsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
        closeMsg.target = gameObject;
        closeMsg.functionName = "OnClickClose";
    }

    protected override void OnStart()
    {
        base.OnStart();
        BuildList();
        // Without a start type the first adventure is shown.
        if (nowAdventure == null)
        {
            int index = GetIndexByType(startAdventureType);
            ShowAdventure(index < 0 ? 0 : index);
        }
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        instance = null;
    }

    /// <summary>
    /// Lists the adventures again (a level up may enable more) and redraws the marks, keeping the
    /// page shown while its adventure is still listed (a claimed advice leaves; the first is shown).
    /// </summary>
    public override void RefreshSpec()
    {
        base.RefreshSpec();
        BuildList();
        if (nowAdventure != null && !shownAdventures.Contains(nowAdventure))
        {
            ShowAdventure(0);
        }
    }

    /// <summary>
    /// Shows the first adventure of this EAdventureType; asked before Start, it is shown when the
    /// panel starts.
    /// </summary>
    public void SetStartAdventureType(uint type)
    {
        startAdventureType = type;
        if (isListBuilt)
        {
            int index = GetIndexByType(type);
            if (index >= 0)
            {
                ShowAdventure(index);
            }
        }
    }

    public void SetStartAdventureType(int type)
    {
        SetStartAdventureType((uint)type);
    }

    /// <summary>
    /// The list row of the adventure chosen by SetStartAdventureType, for the tutorial's pointing
    /// hand; null when no adventure of that type is listed.
    /// </summary>
    public GameObject GetGOWithStartIndex()
    {
        BuildListOnce();
        int index = GetIndexByType(startAdventureType);
        return index < 0 ? null : rows[index];
    }

    /// <summary>
    /// The page of the adventure shown.
    /// </summary>
    public GameObject GetNowAdventurePanelGO()
    {
        return nowAdventureGO;
    }

    /// <summary>
    /// Shows the expert advice added last, as after a fight that met an expert.
    /// </summary>
    public void FindLastAdvice()
    {
        BuildListOnce();
        for (int i = shownAdventures.Count - 1; i >= 0; i--)
        {
            if (shownAdventures[i].type == EAdventureType.Teach)
            {
                ShowAdventure(i);
                return;
            }
        }
    }

    private void BuildListOnce()
    {
        if (!isListBuilt)
        {
            BuildList();
        }
    }

    private void BuildList()
    {
        shownAdventures.Clear();
        List<IAdventureDataBase> all = AdventureDataManager.Instance.AllAdventures;
        for (int i = 0; i < all.Count; i++)
        {
            if (all[i].Enable())
            {
                shownAdventures.Add(all[i]);
            }
        }

        GameObject prefab = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_011QiYu_Res);
        for (int i = 0; i < shownAdventures.Count; i++)
        {
            if (i >= rows.Count)
            {
                GameObject row = UIHelper.AddChild(list.grid.gameObject, prefab);
                rows.Add(row);
            }
            rows[i].SetActive(true);
            rows[i].name = "adventure " + i;
            SetRow(rows[i], shownAdventures[i], i);
        }
        for (int i = shownAdventures.Count; i < rows.Count; i++)
        {
            rows[i].SetActive(false);
        }
        list.grid.Reposition();
        isListBuilt = true;
    }

    /// <summary>
    /// The row's name is the language text of its type; its "new" mark is on while the adventure
    /// is open.
    /// </summary>
    private void SetRow(GameObject row, IAdventureDataBase data, int index)
    {
        SpriteLink link = row.GetComponent<SpriteLink>();
        if (!string.IsNullOrEmpty(data.spriteName))
        {
            link.GetPackedSprite("icon").spriteName = data.spriteName;
        }
        LanguageManager.Instance.SetSpriteTextWithStringId(link.GetSpriteText("name"), data.type.ToString());
        link.GetTransform("new").gameObject.SetActive(data.IsOpen());
        link.GetTransform("select").gameObject.SetActive(data == nowAdventure);

        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(link.GetButton("btn").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickAdventure";
        msg.data = index;
    }

    private int GetIndexByType(uint type)
    {
        for (int i = 0; i < shownAdventures.Count; i++)
        {
            if ((uint)shownAdventures[i].type == type)
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// Replaces the page shown by the page of the adventure at index.
    /// </summary>
    private void ShowAdventure(int index)
    {
        if (index < 0 || index >= shownAdventures.Count)
        {
            return;
        }
        IAdventureDataBase data = shownAdventures[index];
        string prefabName = GetPrefabName(data.type);
        if (prefabName == null)
        {
            return;
        }
        if (nowAdventureGO != null)
        {
            Destroy(nowAdventureGO);
        }
        nowAdventure = data;
        nowAdventureGO = UIHelper.AddChild(spriteLink.GetTransform("content").gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + prefabName));
        IAdventureBase page = nowAdventureGO.GetComponent<IAdventureBase>();
        if (page != null)
        {
            page.SetDataAndRefresh(data);
        }
        // The store counts as open only until its page has been seen.
        if (data.type == EAdventureType.MysteriousStore)
        {
            AdventureDataManager.Instance.hasOpenMysteriousStorePanel = true;
        }
        for (int i = 0; i < shownAdventures.Count && i < rows.Count; i++)
        {
            SpriteLink link = rows[i].GetComponent<SpriteLink>();
            link.GetTransform("select").gameObject.SetActive(i == index);
            link.GetTransform("new").gameObject.SetActive(shownAdventures[i].IsOpen());
        }
    }

    private string GetPrefabName(EAdventureType type)
    {
        switch (type)
        {
            case EAdventureType.Teach:
                return Consts.GM_011QiYu_03ExpertAdvice;
            case EAdventureType.Anecdotes:
                return Consts.GM_011QiYu_04WuLinYiShiLu;
            case EAdventureType.WorldBoss:
                return Consts.GM_011QiYu_05ZhanShenShiLian;
            case EAdventureType.BloodFight:
                return Consts.GM_011QiYu_011QiYu_06XueZhan;
            case EAdventureType.WrestSlot:
                return Consts.GM_011QiYu_07WrestSlot;
            case EAdventureType.MysteriousStore:
                return Consts.GM_011QiYu_08ShenMiShangRen;
            case EAdventureType.BaiJiaYan:
                return Consts.GM_011QiYu_02BauJiaYan;
        }
        return null;
    }

    private void OnClickAdventure(GameObject go)
    {
        ShowAdventure((int)go.GetComponent<UIButtonMessage>().data);
    }

    private void OnClickClose(GameObject go)
    {
        GameSceneController.Instance.DestroyGO(0, (uint)GameSceneController.ANCHOR_LAYER.GS_UI_MAIN);
    }
}
