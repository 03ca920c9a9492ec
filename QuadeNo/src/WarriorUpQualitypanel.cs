/*
 * Modal that raises the hero warrior's quality by spending an item. On Start it takes a snapshot
 * of the warrior's template, price and five attributes. It then shows which item the current
 * quality needs, how many, and which dungeon gives it. The upgrade request carries no fields.
 * OnRecvUpQualityResult closes this modal and, on success, opens WarriorUpQualityPropDetail with
 * the snapshot, so the before and after values can be compared. The static Instance is set in
 * Awake and cleared in OnDestroy.
 */
using System.Collections.Generic;
using UnityEngine;

public class WarriorUpQualitypanel : MonoBehaviour
{
#region ----------- Mono methods -----------
    void Awake()
    {
        instance = this;
        sl = gameObject.GetComponent<SpriteLink>();

        // Same attributes in the same order as slots 0 to 4 of WarriorUpQualityPropDetail;
        // lastPropValues is filled in this order.
        idx2Props.Add(data.EWarriorIntProps.WarriorIntProps_OutterPower);
        idx2Props.Add(data.EWarriorIntProps.WarriorIntProps_StaminaPower);
        idx2Props.Add(data.EWarriorIntProps.WarriorIntProps_AgilityPower);
        idx2Props.Add(data.EWarriorIntProps.WarriorIntProps_InnerPower);
        idx2Props.Add(data.EWarriorIntProps.WarriorIntProps_Potentiality);
}

    void Init()
    {
        // Close and use are wired first, so they work even when a later lookup returns early and
        // leaves the item area blank.
        UIButtonMessage close = UIButtonMessage.AttachUIButtonMessageForGO(sl.GetButton("closeBtn").gameObject);
        close.target = gameObject;
        close.functionName = "OnClickCloseUpQualityModal";

        // 使用道具升级品质按钮
        UIButtonMessage upQuality = UIButtonMessage.AttachUIButtonMessageForGO(sl.GetButton("useBtn").gameObject);
        upQuality.target = gameObject;
        upQuality.functionName = "OnClickUpQuality";

        // Snapshot taken when the panel starts, before any request is sent; the detail view later
        // uses it as the "before" values.
        WrapWarrior warrior = HeroData.Instance.GetHeroWarrior();
        lastTemplateId = warrior.warrior.templateId;
        lastPrice = warrior.GetPrice();

        ItemBase i = ConfigInstance.Instance().GetItem(lastTemplateId);

        uint itemId = 0;
        uint count = 0;
        uint dungeonId = 0;

        for (int j = 0; j < idx2Props.Count; ++j)
        {
            lastPropValues.Add(warrior.warrior.GetIntProp(idx2Props[j]));
        }

        // Quality 2 reads consumption constant 535 and dungeon constant 500, and quality 3 reads
        // 536 and 501. Any other quality logs an error and stops. Only the first item of the
        // consumption is shown, with its count as the requirement.
        if (i.Quality == 2)
        {
            uint consumptionId = ConfigInstance.Instance().SCGetConstantValueById(535);
            ConsumptionTemplate ct = ConfigInstance.Instance().GetConsumption(consumptionId);
            if (ct == null)
            {
                return;
            }
            data.PBUIntPair pair = ct.GetFirstConsumptionItem();
            if (pair == null)
            {
                return;
            }
            itemId = pair.first;
            count = pair.second;
            // The dungeon id is stored as a float constant and truncated to uint.
            dungeonId = (uint)ConfigInstance.Instance().GetConstantFloatValue(500);
        }
        else if (i.Quality == 3)
        {
            uint consumptionId = ConfigInstance.Instance().SCGetConstantValueById(536);
            ConsumptionTemplate ct = ConfigInstance.Instance().GetConsumption(consumptionId);
            if (ct == null)
            {
                return;
            }
            data.PBUIntPair pair = ct.GetFirstConsumptionItem();
            if (pair == null)
            {
                return;
            }
            itemId = pair.first;
            count = pair.second;
            dungeonId = (uint)ConfigInstance.Instance().GetConstantFloatValue(501);
        }
        else
        {
            Debug.LogError("warrior quality error! quality: " + i.Quality);
            return;
        }

        ItemBase it = ConfigInstance.Instance().GetItem(itemId);
        if (it == null)
        {
            return;
        }

        UIButtonMessage getItem = UIButtonMessage.AttachUIButtonMessageForGO(sl.GetButton("item").gameObject);
        getItem.target = gameObject;
        getItem.functionName = "OnClickCheckItem";
        // Stores the item id so OnClickCheckItem can show that item.
        getItem.data = it.ItemID;

        IconDynAtlasManager.Instance.SetSprite(sl.GetPackedSprite("icon"), it.m_AtlasPath, it.m_SpriteName);
        UIHelper.SetQualitySpriteByQuality(sl.GetPackedSprite("bg"), it.Quality);
        LanguageManager.Instance.SetSpriteText(sl.GetSpriteText("itemname"), it.m_ItemName);
        uint hasCount = HeroData.Instance.GetItem(itemId);
        // The owned count gets one color markup when it meets the requirement and the other when
        // it does not; e.g. 3 owned of 5 needed takes the second one and reads 3/5.
        if (hasCount >= count)
        {
            sl.GetSpriteText("num").text = "[00ff00]" + hasCount + "[-]/" + count;
        }
        else
        {
            sl.GetSpriteText("num").text = "[ff0000]" + hasCount + "[-]/" + count;
        }

        // A dungeon id of 0 clears the source text.
        if (dungeonId != 0)
        {
            DungeonBase d = ConfigInstance.Instance().GetDungeon(dungeonId);
            if (d == null)
            {
                return;
            }

            DungeonMainTemplate dmt = (ConfigInstance.Instance().GetConfigByType(
                    ConfigInstance.ConfigIndex.ConfigIdx_DungeonMain) as DungeonMainConfig).GetDungeonMainById(d.dungeonMainId);
            if (dmt == null)
            {
                return;
            }

            //黄金副本
            if (dungeonId >= 2000000)
            {
            }
            //精英副本
            else if (dungeonId >= 1000000)
            {
                // Ids from 1000000 up to 2000000 put the static.essence text before the dungeon
                // name, and lower ids use the plain name; both are followed by the dungeon title.
                // Ids at or above 2000000 leave desc unchanged.
                LanguageManager.Instance.SetSpriteTextWithStringId(sl.GetSpriteText("desc"), "static.getfrom", new object[] { LanguageManager.Instance.GetTextById("static.essence") + LanguageManager.Instance.GetTextById(dmt.dungeonNameStringId), d.title });
            }
            else
            {
                LanguageManager.Instance.SetSpriteTextWithStringId(sl.GetSpriteText("desc"), "static.getfrom", new object[] { LanguageManager.Instance.GetTextById(dmt.dungeonNameStringId), d.title });
            }
        }
        else
        {
            sl.GetSpriteText("desc").text = string.Empty;
        }
    }

    void OnClickCloseUpQualityModal()
    {
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
    }

    void OnClickCheckItem(GameObject go)
    {
        uint itemID = (uint)go.GetComponent<UIButtonMessage>().data;
        GameSceneController.Instance.ShowItem(itemID);
    }

    /// <summary>
    /// Sends an empty request. This method does not close the panel; OnRecvUpQualityResult does.
    /// </summary>
    void OnClickUpQuality()
    {
        protocol.CGUpQualityReq req = new protocol.CGUpQualityReq();
        GSNetManager.Instance.SendData("protocol.CGUpQualityReq", req, false);
    }

    /// <summary>
    /// Closes this modal on both outcomes; only a success opens the result view.
    /// </summary>
    public void OnRecvUpQualityResult(bool success)
    {
        OnClickCloseUpQualityModal();
        if (success)
        {
            // 显示升级成功的属性变化
            GameObject prefab = Instantiate(
                ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_WarriorUpQualityPropModal)) as GameObject;
            GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE_2, prefab);

            // 设置该属性面板
            prefab.GetComponent<WarriorUpQualityPropDetail>().Init(lastTemplateId, lastPrice, lastPropValues);
        }
    }

    void Start()
    {
        // Builds the view once, from Start, after Awake has filled idx2Props.
        Init();
    }

    void OnDestroy()
    {
        instance = null;
    }

    void Update()
    {
    }
#endregion

#region ----------- public methods and fileds -----------
    public static WarriorUpQualitypanel Instance
    {
        get
        {
            return instance;
        }
    }


#endregion

#region ----------- private methods and fields -----------
    static WarriorUpQualitypanel instance;
    SpriteLink sl;

    uint lastTemplateId;
    uint lastPrice;

    List<data.EWarriorIntProps> idx2Props = new List<data.EWarriorIntProps>();
    List<uint> lastPropValues = new List<uint>();

#endregion
}
