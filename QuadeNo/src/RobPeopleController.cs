/*
 * Shows a panel of players who can be robbed for one fragment. OnStart wires the close, back and
 * refresh buttons, fills the header labels and requests the list for m_FragmentId. OnRecvRobList
 * resets every row, stores the list in m_Heros and asks LocalCacheInfoController for each player's
 * base info. OnRecvBaseInfo then fills the matching row and arms its rob button with that row's
 * hero. OnClickRob checks the resource cost, then starts a rob fight with the fragment id and the
 * chosen hero. SetFragment must run before OnStart, since the first list request reads
 * m_FragmentId.
 */
using System.Collections.Generic;
using data;
using UnityEngine;

public class RobPeopleController : IPanelBase
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroyCallBack, so Instance is null while no panel exists.
    /// </summary>
    private static RobPeopleController instance;
    private SpriteLink spriteLink;
    /// <summary>
    /// Fragment whose rob list is requested and which is passed to the fight; it stays 0 until
    /// SetFragment is called.
    /// </summary>
    private uint m_FragmentId;
    /// <summary>
    /// Current rob list; its indices line up with the rows of the "heros" transform array, which
    /// OnRecvBaseInfo relies on.
    /// </summary>
    private List<PBHero> m_Heros;
    public static RobPeopleController Instance
    {
        get { return instance; }
    }
    private void Awake()
    {
        instance = this;
        spriteLink = gameObject.GetComponent<SpriteLink>();
        // Rows start in the cleared state, so no stale data shows before the first list arrives.
        Transform[] trans = spriteLink.GetTransformArr("heros");
        for (int i = 0; i < trans.Length; i++)
        {
            ClearGO(trans[i].gameObject);
        }
    }
    public void SetFragment(uint fragmentId)
    {
        m_FragmentId = fragmentId;
    }
    protected override void OnStart()
    {
        UIButtonMessage btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
        btnMsg.target = this.gameObject;
        btnMsg.functionName = "OnClickClose";
        btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("backBtn").gameObject);
        btnMsg.target = this.gameObject;
        btnMsg.functionName = "OnClickBack";
        btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("refreshBtn").gameObject);
        btnMsg.target = this.gameObject;
        btnMsg.functionName = "OnClickRefresh";
        // Header labels are filled before the list request goes out; the rows are filled later,
        // when the list arrives.
        Refresh();
        OnClickRefresh();
    }
    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        instance = null;
    }
    public override void Refresh()
    {
        spriteLink.GetSpriteText("worth").text = "" + HeroData.Instance.GetFormation().GetPrice();
        // The "auther" label is formatted with the current and maximum values of the timed
        // AuthenticAir variable.
        var auther = HeroData.Instance.GetTimedRoleVarInRolePropertiesTransfer(ERoleTimedRecoverVars.RV_TIMED_AuthenticAir);
        LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("auther"), "static.rob.auther", new object[] { auther.m_Current, auther.m_Max });
    }
    public void OnRecvRobList(List<PBHero> heros)
    {
        m_Heros = heros;
        // Every row is cleared first, so a row whose base info never arrives keeps the unknown
        // defaults with its rob button hidden.
        Transform[] trans = spriteLink.GetTransformArr("heros");
        for (int i = 0; i < trans.Length; i++)
        {
            ClearGO(trans[i].gameObject);
        }
        for (int i = 0; i < trans.Length; i++)
        {
            // In help mode, row 0 gets a locally built PBHero with a fixed type and id. It is
            // written into m_Heros, the same list that was passed in, so the reference check in
            // OnRecvBaseInfo matches it.
            if (i == 0 && HelpManager.Instance().IsInHelp())
            {
                PBHero lukyGuy = new PBHero();
                lukyGuy.type = 3;
                lukyGuy.id = 1;
                m_Heros[i] = lukyGuy;
                // The row index and hero travel as the callback state so the reply lands on the
                // right row even if replies arrive out of order.
                LocalCacheInfoController.Instance.GetPlayerBaseInfo(lukyGuy, OnRecvBaseInfo, new object[] { i, lukyGuy });
                continue;
            }
            else if (i < heros.Count)
            {
                trans[i].gameObject.SetActive(true);
                PBHero hero = heros[i];
                LocalCacheInfoController.Instance.GetPlayerBaseInfo(hero, OnRecvBaseInfo, new object[] { i, hero });
            }
            else
                trans[i].gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Resets a row to its empty look: unknown nick, level 0, worth 0, the default head icon, an
    /// empty rob handler name, and a hidden rob button and enemy marker. A null row is skipped.
    /// </summary>
    private void ClearGO(GameObject go)
    {
        if (go == null)
            return;
        Transform tran = go.transform;
        var sprLink = tran.GetComponent<SpriteLink>();
        LanguageManager.Instance.SetSpriteTextWithStringId(sprLink.GetSpriteText("nick"), "static.unknown", null);
        LanguageManager.Instance.SetSpriteTextWithStringId(sprLink.GetSpriteText("level"), "lvAppend", 0);
        LanguageManager.Instance.SetSpriteText(sprLink.GetSpriteText("worth"), "0");
        IconDynAtlasManager.Instance.SetSprite(sprLink.GetPackedSprite("icon"), Consts.OraginalHeadIconAtlas, Consts.OraginalHeadIconSpriteName);

        UIButtonMessage btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(sprLink.GetButton("rob").gameObject);
        btnMsg.functionName = string.Empty;
        sprLink.GetButton("rob").gameObject.SetActive(false);
        sprLink.GetTransform("enemy").gameObject.SetActive(false);
    }
    private void OnRecvBaseInfo(PlayerBaseInfo info, object obj)
    {
        // A null reply leaves the row in its cleared state.
        if (info == null)
            return;
        var sprLink = spriteLink;
        var heros = sprLink.GetTransformArr("heros");
        // obj holds the row index and hero passed to GetPlayerBaseInfo; the index is used for both
        // the rows and m_Heros, which must stay aligned. Replies for an older list are ignored.
        var state = (object[])obj;
        int index = (int)state[0];
        if (index >= m_Heros.Count || !object.ReferenceEquals(m_Heros[index], state[1]))
            return;
        var go = heros[index];
        if (go == null)
            return;
        var nLink = go.GetComponent<SpriteLink>();
        LanguageManager.Instance.SetSpriteText(nLink.GetSpriteText("nick"), info.baseInfo.nick);
        LanguageManager.Instance.SetSpriteTextWithStringId(nLink.GetSpriteText("level"), "lvAppend", info.baseInfo.level);
        LanguageManager.Instance.SetSpriteText(nLink.GetSpriteText("worth"), info.baseInfo.price.ToString());
        var iconSpt = nLink.GetPackedSprite("icon");
        // The fallback icon comes from the role config chosen by job, gender and level. If there
        // is no config, the method stops here and the rob button stays hidden.
        var heroConfig = ConfigInstance.Instance().GetRole(ConfigInstance.Instance().GetRoleImageId(info.baseInfo.job, info.baseInfo.gender, info.baseInfo.level));
        if (heroConfig == null)
            return;
        IconDynAtlasManager.Instance.SetSprite(iconSpt, heroConfig.iconAtlasPath, heroConfig.iconSpriteName);
        // When the player has an icon URL, the downloaded texture replaces the config icon once
        // OnImageLoaded runs.
        var iconUrl = info.baseInfo.icon;
        if (!string.IsNullOrEmpty(iconUrl))
            ImageManager.Instance.GetTexture(iconUrl, OnImageLoaded, nLink.GetPackedSprite("icon"));

        nLink.GetButton("rob").gameObject.SetActive(true);
        var btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(nLink.GetButton("rob").gameObject);
        btnMsg.target = this.gameObject;
        btnMsg.functionName = "OnClickRob";
        // The hero rides on the button, so OnClickRob can read it back from the clicked
        // GameObject.
        btnMsg.data = m_Heros[index];

        if (HeroData.Instance.HasEnemy(info.baseInfo.role_id))
            nLink.GetTransform("enemy").gameObject.SetActive(true);
        else
            nLink.GetTransform("enemy").gameObject.SetActive(false);
    }
    /// <summary>
    /// Applies a downloaded atlas and sprite name to the sprite that was passed as state to
    /// GetTexture; a null state is ignored.
    /// </summary>
    private void OnImageLoaded(UIAtlasDyn atlas, string spriteName, object obj)
    {
        if (obj == null)
            return;

        UISprite spt = (UISprite)obj;
        spt.atlas = atlas;
        spt.spriteName = spriteName;
    }
    public void OnClickClose()
    {
        GameSceneController.Instance.DestroyGO(0, 8);
    }
    private void OnClickBack()
    {
        GameSceneController.Instance.DestroyAllGO(0, 8);
    }
    private void OnClickRefresh()
    {
        // Requests a new list for m_FragmentId; opening the panel and pressing refresh both go
        // through here.
        GSNetManager.Instance.SendCGRobListReq(m_FragmentId);
    }
    private void OnClickRob(GameObject go)
    {
        // The rob cost comes from a consumption template whose id is a config constant. If the
        // current AuthenticAir is below its CP_AuthenticAir parameter, for example 2 against a
        // cost of 3, the fast-buy prompt opens and no fight starts. If there is no template, the
        // fight starts without a check.
        uint constID = ConfigInstance.Instance().SCGetConstantValueById(1103u);
        ConsumptionTemplate con = ConfigInstance.Instance().GetConsumption(constID);
        if (con != null)
        {
            var auther = HeroData.Instance.GetTimedRoleVarInRolePropertiesTransferCur(ERoleTimedRecoverVars.RV_TIMED_AuthenticAir);
            uint costAuther = con.GetConsumptionParamByType(EConsumptionParams.CP_AuthenticAir);
            if (auther < costAuther)
            {
                FastBuyController.Instance.SetInitParam(data.EFastBuyType.FastBuy_AuthenticAir, ERemindTipType.FB_Rob_Auther);
                return;
            }
        }

        // The fight receives the fragment id and the hero stored on the clicked rob button.
        PBHero hero = (PBHero)go.GetComponent<UIButtonMessage>().data;
        FightController.Instance.StartFight(FightType.Rob, new object[] { m_FragmentId, hero }, 0u, 0u, 0u);
    }
}
