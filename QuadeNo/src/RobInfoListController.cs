using UnityEngine;
using System.Collections.Generic;
using data;

/// <summary>
/// The rob panel: one tab per fragment kind, listing the items whose fragments the player can rob
/// (HeroData.GetAllRobFlagByRobType). A row shows the item and its fragments with the number held;
/// a fragment opens the list of players to rob it from, and a full set composes the item. The
/// single live instance is exposed through Instance so a new fragment redraws the list.
/// </summary>
public class RobInfoListController : IPanelBase
{
    private static RobInfoListController instance;
    public static RobInfoListController Instance
    {
        get { return instance; }
    }

    /// <summary>
    /// The fragment kind of each tab, in tab order.
    /// </summary>
    private static readonly EItemType[] TAB_TYPES = { EItemType.IT_EquipFragment, EItemType.IT_FormBookFragment, EItemType.IT_SkillFragment };
    private static readonly string[] TAB_NAMES = { "equip", "formBook", "skill" };

    private SpriteLink spriteLink;
    private ScrollList list;
    private EItemType nowType = EItemType.IT_EquipFragment;

    /// <summary>
    /// The equality flags of the items listed.
    /// </summary>
    private List<uint> robFlags = new List<uint>();

    void Awake()
    {
        instance = this;
        spriteLink = gameObject.GetComponent<SpriteLink>();
        list = spriteLink.GetScroll("list");
        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickClose";
    }

    protected override void OnStart()
    {
        base.OnStart();
        // The panel opens on the first kind that has something to rob, as the main menu checks.
        for (int i = TAB_TYPES.Length - 1; i >= 0; i--)
        {
            if (HeroData.Instance.GetAllRobFlagByRobType(TAB_TYPES[i]).Count > 0)
            {
                nowType = TAB_TYPES[i];
            }
        }
        int group = UIToggle.NowToggleGroup;
        for (int i = 0; i < TAB_TYPES.Length; i++)
        {
            UIToggle toggle = spriteLink.GetCheckBox(TAB_NAMES[i]);
            toggle.group = group;
            toggle.data = TAB_TYPES[i];
            toggle.value = TAB_TYPES[i] == nowType;
            EventDelegate.Add(toggle.onChange, OnTabChange);
        }
        robFlags = HeroData.Instance.GetAllRobFlagByRobType(nowType);
        list.gridDyn.SetContentProvider(new RobFlagsContentProvider(this));
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        instance = null;
    }

    /// <summary>
    /// A fragment was got (robbed, bought or composed): the list is made again.
    /// </summary>
    public void OnRobSuccess()
    {
        robFlags = HeroData.Instance.GetAllRobFlagByRobType(nowType);
        list.gridDyn.ResetContentProvider();
    }

    #region grid content

    public int GetContentCount()
    {
        return robFlags.Count;
    }

    public GameObject FetctGO(int index)
    {
        return PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_032Rob_Res);
    }

    /// <summary>
    /// Fills the row of the item at index; fragment slots past the item's fragments are hidden.
    /// </summary>
    public void InitGO(int index)
    {
        GameObject go = list.gridDyn.GetGOByIndex(index);
        if (go == null || index >= robFlags.Count)
        {
            return;
        }
        uint flag = robFlags[index];
        RobInfoBase robInfo = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Item) as ItemConfig).GetRobInfoByEquleFlag(nowType, flag);
        if (robInfo == null)
        {
            return;
        }
        SpriteLink link = go.GetComponent<SpriteLink>();
        ItemBase item = ConfigInstance.Instance().GetItem(robInfo.templateId);
        if (item != null)
        {
            IconDynAtlasManager.Instance.SetSprite(link.GetPackedSprite("icon"), item.m_AtlasPath, item.m_SpriteName);
            UIHelper.SetQualitySpriteByQuality(link.GetPackedSprite("quality"), item.Quality);
            LanguageManager.Instance.SetSpriteText(link.GetSpriteText("name"), Consts.ItemQualityColorStr[(EItemQuality)item.Quality] + item.m_ItemName);
        }

        bool hasAll = true;
        Transform[] fragments = link.GetTransformArr("fragments");
        for (int i = 0; i < fragments.Length; i++)
        {
            if (i >= robInfo.fragments.Count)
            {
                fragments[i].gameObject.SetActive(false);
                continue;
            }
            fragments[i].gameObject.SetActive(true);
            uint fragmentId = robInfo.fragments[i];
            uint num = HeroData.Instance.GetItem(fragmentId);
            ItemBase fragment = ConfigInstance.Instance().GetItem(fragmentId);
            // Each fragment is needed as many times as its item's compose count.
            hasAll = hasAll && fragment != null && num >= fragment.composeNum;
            if (fragment != null)
            {
                IconDynAtlasManager.Instance.SetSprite(fragments[i].FindChild("icon").GetComponent<UISprite>(), fragment.m_AtlasPath, fragment.m_SpriteName);
            }
            fragments[i].FindChild("num").GetComponent<UILabel>().text = string.Empty + num;

            UIButtonMessage fragmentMsg = UIButtonMessage.AttachUIButtonMessageForGO(fragments[i].gameObject);
            fragmentMsg.target = gameObject;
            fragmentMsg.functionName = "OnClickFragment";
            fragmentMsg.data = fragmentId;
        }

        UIButton composeBtn = link.GetButton("compose");
        composeBtn.isEnabled = hasAll;
        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(composeBtn.gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickCompose";
        msg.data = flag;
    }

    public void ReleaseObj(GameObject go)
    {
        if (go != null)
        {
            PoolManager.Instance().ReleaseObj(go);
        }
    }

    #endregion

    private void OnTabChange(object obj)
    {
        bool isOn = (bool)obj;
        if (!isOn || UIToggle.current == null || UIToggle.current.data == null)
        {
            return;
        }
        EItemType type = (EItemType)UIToggle.current.data;
        if (type == nowType)
        {
            return;
        }
        nowType = type;
        OnRobSuccess();
    }

    /// <summary>
    /// Opens the players holding this fragment; their list is asked for when it opens.
    /// </summary>
    private void OnClickFragment(GameObject go)
    {
        uint fragmentId = (uint)go.GetComponent<UIButtonMessage>().data;
        GameObject people = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_032Rob_People)) as GameObject;
        people.GetComponent<RobPeopleController>().SetFragment(fragmentId);
        GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, people);
    }

    private void OnClickCompose(GameObject go)
    {
        uint flag = (uint)go.GetComponent<UIButtonMessage>().data;
        GSNetManager.Instance.SendCGFragmentComposeReq(flag, (uint)nowType);
    }

    private void OnClickClose(GameObject go)
    {
        GameSceneController.Instance.DestroyGO(0, (uint)GameSceneController.ANCHOR_LAYER.GS_UI_MAIN);
    }
}
