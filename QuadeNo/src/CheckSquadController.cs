/*
 * Shows a modal card for another player's squad: action buttons tied to the viewed hero, an icon
 * for each occupied formation slot, and the player's worth fetched asynchronously. SetInfo must
 * run before OnStart, because OnStart reads player and hero to build every binding. Each click
 * reaches a private handler on this game object by method name through UIButtonMessage. The
 * handler reads its argument back from the message's data field. Every click handler closes the
 * dialog on GS_UI_MODULE, either before or after it sends a request or opens another panel on a
 * higher layer.
 */
using System;
using System.Collections.Generic;
using protocol;
using data;
using UnityEngine;

public class CheckSquadController : IPanelBase
{
    private PlayerAllInfo player = null;
    private PBHero hero = null;
    private bool canPK = false;

    /// <summary>
    /// Stores the viewed player's full info and hero. OnStart dereferences both, so they must be
    /// non-null before the panel starts.
    /// </summary>
    public void SetInfo(PlayerAllInfo _player, PBHero _hero, bool _canPK)
    {
        player = _player;
        hero = _hero;
        canPK = false;
    }

    private CheckSquadController instance;

    public CheckSquadController Instance
    {
        get { return instance; }
    }
    private SpriteLink spriteLink;

    /// <summary>
    /// Caches the SpriteLink that maps the prefab's named widgets. Every later widget lookup by
    /// name goes through it, so the component must sit on this same game object.
    /// </summary>
    private void Awake()
    {
        instance = this;
        spriteLink = base.gameObject.GetComponent<SpriteLink>();
    }

    protected override void OnStart()
    {
        //Close Button
        UIButtonMessage mmsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closebtn").gameObject);
        // The function name string must match the handler method exactly, because UIButtonMessage
        // calls the target by that name.
        mmsg.target = base.gameObject;
        mmsg.functionName = "OnClickCloseModelGO";

        //如果是天梯榜不同的班，使用挑战按钮，如果是天梯榜不同的玩家等查询情况的需要检查是否为好友然后使用相应的按钮
        if (canPK)
        {
            spriteLink.GetButton("challenge").gameObject.SetActive(false);
            spriteLink.GetButton("friend").gameObject.SetActive(false);
            spriteLink.GetButton("chat").gameObject.SetActive(false);
            //挑战按钮
            mmsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("challenge").gameObject);
            mmsg.target = base.gameObject;
            mmsg.functionName = "OnClickChallengeInModel";
            // The PBHero object itself is stored here, so OnClickChallengeInModel can cast it back
            // to send the challenge.
            mmsg.data = hero;
        }
        else
        {
            spriteLink.GetButton("challenge").gameObject.SetActive(false);
            spriteLink.GetButton("friend").gameObject.SetActive(false);
            spriteLink.GetButton("chat").gameObject.SetActive(false);

            UILabel btnName01 = spriteLink.GetSpriteText("btnName01");
            UILabel btnName02 = spriteLink.GetSpriteText("btnName02");
            // The friend button becomes remove or add depending on whether HasRespect is true for
            // hero.id. Both handlers receive hero.id as their data.
            if (HeroData.Instance.HasRespect(hero.id))
            {
                LanguageManager.Instance.SetSpriteTextWithStringId(btnName01, "chat.world.del");

                mmsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("friend").gameObject);
                mmsg.functionName = "OnClickDelFriend";
                mmsg.target = base.gameObject;
                mmsg.data = hero.id;
            }
            else
            {
                LanguageManager.Instance.SetSpriteTextWithStringId(btnName01, "chat.world.add");

                mmsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("friend").gameObject);
                mmsg.functionName = "OnClickAddFriend";
                mmsg.target = base.gameObject;
                mmsg.data = hero.id;
            }

            LanguageManager.Instance.SetSpriteTextWithStringId(btnName02, "chat.world.privateChat");

            mmsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("chat").gameObject);
            mmsg.functionName = "OnClickPrivateChat";
            mmsg.target = base.gameObject;
            mmsg.data = hero.id;
        }

        // Walks the slot widgets by index and uses each index as a formation key. For example,
        // with 5 slots and fightWarriors keys {0, 2}, slots 0 and 2 get an icon, a quality frame
        // and a click binding, while slots 1, 3 and 4 are hidden.
        Transform[] WarriorList = spriteLink.GetTransformArr("fighterList");
        Dictionary<uint, uint> fightWarriorDic = player.allInfo.GetFormation().fightWarriors;
        for (int pos = 0; pos < WarriorList.Length; pos++)
        {
            if (fightWarriorDic.ContainsKey((uint)pos))
            {
                // Fetches the warrior at the same position. Its templateId drives both the icon
                // lookup and the data passed to the detail view.
                WrapWarrior warriorWrap = player.allInfo.GetFightWarriorByPos((uint)pos);

                //将武将头像设置为出战武将
                ItemBase itemBase = ConfigInstance.Instance().GetItem(warriorWrap.warrior.templateId);
                UISprite icon = WarriorList[pos].FindChild("Icon").GetComponent<UISprite>();
                IconDynAtlasManager.Instance.SetSprite(icon, itemBase.m_AtlasPath, itemBase.m_SpriteName);
                UISprite bg = WarriorList[pos].FindChild("Quality").GetComponent<UISprite>();
                uint qualityLev = itemBase.Quality;
                UIHelper.SetQualitySpriteByQuality(bg, qualityLev);


                mmsg = UIButtonMessage.AttachUIButtonMessageForGO(WarriorList[pos].gameObject);
                mmsg.target = base.gameObject;
                mmsg.functionName = "OnClickCheckAllInfo";
                // Element order matters: OnClickCheckAllInfo reads index 0 as the PlayerAllInfo
                // and index 1 as the template id.
                mmsg.data = new object[] { player, warriorWrap.warrior.templateId };
            }
            else
            {
                WarriorList[pos].gameObject.SetActive(false);
            }
        }

        // Requested last. The answer arrives through OnRecvBaseInfo, which only fills the worth
        // label.
        LocalCacheInfoController.Instance.GetPlayerBaseInfo(hero, OnRecvBaseInfo, null);
    }

    private void OnRecvBaseInfo(PlayerBaseInfo info, object obj)
    {
        // Shows the price field of the fetched base info as the player's worth.
        LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("worth"), info.baseInfo.price.ToString());
    }

    //关闭模态对话框
    private void OnClickCloseModelGO()
    {
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
    }

    //模态对话框内挑战
    private void OnClickChallengeInModel(GameObject go)
    {
        // Casts the data stored in OnStart back to PBHero. The challenge is sent before the dialog
        // closes.
        PBHero mHero = (PBHero)go.GetComponent<UIButtonMessage>().data;
        GSNetManager.Instance.SendCGSwordArenaChallengeReq(mHero);
        OnClickCloseModelGO();
    }

    private void OnClickCheckAllInfo(UnityEngine.GameObject go)
    {
        // Closes this dialog first. It then instantiates the warrior detail prefab on
        // GS_UI_MODULE_2 and hands it the player and template id taken from the button data.
        OnClickCloseModelGO();
        object[] objs = go.GetComponent<UIButtonMessage>().data as object[];
        PlayerAllInfo playerInfo = (PlayerAllInfo)objs[0];
        uint templateId = (uint)objs[1];
        GameObject modelGO = UnityEngine.Object.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_005DiZi_Other)) as GameObject;
        GameSceneController.Instance.ShowGO(0, GameSceneController.ANCHOR_LAYER.GS_UI_MODULE_2, modelGO);
        PlayerWarriorDetailPanel playerWarriorDetailPanel = modelGO.GetComponent<PlayerWarriorDetailPanel>();
        playerWarriorDetailPanel.WarriorTemplateId = templateId;
        playerWarriorDetailPanel.NowPlayerInfo = playerInfo;
    }

    //删除好友
    private void OnClickDelFriend(UnityEngine.GameObject go)
    {
        UIButtonMessage mmessage = go.GetComponent<UIButtonMessage>();
        // The (uint) unboxing succeeds only if data was boxed as a uint.
        uint role_id = (uint)mmessage.data;

        //Protocol
        protocol.CGDespiseReq req = new protocol.CGDespiseReq();
        req.role_id = role_id;
        // SendData receives the protocol type name as a string alongside the request object.
        GSNetManager.Instance.SendData("protocol.CGDespiseReq", req);

        OnClickCloseModelGO();
    }

    //关注
    private void OnClickAddFriend(UnityEngine.GameObject go)
    {
        UIButtonMessage mmessage = go.GetComponent<UIButtonMessage>();
        uint role_id = (uint)mmessage.data;

        //Protocol
        protocol.CGRespectReq req = new protocol.CGRespectReq();
        req.role_id = role_id;
        GSNetManager.Instance.SendData("protocol.CGRespectReq", req);

        OnClickCloseModelGO();
    }

    //私聊
    private void OnClickPrivateChat(UnityEngine.GameObject go)
    {
        UIButtonMessage mmessage = go.GetComponent<UIButtonMessage>();
        uint role_id = (uint)mmessage.data;

        // The base info arrives later through the callback, after the dialog has already been
        // closed by the call below. The chat panel is opened from that callback.
        LocalCacheInfoController.Instance.GetPlayerBaseInfo(role_id, OnPlayerBaseInfoGotForOpeningPrivateChat, null);

        OnClickCloseModelGO();
    }

    //用于打开到指定的私聊会话
    private void OnPlayerBaseInfoGotForOpeningPrivateChat(PlayerBaseInfo info, object obj)
    {
        //开启新界面
        GameObject modelGO = UnityEngine.Object.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_021XiaoXi_SiLiao)) as GameObject;
        // Opens the private chat panel on GS_UI_MODULE_3, above the layers used by this dialog,
        // and passes it the fetched base info.
        GameSceneController.Instance.ShowGO(0, GameSceneController.ANCHOR_LAYER.GS_UI_MODULE_3, modelGO);
        SingleChatPanel panel = modelGO.GetComponent<SingleChatPanel>();
        panel.SetPlayerInfo(info);
    }
}
