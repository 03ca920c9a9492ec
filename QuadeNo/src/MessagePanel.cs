using UnityEngine;
using System.Collections.Generic;
using protocol;

/// <summary>
/// The message centre: tabs for system messages, world chat and private chats, each a page made
/// the first time it is chosen. The single live instance is exposed through Instance, so the chat
/// data can tell whether a tab is being read and have the unread badges redrawn.
/// </summary>
public class MessagePanel : ITogglePanelBase
{
    private static MessagePanel instance;
    public static MessagePanel Instance
    {
        get { return instance; }
    }

    /// <summary>
    /// The message type of each tab, in tab order; the "num" badges follow the same order.
    /// </summary>
    private static readonly EMessageType[] TAB_TYPES = { EMessageType.MT_System, EMessageType.MT_World, EMessageType.MT_Private };

    private SpriteLink spriteLink;
    private Transform[] numTrans;

    void Awake()
    {
        instance = this;
        spriteLink = gameObject.GetComponent<SpriteLink>();
        UIButtonMessage closeMsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
        closeMsg.target = gameObject;
        closeMsg.functionName = "OnClickClose";
        numTrans = spriteLink.GetTransformArr("num");
    }

    protected override void OnStart()
    {
        base.OnStart();
        UIToggleControlGO item = new UIToggleControlGO();
        item.toggle = spriteLink.GetCheckBox("system");
        item.prefabPath = Consts.GamePrefabPath + Consts.GM_021XiaoXi_01System;
        allToggleControlls.Add(item);

        item = new UIToggleControlGO();
        item.toggle = spriteLink.GetCheckBox("world");
        item.prefabPath = Consts.GamePrefabPath + Consts.GM_021XiaoXi_02World;
        allToggleControlls.Add(item);

        item = new UIToggleControlGO();
        item.toggle = spriteLink.GetCheckBox("private");
        item.prefabPath = Consts.GamePrefabPath + Consts.GM_021XiaoXi_03Private;
        allToggleControlls.Add(item);

        OnUIToggleSet();
        RefreshSpec();
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        instance = null;
    }

    /// <summary>
    /// True while the tab of this type is the page in view.
    /// </summary>
    public bool IsSubPanelShowing(EMessageType type)
    {
        GameObject showing = NowShowingControlGO;
        if (showing == null)
        {
            return false;
        }
        int index = System.Array.IndexOf(TAB_TYPES, type);
        return index >= 0 && index < allToggleControlls.Count && allToggleControlls[index].go == showing;
    }

    /// <summary>
    /// Redraws the unread badge of every tab; a tab with nothing unread hides its badge.
    /// </summary>
    public override void RefreshSpec()
    {
        base.RefreshSpec();
        if (numTrans == null)
        {
            return;
        }
        for (int i = 0; i < TAB_TYPES.Length && i < numTrans.Length; i++)
        {
            int count = ChatDataManager.Instance.GetNotViewedMsgCount(TAB_TYPES[i]);
            numTrans[i].gameObject.SetActive(count > 0);
            if (count > 0)
            {
                numTrans[i].FindChild("Num").GetComponent<UILabel>().text = string.Empty + count;
            }
        }
    }

    void OnClickClose(GameObject go)
    {
        GameSceneController.Instance.DestroyGO(0, (uint)GameSceneController.ANCHOR_LAYER.GS_UI_MAIN);
    }
}
