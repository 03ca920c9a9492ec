using UnityEngine;
using System.Collections.Generic;
using data;
using protocol;

/// <summary>
/// The private chat page of the message centre: one row per player chatted with, newest first,
/// with the last line and the unread count. A row opens the chat with that player or deletes it.
/// The single live instance is exposed through Instance so new private lines can redraw it.
/// </summary>
public class MessageSubPrivate : IPanelBase
{
    private static MessageSubPrivate instance = null;
    public static MessageSubPrivate Instance
    {
        get { return instance; }
    }

    /// <summary>
    /// The most chats listed.
    /// </summary>
    private const int MAX_CHAT_NUM = 50;

    private SpriteLink spriteLink;
    private ScrollList chatList;
    private uint selfRoleId;

    /// <summary>
    /// The rows made so far; rows past the chats listed are hidden and kept for later.
    /// </summary>
    private List<GameObject> rows = new List<GameObject>();

    void Awake()
    {
        instance = this;
        spriteLink = gameObject.GetComponent<SpriteLink>();
        chatList = spriteLink.GetScroll("list");
        selfRoleId = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_RoleId);
    }

    protected override void OnStart()
    {
        base.OnStart();
        RefreshChatList();
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        instance = null;
    }

    /// <summary>
    /// Called when the tab is shown and when a chat has been read.
    /// </summary>
    public override void RefreshSpec()
    {
        base.RefreshSpec();
        RefreshChatList();
    }

    /// <summary>
    /// A new line may start a chat or change a row's last line and unread count.
    /// </summary>
    public void OnRecvMessage(MessageData md, bool isLocal)
    {
        RefreshChatList();
    }

    private void RefreshChatList()
    {
        if (chatList == null)
        {
            return;
        }
        List<MessageData> chats = ChatDataManager.Instance.SelectMessageDesc(EMessageType.MT_Private, MAX_CHAT_NUM, 0);
        if (chats == null)
        {
            chats = new List<MessageData>();
        }
        GameObject prefab = ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_021XiaoXi_Private_Res);
        for (int i = 0; i < chats.Count; i++)
        {
            if (i >= rows.Count)
            {
                GameObject row = UIHelper.AddChild(chatList.grid.gameObject, prefab);
                row.name = "chat " + i;
                rows.Add(row);
            }
            rows[i].SetActive(true);
            SetRow(rows[i], chats[i]);
        }
        for (int i = chats.Count; i < rows.Count; i++)
        {
            rows[i].SetActive(false);
        }
        chatList.grid.Reposition();
    }

    /// <summary>
    /// The other player of a line is its target when this role sent it, otherwise its sender. The
    /// name is filled when that player's info arrives.
    /// </summary>
    private void SetRow(GameObject row, MessageData md)
    {
        uint roleId = md.msg.sender == selfRoleId ? md.msg.target : md.msg.sender;
        SpriteLink link = row.GetComponent<SpriteLink>();
        link.GetSpriteText("name").text = string.Empty;
        LanguageManager.Instance.SetSpriteText(link.GetSpriteText("content"), ChatDataManager.ProccessMessageData(md.msg.message));
        link.GetSpriteText("time").text = Utility.UTCToTimeString((int)md.msg.timestamp, "yyyy-MM-dd HH:mm:ss");

        uint unread = ChatDataManager.Instance.GetNotViewedPrivateChat(roleId);
        link.GetTransform("unread").gameObject.SetActive(unread > 0);
        link.GetSpriteText("num").text = string.Empty + unread;

        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(link.GetButton("btn").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickChat";
        msg.data = roleId;

        msg = UIButtonMessage.AttachUIButtonMessageForGO(link.GetButton("delete").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickDelete";
        msg.data = roleId;

        LocalCacheInfoController.Instance.GetPlayerBaseInfo(roleId, OnRowPlayerInfoGot, link.GetSpriteText("name"));
    }

    private void OnRowPlayerInfoGot(PlayerBaseInfo info, object obj)
    {
        UILabel nameLabel = obj as UILabel;
        // The row may have been taken away before the info came.
        if (info == null || nameLabel == null)
        {
            return;
        }
        LanguageManager.Instance.SetSpriteText(nameLabel, Utility.GetStringFromUnicode(info.baseInfo.nick));
    }

    private void OnClickChat(GameObject go)
    {
        uint roleId = (uint)go.GetComponent<UIButtonMessage>().data;
        LocalCacheInfoController.Instance.GetPlayerBaseInfo(roleId, OnPlayerBaseInfoGotForPrivateChat);
    }

    private void OnPlayerBaseInfoGotForPrivateChat(PlayerBaseInfo info, object obj)
    {
        if (info == null)
        {
            return;
        }
        GameObject go = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_021XiaoXi_SiLiao)) as GameObject;
        GameSceneController.Instance.ShowGO(GameSceneController.AnchorPos.UPPER_LEFT, GameSceneController.ANCHOR_LAYER.GS_UI_MODULE_4, go);
        SingleChatPanel p = go.GetComponent<SingleChatPanel>();
        p.SetPlayerInfo(info);
    }

    /// <summary>
    /// Deletes the stored lines of the chat, its voice files and its unread count.
    /// </summary>
    private void OnClickDelete(GameObject go)
    {
        uint roleId = (uint)go.GetComponent<UIButtonMessage>().data;
        ChatDataManager.Instance.RemoveSinglePrivateChat(roleId);
        RefreshChatList();
        if (MessagePanel.Instance != null)
        {
            MessagePanel.Instance.RefreshSpec();
        }
    }
}
