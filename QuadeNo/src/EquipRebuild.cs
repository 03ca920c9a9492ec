/*
 * Drives the rebuild tab for the equipment whose id the strengthen panel holds. The player marks
 * other equipment from the equipment bag to be swallowed into it, sees a preview of the star value
 * the combined experience would reach, and sends the swallow request. Awake resolves the target,
 * its templates and a per-level experience cost table. OnStart fills the labels, then runs
 * InitPrimiProp, RefreshSwallowInfo and GetSwallowEquips before the scroll grid gets its content
 * provider. The selection list is shared by row clicks, the preview and the request, and each
 * selection change reruns RefreshSwallowInfo, which also sets the fullStar flag that blocks
 * further selection.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class EquipRebuild : IPanelBase
{
    /// <summary>
    /// Singleton handle set in Awake and cleared in OnDestroyCallBack, so Instance is null before
    /// the panel wakes and after it is destroyed.
    /// </summary>
    private static EquipRebuild instance;                         
    private SpriteLink spriteLink;
    private WrapPBUniqueId m_Id;
    private ItemBase item;
    private EquipTemplate et;
    /// <summary>
    /// Highest star value the preview may reach. It is set from LuaCalcValue.MaxStarCount at the
    /// end of Awake and stays 0 if Awake returns early.
    /// </summary>
    private uint realStarCount;
    private ScrollList scroll;
    private uint lastValue;
    /// <summary>
    /// Set by RefreshSwallowInfo when the reachable star value is at realStarCount. While it is
    /// set, OnClickOneEquip refuses to add more equipment, though removing still works.
    /// </summary>
    private bool fullStar = false;
    /// <summary>
    /// Star value the preview reaches with the current selection. When the selection gains no
    /// level, it is one above the current stars. InitAfterStrengthenProp uses it for the
    /// after-values.
    /// </summary>
    private uint afterHalfStar = 0;
    /// <summary>
    /// Reachable star value from the previous RefreshSwallowInfo call. The value 0 means it is not
    /// yet set, and a rise above it triggers the effect prefab.
    /// </summary>
    private uint lastHalfStar = 0;
    /// <summary>
    /// Candidate rows for the scroll list, rebuilt and sorted by GetSwallowEquips.
    /// </summary>
    private List<WrapEquip> swallowEquips = new List<WrapEquip>();
    /// <summary>
    /// Equipment the player has marked. It feeds the preview experience and the request, and it is
    /// cleared once the request is sent.
    /// </summary>
    private List<WrapEquip> selectEquips = new List<WrapEquip>();

    /// <summary>
    /// Cost table indexed by target star value. Entry 0 is 0 and entry k holds
    /// GetEquipAddStarDemandExp(k - 1, quality), so going from star value k - 1 to k costs entry k.
    /// </summary>
    private List<uint> allLevelEquipAddStarsExp = new List<uint>();

    public static EquipRebuild Instance
    {
        get
        {
            return EquipRebuild.instance;
        }
    }

    void Awake()
    {
        instance = this;
        spriteLink = this.gameObject.GetComponent<SpriteLink>();
        scroll = spriteLink.GetScroll("equiplist");

        // Each lookup below returns early on null. That leaves item, et, the cost table and
        // realStarCount unset, and later methods assume they were set.
        m_Id = EquipStrengthenPanel.Instance.GetGlobeUniqueId();
        if (m_Id == null)
        {
            return;
        }

        WrapEquip wrapEquip = HeroData.Instance.GetBagByType(data.EBagType.BagType_Equips).GetWrapEquip(m_Id);
        if (wrapEquip == null)
        {
            return;
        }

        item = ConfigInstance.Instance().GetItem(wrapEquip.equip.template_id);
        if (item == null)
        {
            return;
        }

        et = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Equip) as EquipConfig).GetEquipById(item.SublistID);

        // Padding entry so the index equals the target star value. The loop then appends
        // MaxStarCount + 1 costs, giving MaxStarCount + 2 entries, e.g. 7 entries when
        // MaxStarCount is 5.
        allLevelEquipAddStarsExp.Add(0);

        for (int i = 0; i <= (int)LuaCalcValue.MaxStarCount(); i++)
        {
            allLevelEquipAddStarsExp.Add(LuaCalcValue.GetEquipAddStarDemandExp((uint)i,item.Quality));
        }

        realStarCount = LuaCalcValue.MaxStarCount();
    }

    protected override void OnStart()
    {
        base.OnStart();

        LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("selectequip"), "static.rebuild.selectequip");

        WrapEquip wrapEquip = HeroData.Instance.GetBagByType(data.EBagType.BagType_Equips).GetWrapEquip(m_Id);
        // Name of the template's first property, reused as the argument of the three property
        // labels below.
        string uiZhanShiText = LanguageManager.Instance.GetTextById(((data.EWarriorIntProps)(int)et.propType1).ToString());

        LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("primitype"), "static.rebuild.primi", uiZhanShiText);
        LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("strengthentype"), "static.rebuild.growth", uiZhanShiText);

        LanguageManager.Instance.SetSpriteTextWithStringId(NGUITools.GetComponentInChildren<UILabel>(spriteLink.GetButton("rebuild").gameObject), "static.equipstrengthen.rebuild");

        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("totaltype"), uiZhanShiText);

        // Clicks on the rebuild button are routed by message name to OnClickRebuild on this
        // object.
        UIButtonMessage tempCompMessage = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("rebuild").gameObject);
        tempCompMessage.target = this.gameObject;
        tempCompMessage.functionName = "OnClickRebuild";

        // Order matters here. The swallow list is filled before the grid gets its content
        // provider, which is built around this panel.
        InitPrimiProp();
        RefreshSwallowInfo();
        GetSwallowEquips();

        scroll.gridDyn.SetContentProvider(new EquipRebuildSwallowEquipProvider(this));
        scroll.gridDyn.transform.localPosition += new Vector3(0, -1f, 0);
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        instance = null;
    }

    private void InitPrimiProp()
    {
        WrapEquip wrapEquip = HeroData.Instance.GetBagByType(data.EBagType.BagType_Equips).GetWrapEquip(m_Id);
        // The raw stars value maps to a colour tier. 'static.quality' plus that tier number is the
        // text id, prefixed by the generic quality label.
        uint starValue = LuaCalcValue.GetColorByStar(wrapEquip.equip.stars);
        string qualityWord = LanguageManager.Instance.GetTextById("static.quality" + starValue);
        qualityWord = LanguageManager.Instance.GetTextById("static.quality") + " " + qualityWord;

        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("quality"), qualityWord);
        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("preColor"), qualityWord);


        LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("lv"), "lv", " " + wrapEquip.equip.level);

        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("primivalue"),et.primiVal1.ToString());
        lastValue = LuaCalcValue.GetEquipGrowthValue(wrapEquip);
        // Growth is stored in units of Consts.PERCENT_BASE and shown as a percentage, so a value
        // equal to PERCENT_BASE displays as 100.
        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("strengthenvalue"), ((float)lastValue / Consts.PERCENT_BASE*100).ToString());
        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("totalvalue"), LuaCalcValue.CalcEquipProp(wrapEquip).ToString());

        // The division by 2 turns the value into displayed stars. A value of 7 becomes 3.5, which
        // with maxStarCount 4 leaves the button enabled, while 8 becomes 4 and disables it.
        float tempHalfStars= (float)(LuaCalcValue.GetLastStarByStar(wrapEquip.equip.stars)) /2;
        uint maxStarCount = et.maxStarCount;

        // tempHalfStars is already in whole stars and is compared with the template maximum.
        if (tempHalfStars >= et.maxStarCount)
        {
            UIButton tempButton = spriteLink.GetButton("rebuild");
            tempButton.isEnabled = false;

            LanguageManager.Instance.SetSpriteTextWithStringId(NGUITools.GetComponentInChildren<UILabel>(tempButton.gameObject), "static.strengthen.maxlv");
        }

    }

    /// <summary>
    /// Fills the preview column for afterHalfStar, so it must run after RefreshSwallowInfo has set
    /// that field. The return-coin row appears only when returnCoin is above 0; the only call here
    /// passes nothing, which hides it.
    /// </summary>
    private void InitAfterStrengthenProp(uint returnCoin = 0)
    {
        WrapEquip wrapEquip = HeroData.Instance.GetBagByType(data.EBagType.BagType_Equips).GetWrapEquip(m_Id);

        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("afterprimivalue"), et.primiVal1.ToString());
        uint tempLastValue = LuaCalcValue.GetEquipGrowthValue(wrapEquip.equip.template_id,afterHalfStar);
        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("afterstrengthenvalue"), ((float)tempLastValue / Consts.PERCENT_BASE*100).ToString());
        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("aftertotalvalue"), LuaCalcValue.CalcEquipProp(wrapEquip.equip.template_id,wrapEquip.equip.level,afterHalfStar).ToString());

        if (returnCoin > 0)
        {
            spriteLink.GetTransform("returnCoin").gameObject.SetActive(true);
            LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("returnvalue"),returnCoin.ToString());
        }
        else
        {
            spriteLink.GetTransform("returnCoin").gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Recomputes the preview from the target's current stars and stars_exp plus the swallow
    /// experience of every selected item. It draws the current and previewed stars, the experience
    /// bar and the after-quality, and sets afterHalfStar, fullStar and lastHalfStar.
    /// </summary>
    private void RefreshSwallowInfo()
    {
        WrapEquip wrapEquip = HeroData.Instance.GetBagByType(data.EBagType.BagType_Equips).GetWrapEquip(m_Id);
        uint stars = wrapEquip.equip.stars;
        // On the first call only, lastHalfStar is seeded with the current stars, so opening with
        // no selection does not fire the effect below.
        if (lastHalfStar ==0)
        {
            lastHalfStar = stars;
        }

        float halfStars = (float)(LuaCalcValue.GetLastStarByStar(stars)) / 2;
        uint maxStarCount = et.maxStarCount;

        Transform star = spriteLink.GetTransform("star");
        star.gameObject.SetActive(true);
        // Child i of the star node is drawn full when halfStars - i is at least 1, half when it
        // lies between 0 and 1, and hidden otherwise. With 2.5 stars, children 00 and 01 are full,
        // 02 is half and the rest are hidden.
        for (int i = 0; i < star.childCount; i++)
        {
            float point = halfStars - i;
            if (point > 0)
            {
                star.FindChild("0" + i).gameObject.SetActive(true);
                if (point < 1)
                {
                    star.FindChild("0" + i).GetComponent<UISprite>().spriteName = Consts.HalfStar;
                }
                else
                {
                    star.FindChild("0" + i).GetComponent<UISprite>().spriteName = Consts.Star;
                }
            }
            else
            {
                star.FindChild("0" + i).gameObject.SetActive(false);
            }
        }
        uint tempAllExp = wrapEquip.equip.stars_exp;

        for (int i = 0; i < selectEquips.Count; i++)
        {
            tempAllExp += LuaCalcValue.GetSwallowEquipAddExp(selectEquips[i]);
        }

        // Greedy level-up: starting at the current stars, each step pays the next value's table
        // cost until experience runs out or realStarCount is reached. Example: stars 2, stars_exp
        // 30, a selection worth 100, costs 50 to reach 3 and 100 to reach 4. The total of 130 pays
        // 50 (80 left, value 3), then 80 < 100 stops, so afterHalfStar is 3 with 80 left over.
        afterHalfStar = wrapEquip.equip.stars;
        while (tempAllExp > 0)
        {
            uint tempLevel = afterHalfStar + 1;
            if (tempLevel > realStarCount)
            {
                break;
            }
            uint tempLastExp = allLevelEquipAddStarsExp[(int)tempLevel];
            if (tempAllExp >= tempLastExp)
            {
                tempAllExp -= tempLastExp;
            }
            else
            {
                break;
            }
            afterHalfStar = tempLevel;
        }

        bool hasAddStar = false;
        // When no step was paid, the preview still shows one value ahead. hasAddStar records this
        // so that tempBeforeEquipStar below still means the value actually reached.
        if (afterHalfStar == wrapEquip.equip.stars)
        {
            afterHalfStar++;
            hasAddStar = true;
        }

        halfStars = (float)(LuaCalcValue.GetLastStarByStar(afterHalfStar)) / 2;
        star = spriteLink.GetTransform("addstar");
        star.gameObject.SetActive(true);
        for (int i = 0; i < star.childCount; i++)
        {
            float point = halfStars - i;
            if (point > 0)
            {
                star.FindChild("0" + i).gameObject.SetActive(true);
                if (point < 1)
                {
                    star.FindChild("0" + i).GetComponent<UISprite>().spriteName = Consts.HalfStar;
                }
                else
                {
                    star.FindChild("0" + i).GetComponent<UISprite>().spriteName = Consts.Star;
                }
            }
            else
            {
                star.FindChild("0" + i).gameObject.SetActive(false);
            }
        }
        uint tempNextExp = 0;

        uint tempBeforeEquipStar = afterHalfStar;
        if (hasAddStar)
        {
            tempBeforeEquipStar = afterHalfStar - 1;
        }

        // Below the cap, the bar shows leftover experience against the cost of the next value. At
        // the cap, leftover is set equal to the last cost, so the bar reads full and fullStar
        // blocks further selection. In the example above, 80 against the cost of 100 to reach 4
        // shows '80/100' and a slider of 0.8.
        if (tempBeforeEquipStar < realStarCount)
        {
            tempNextExp = allLevelEquipAddStarsExp[(int)tempBeforeEquipStar + 1];
            fullStar = false;
        }
        else
        {
            tempNextExp = allLevelEquipAddStarsExp[(int)realStarCount];
            tempAllExp =tempNextExp;
            fullStar = true;
        }

        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("exp"), string.Empty + tempAllExp + "/" + tempNextExp);

        UISlider tempSlider = spriteLink.GetSlider("exp");
        // The slider value is the fraction toward the next level. tempNextExp
        // is never zero here as long as the configured costs are non-zero.
        tempSlider.value = (float)tempAllExp / (float)tempNextExp;
        uint starValue = LuaCalcValue.GetColorByStar(afterHalfStar);
        string qualityWord = LanguageManager.Instance.GetTextById("static.quality" + starValue);
        qualityWord = LanguageManager.Instance.GetTextById("static.quality") + " " + qualityWord;

        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("afterColor"), qualityWord);

        // The effect plays when the value reachable with the selection rises compared with the
        // previous call, such as when an added item completes a level.
        if (tempBeforeEquipStar > lastHalfStar)
        {
            GameObject tempHoleItem = UIHelper.AddChild(spriteLink.GetTransform("effectTrans").gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + "Ani006_BaoLiHua"));
        }

        lastHalfStar = tempBeforeEquipStar;

        InitAfterStrengthenProp();
    }

    /// <summary>
    /// Full reload: redraws the current values and the preview, rebuilds the candidate list, resets
    /// the grid, and shows the success animation with its label.
    /// </summary>
    public void RefreshProvider(uint returnCoin)
    {
        InitPrimiProp();
        RefreshSwallowInfo();
        GetSwallowEquips();
        scroll.gridDyn.ResetContentProvider();


        GameObject tempGo = GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_ANIM, Consts.GamePrefabPath + Consts.Ani011_HeCheng);
        LanguageManager.Instance.SetSpriteTextWithStringId((tempGo.transform.FindChild("Label")).GetComponent<UILabel>(), "static.rebuild.success");

    }

    /// <summary>
    /// Redraws the current values and the preview without rebuilding the list, and switches the
    /// panel's gold transfer state on; EquipStrengthen.RefreshSpec switches it off.
    /// </summary>
    public override void RefreshSpec()
    {
        InitPrimiProp();
        RefreshSwallowInfo();
        EquipStrengthenPanel.Instance.SetGoldTranState(true);
    }

    private void GetSwallowEquips()
    {
        // Rebuilds the candidates from the bag's id list, skipping any entry with a non-zero
        // cardId and the target equipment itself.
        swallowEquips.Clear();
        List<object> tempList = HeroData.Instance.GetItemsListByBagType(20/*装备背包*/);
        for (int i = 0; i < tempList.Count; i++)
        {
            WrapEquip tempWrapEquip = HeroData.Instance.GetBagByType(data.EBagType.BagType_Equips).GetWrapEquip((WrapPBUniqueId)tempList[i]);

            if (tempWrapEquip.cardId != 0)
            {
                continue;
            }

            if (m_Id.Equals(new WrapPBUniqueId(tempWrapEquip.equip.id)))
            {
                continue;
            }
            swallowEquips.Add(tempWrapEquip);
        }

        swallowEquips.Sort(SortEquipByQualityAndStar);
    }
    /// <summary>
    /// 根据品质和星级排序
    /// </summary>
    private int SortEquipByQualityAndStar(WrapEquip a,WrapEquip b)
    {
        // Sorts ascending by colour tier, then by GetLastStarByStar, then by stars_exp, so the
        // lowest rows come first. Differences are taken on uint and cast to int, which gives the
        // sign needed: 2 - 3 wraps to uint.MaxValue, and the cast turns it into -1.
        uint aStarColor = LuaCalcValue.GetColorByStar(a.equip.stars);
        uint bStarColor = LuaCalcValue.GetColorByStar(b.equip.stars);

        uint aStarLast = LuaCalcValue.GetLastStarByStar(a.equip.stars);
        uint bStarLast = LuaCalcValue.GetLastStarByStar(b.equip.stars);

        if (aStarColor != bStarColor)
        {
            return (int)(aStarColor - bStarColor);
        }
        else if (aStarLast != bStarLast)
        {
            return (int)(aStarLast - bStarLast);
        }
        else if (a.equip.stars_exp != b.equip.stars_exp)
        {
            return (int)(a.equip.stars_exp - b.equip.stars_exp);
        }
        return 0;
    }

    #region scrollview 3.0
    /// <summary>
    /// The public methods of this region supply the grid's rows: the row count, a pooled row
    /// object, filling row idx, and returning a row to the pool.
    /// </summary>
    public int GetContentCount()
    {
        return swallowEquips.Count;
    }

    public GameObject FetchObj(int idx)
    {
        // Indices past the end of the list get no object; InitObj guards the same way.
        if (idx >= swallowEquips.Count)
        {
            return null;
        }

        GameObject item = PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_013Equip_Rebuild_Res);
        return item;
    }

    public void InitObj(int idx)
    {
        if (idx >= swallowEquips.Count)
        {
            return;
        }

        WrapEquip wrapEquip = swallowEquips[idx];
        if (wrapEquip == null)
        {
            return;
        }

        GameObject go = scroll.gridDyn.GetGOByIndex(idx);
        if (go == null)
        {
            return;
        }

        ItemBase itemBase = ConfigInstance.Instance().GetItem(wrapEquip.equip.template_id);
        if (itemBase == null)
        {
            return;
        }

        EquipTemplate tempEt = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Equip) as EquipConfig).GetEquipById(itemBase.SublistID);

        SpriteLink spriteLink = go.GetComponent<SpriteLink>();

        uint starValue = wrapEquip.equip.stars;
        uint starColorValue = LuaCalcValue.GetColorByStar(starValue);
        uint lastStar = LuaCalcValue.GetLastStarByStar(starValue);
        float halfStars = (float)(lastStar) / 2;

        // The name is wrapped in the colour tag for the item's tier and closed with '[-]', the
        // end-of-colour tag of NGUI labels.
        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("itemName"), Consts.ItemQualityColorStr[(data.EItemQuality)(int)starColorValue]  + itemBase.m_ItemName + "[-]");
        LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("lv"), "lvAppend", wrapEquip.equip.level.ToString());


        LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("prop"), "exp", LuaCalcValue.GetSwallowEquipAddExp(wrapEquip));

        IconDynAtlasManager.Instance.SetSprite(spriteLink.GetPackedSprite("icon"), itemBase.m_AtlasPath, itemBase.m_SpriteName);


        UIHelper.SetQualitySpriteByQuality(spriteLink.GetPackedSprite("bg"), starColorValue);
        UIHelper.InitSprite(spriteLink.GetPackedSprite("quality"), Consts.BagTypeItemPath, Consts.ItemQualityPrefab[(data.EItemQuality)(int)starColorValue]);

        // The mark reflects whether this item is already in selectEquips, so rows redrawn after
        // scrolling keep their marks.
        spriteLink.GetTransform("mark").gameObject.SetActive(selectEquips.Contains(wrapEquip));

        UIButtonMessage tempCompMessage = UIButtonMessage.AttachUIButtonMessageForGO(go);
        tempCompMessage.target = this.gameObject;
        tempCompMessage.functionName = "OnClickOneEquip";

        // The row carries its equipment in the message data, and OnClickOneEquip reads it back
        // from there.
        tempCompMessage.data = wrapEquip;

        // Same half-star drawing as in RefreshSwallowInfo, over the row's star array.
        Transform[] star = spriteLink.GetTransformArr("star");
        for (int i = 0; i < star.Length; i++)
        {
            float point = halfStars - i;
            if (point > 0)
            {
                star[i].gameObject.SetActive(true);
                if (point < 1)
                {
                    star[i].GetComponent<UISprite>().spriteName = Consts.HalfStar;
                }
                else
                {
                    star[i].GetComponent<UISprite>().spriteName = Consts.Star;
                }
            }
            else
            {
                star[i].gameObject.SetActive(false);
            }
        }
    }

    public void ReleaseObj(GameObject go)
    {
        // Returns a row obtained from FetchObj to the pool.
        PoolManager.Instance().ReleaseObj(go);
    }


    #endregion


    void OnClickOneEquip(GameObject go)
    {
        WrapEquip wrapEquip = (WrapEquip)go.GetComponent<UIButtonMessage>().data;

        SpriteLink spriteLink = go.GetComponent<SpriteLink>();
        GameObject tempMarkGO = spriteLink.GetTransform("mark").gameObject;

        // Adding is refused while fullStar is set, since the preview is already at realStarCount;
        // removing is always allowed. Either way, the preview and fullStar are recomputed
        // afterwards.
        if (!selectEquips.Contains(wrapEquip))
        {
            if (fullStar)
            {
                GameSceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextById("static.rebuild.fullstar"), "");
                return;
            }

            selectEquips.Add(wrapEquip);
            tempMarkGO.gameObject.SetActive(true);
        }
        else
        {
            selectEquips.Remove(wrapEquip);
            tempMarkGO.gameObject.SetActive(false);
        }
        RefreshSwallowInfo();
    }

    void OnClickRebuild()
    {
        // Nothing is sent without a selection.
        if (selectEquips.Count == 0)
        {
            return;
        }
        List<data.PBUniqueId> equipIds = new List<data.PBUniqueId>();
        for (int i = 0; i < selectEquips.Count; i++)
        {
            equipIds.Add(selectEquips[i].equip.id);
        }
        // Sends the target's unique id and the ids of all selected items. The selection is emptied
        // right after sending, without waiting for a reply.
        GSNetManager.Instance.SendCGEquipSwallowReq(m_Id.m_uniqueId, equipIds);
        //重置下选中的装备
        selectEquips.Clear();
    }

}
