using UnityEngine;
using System.Collections.Generic;
using data;

/// <summary>
/// The stage list of one main dungeon of a mode (1 normal, 2 hard, 3 hero): the stages reached so
/// far with their stars and the fights left today, each offering the fight and, once cleared, the
/// sweep; and the main dungeon's star chests. Rows come through MonsterGridDynConteentProvider. The
/// live instance is exposed through Instance so the dungeon replies can redraw it.
/// </summary>
public class NewSingleDungeonController : MonoBehaviour
{
    private static NewSingleDungeonController instance;
    public static NewSingleDungeonController Instance
    {
        get { return instance; }
    }

    private SpriteLink spriteLink;
    private ScrollList list;
    private uint dungeonMainId;
    private uint dungeonType = 1;
    private DungeonMainTemplate dungeonMain;

    /// <summary>
    /// The stages listed, newest first.
    /// </summary>
    private List<uint> monsters = new List<uint>();
    private bool hasProvider = false;

    /// <summary>
    /// The fight background of the main dungeon, for the fights started from here.
    /// </summary>
    public uint FightBGId
    {
        get { return dungeonMain == null ? 0 : dungeonMain.fightBGID; }
    }

    void Awake()
    {
        instance = this;
        spriteLink = gameObject.GetComponent<SpriteLink>();
        list = spriteLink.GetScroll("list");
        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickClose";
        for (int i = 0; i < 3; i++)
        {
            // Each chest button carries its index among the main dungeon's chests.
            msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("box" + (i + 1)).gameObject);
            msg.target = gameObject;
            msg.functionName = "OnClickBox";
            msg.data = (uint)i;
        }
    }

    void OnEnable()
    {
        // The panel comes from the pool, so a reused one becomes the live instance again.
        instance = this;
    }

    void OnDestroy()
    {
        if (instance == this)
        {
            instance = null;
        }
    }

    public void Init(int mainId, int type)
    {
        Init((uint)mainId, (uint)type);
    }

    /// <summary>
    /// A main id of 0 opens the main dungeon the player has reached in this mode.
    /// </summary>
    public void Init(uint mainId, uint type)
    {
        dungeonType = type == 0 ? 1 : type;
        dungeonMainId = mainId == 0 ? HeroData.Instance.GetLastDungeonMainId(dungeonType) : mainId;
        if (dungeonMainId == 0)
        {
            // No stage reached yet: the first main dungeon of the mode.
            List<uint> mainIds = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_DungeonMain) as DungeonMainConfig).GetAllDungeonId();
            dungeonMainId = mainIds.Count > 0 ? mainIds[0] : 0;
        }
        dungeonMain = dungeonMainId == 0 ? null : (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_DungeonMain) as DungeonMainConfig).GetDungeonMainById(dungeonMainId);
        if (dungeonMain != null)
        {
            LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("title"), dungeonMain.dungeonNameStringId);
        }
        RefreshMonsterList();
    }

    /// <summary>
    /// Lists the stages again from the hero's progress, stars and kill counts.
    /// </summary>
    public void RefreshMonsterList()
    {
        monsters.Clear();
        List<uint> all = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Dungeon) as DungeonConfig).GetAllMonsterByDungeonMainId(dungeonMainId, dungeonType);
        uint currentId = GetCurrentDungeonId();
        if (all != null)
        {
            // Stages up to the one reached are listed; the newest comes first.
            for (int i = 0; i < all.Count; i++)
            {
                if (all[i] <= currentId)
                {
                    monsters.Insert(0, all[i]);
                }
            }
        }
        RefreshBoxes();
        if (hasProvider)
        {
            list.gridDyn.ResetContentProvider();
        }
        else
        {
            hasProvider = true;
            list.gridDyn.SetContentProvider(new MonsterGridDynConteentProvider(this));
        }
    }

    /// <summary>
    /// A star chest's reward is shown and the chests are drawn again.
    /// </summary>
    public void OnRecvReward(PBLootReward reward)
    {
        if (reward != null)
        {
            GameSceneController.Instance.ShowRewards(reward);
        }
        RefreshBoxes();
    }

    #region grid content

    public int GetContentCount()
    {
        return monsters.Count;
    }

    public GameObject FetchObj(int index)
    {
        return PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_018NextFB);
    }

    public void InitGameObject(int index)
    {
        GameObject go = list.gridDyn.GetGOByIndex(index);
        if (go == null || index >= monsters.Count)
        {
            return;
        }
        uint dungeonId = monsters[index];
        DungeonBase dungeon = ConfigInstance.Instance().GetDungeon(dungeonId);
        if (dungeon == null)
        {
            return;
        }
        SpriteLink link = go.GetComponent<SpriteLink>();
        LanguageManager.Instance.SetSpriteText(link.GetSpriteText("name"), dungeon.name);

        uint star = HeroData.Instance.GetMonsterStar(dungeonId);
        Transform[] stars = link.GetTransformArr("star");
        for (int i = 0; i < stars.Length; i++)
        {
            stars[i].gameObject.SetActive(i < star);
        }

        // A stage with a kill limit shows the fights left today.
        uint maxTimes = HeroData.Instance.GetMonsterMaxKillTimes(dungeonId);
        uint killTimes = HeroData.Instance.GetMonsterKillTimes(dungeonId);
        link.GetSpriteText("times").text = maxTimes == 0 ? string.Empty : (maxTimes > killTimes ? maxTimes - killTimes : 0) + "/" + maxTimes;

        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(link.GetButton("fight").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickFight";
        msg.data = dungeonId;

        UIButton saoDangBtn = link.GetButton("saodang");
        saoDangBtn.gameObject.SetActive(star > 0);
        msg = UIButtonMessage.AttachUIButtonMessageForGO(saoDangBtn.gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickSaoDang";
        msg.data = dungeonId;
    }

    public void ReleaseGameObject(int index, GameObject go)
    {
        if (go != null)
        {
            PoolManager.Instance().ReleaseObj(go);
        }
    }

    #endregion

    private uint GetCurrentDungeonId()
    {
        switch (dungeonType)
        {
            case 2:
                return HeroData.Instance.CurrentHardDungeonId;
            case 3:
                return HeroData.Instance.CurrentHeroDungeonId;
        }
        return HeroData.Instance.CurrentDungeonId;
    }

    /// <summary>
    /// A chest (second of its pair: the stars it needs) can be opened once the main dungeon has
    /// that many stars; an opened chest stays disabled.
    /// </summary>
    private void RefreshBoxes()
    {
        List<PBUIntPair> gifts = null;
        if (dungeonMain != null)
        {
            gifts = dungeonType == 2 ? dungeonMain.hardGifts : dungeonMain.normalGifts;
        }
        uint mapStar = HeroData.Instance.GetMapStar(dungeonMainId, dungeonType);
        spriteLink.GetSpriteText("mapStar").text = string.Empty + mapStar;
        for (int i = 0; i < 3; i++)
        {
            UIButton box = spriteLink.GetButton("box" + (i + 1));
            bool hasBox = gifts != null && i < gifts.Count && dungeonType != 3;
            box.gameObject.SetActive(hasBox);
            if (!hasBox)
            {
                continue;
            }
            spriteLink.GetSpriteText("box" + (i + 1)).text = string.Empty + gifts[i].second;
            box.isEnabled = !HeroData.Instance.CheckIfBoxHasGot(dungeonMainId, dungeonType, (uint)i) && gifts[i].second <= mapStar;
        }
    }

    /// <summary>
    /// The fight takes the stage's story lines for its start, win and loss.
    /// </summary>
    private void OnClickFight(GameObject go)
    {
        uint dungeonId = (uint)go.GetComponent<UIButtonMessage>().data;
        DungeonBase dungeon = ConfigInstance.Instance().GetDungeon(dungeonId);
        if (dungeon == null)
        {
            return;
        }
        // With no fights left today, a normal or hard stage offers to buy more for this stage.
        uint maxTimes = HeroData.Instance.GetMonsterMaxKillTimes(dungeonId);
        if (dungeonType != 3 && maxTimes != 0 && HeroData.Instance.GetMonsterKillTimes(dungeonId) >= maxTimes)
        {
            if (dungeonType == 2)
            {
                FastBuyController.Instance.SetInitParam(EFastBuyType.FastBuy_HardInstanceMonsterKillTimes, ERemindTipType.FB_Dungeon_AddHardKillTimes, dungeonId);
            }
            else
            {
                FastBuyController.Instance.SetInitParam(EFastBuyType.FastBuy_NormalInstanceMonsterKillTimes, ERemindTipType.FB_Dungeon_AddNormalKillTimes, dungeonId);
            }
            return;
        }
        FightController.Instance.StartFight(FightType.Common, new object[] { dungeonId, dungeonType },
            dungeon.startTalkId, dungeon.winTalkId, dungeon.loseTalkId);
    }

    private void OnClickSaoDang(GameObject go)
    {
        uint dungeonId = (uint)go.GetComponent<UIButtonMessage>().data;
        GameObject saoDang = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_SaoDangSet)) as GameObject;
        GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, saoDang);
        saoDang.GetComponent<SaoDangSetController>().Init(dungeonId);
    }

    private void OnClickBox(GameObject go)
    {
        uint idx = (uint)go.GetComponent<UIButtonMessage>().data;
        GSNetManager.Instance.SendCGGetDungeonGiftReq(dungeonMainId, dungeonType, idx);
    }

    private void OnClickClose(GameObject go)
    {
        Destroy(gameObject);
    }
}
