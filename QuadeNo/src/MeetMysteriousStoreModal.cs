/*
 * Modal announcing that a mysterious shop has appeared. Awake fills the per-shop-type description
 * and name texts and caches the labels, so it must run before Init. Init stores the server notice
 * and shows the description. Update then shows the shop name with the remaining time until
 * end_time. When time runs out, it clears both labels and disables the jump button. Close
 * dismisses the modal, while jump dismisses it and opens the adventure panel at start type 6.
 */
using System.Collections.Generic;
using data;
using protocol;
using UnityEngine;

public class MeetMysteriousStoreModal : MonoBehaviour
{
    private SpriteLink spriteLink;

    private UILabel descLabel;

    private UILabel leftLabel;

    private UILabel timeLabel;

    /// <summary>
    /// Set only by Init with non-null data; Update does nothing while it is null.
    /// </summary>
    private GCAppearNpcShopNtf meetData;

    /// <summary>
    /// Keyed by shop type; a type outside Low, High and Super makes the indexers in Init and Update
    /// throw.
    /// </summary>
    private Dictionary<ENpcShopType, string> descList = new Dictionary<ENpcShopType, string>();

    private Dictionary<ENpcShopType, string> nameList = new Dictionary<ENpcShopType, string>();

    private void Awake()
    {
        spriteLink = gameObject.GetComponent<SpriteLink>();
        descList[ENpcShopType.ENpcShop_Low] = LanguageManager.Instance.GetTextById("static.mysteriousStore.desc01");
        descList[ENpcShopType.ENpcShop_High] = LanguageManager.Instance.GetTextById("static.mysteriousStore.desc02");
        descList[ENpcShopType.ENpcShop_Super] = LanguageManager.Instance.GetTextById("static.mysteriousStore.desc03");
        nameList[ENpcShopType.ENpcShop_Low] = LanguageManager.Instance.GetTextById("static.mysteriousStore.low");
        nameList[ENpcShopType.ENpcShop_High] = LanguageManager.Instance.GetTextById("static.mysteriousStore.high");
        nameList[ENpcShopType.ENpcShop_Super] = LanguageManager.Instance.GetTextById("static.mysteriousStore.super");
        descLabel = spriteLink.GetSpriteText("desc");
        leftLabel = spriteLink.GetSpriteText("left");
        timeLabel = spriteLink.GetSpriteText("time");
    }

    public void Init(GCAppearNpcShopNtf data)
    {
        if (data != null)
        {
            meetData = data;
            // meetData is stored even without a description label, so the countdown still runs.
            if ((bool)descLabel)
            {
                descLabel.text = string.Empty + descList[(ENpcShopType)meetData.type];
            }
        }
    }

    /// <summary>
    /// Resolves item, then warrior via SublistID, then fight animation, stopping at the first
    /// missing link; the name label is set even when the sprite is not.
    /// </summary>
    private void SetImageWithWarriorId(UISprite sprite, uint warriorId)
    {
        ItemBase item = ConfigInstance.Instance().GetItem(warriorId);
        if (item != null)
        {
            LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("warriorName"), item.m_ItemName);
            WarriorBase warriorById = ConfigInstance.Instance().GetWarriorById(item.SublistID);
            if (warriorById != null)
            {
                FightAnimaBase fightAnimaById = ConfigInstance.Instance().GetFightAnimaById(warriorById.fightAnimId);
                if (fightAnimaById != null && (bool)sprite)
                {
                    WarriorDynAtlasManager.Instance.SetSprite(sprite, fightAnimaById.m_ImageAtlasPath, fightAnimaById.m_ImageSpriteName);
                }
            }
        }
    }

    private void Start()
    {
        UIButtonMessage uIButtonMessage = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("close").gameObject);
        uIButtonMessage.target = gameObject;
        uIButtonMessage.functionName = "OnClickClose";
        uIButtonMessage = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("jump").gameObject);
        uIButtonMessage.target = gameObject;
        uIButtonMessage.functionName = "OnClickJump";
    }

    private void OnClickClose()
    {
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
    }

    private void OnClickJump()
    {
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
        // The modal is closed before the adventure panel opens, so both share no anchor layer at
        // once.
        GameObject gameObject = GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, Consts.GamePrefabPath + Consts.GM_011QiYu);
        gameObject.GetComponent<AdventurePanel>().SetStartAdventureType(6u);
    }

    private void Update()
    {
        if (!(spriteLink != null) || meetData == null)
        {
            return;
        }
        // The remaining seconds are end_time minus server now, e.g. end_time 100 seconds ahead
        // shows IntToTime(100).
        if (meetData.end_time > LocalServerTimeManager.Instance.GetNowTime())
        {
            if ((bool)leftLabel && (bool)timeLabel)
            {
                LanguageManager.Instance.SetSpriteTextWithStringId(leftLabel, "static.mysteriousStore.leftText", nameList[(ENpcShopType)meetData.type]);
                timeLabel.text = string.Empty + Utility.IntToTime((int)(meetData.end_time - LocalServerTimeManager.Instance.GetNowTime()));
            }
        }
        else if ((bool)leftLabel && (bool)timeLabel)
        {
            leftLabel.text = string.Empty;
            timeLabel.text = string.Empty;
            // This class never re-enables the jump button, so an expired notice stays unjumpable.
            spriteLink.GetButton("jump").isEnabled = false;
        }
    }
}
