/*
 * Lets the player choose a new nickname. Awake shows the item cost and the current name,
 * OnClickUseNewNick checks the typed text and asks for confirmation, and OnConfirmChangeName sends
 * CGChangeNameReq to the game server. The name is held in newNick between the check and the
 * answer, because the input box is cleared as soon as the dialog opens.
 */
using UnityEngine;
using System.Collections.Generic;

public class ChangeNameController : IPanelBase
{
    private static ChangeNameController instance;
    public static ChangeNameController Instance
    {
        get { return instance; }
    }

    SpriteLink sl;

    UIInput newNickInput;

    /// <summary>
    /// Written on every use-button click and read by OnConfirmChangeName.
    /// </summary>
    string newNick = string.Empty;

    void Awake()
    {
        instance = this;
        sl = gameObject.GetComponent<SpriteLink>();

        UIButton closeBtn = sl.GetButton("closeBtn");
        UIButtonMessage message = UIButtonMessage.AttachUIButtonMessageForGO(closeBtn.gameObject);
        message.functionName = "OnCloseChangeName";
        message.target = gameObject;

        newNickInput = sl.GetTextField("newNick");

        // Same cost lookup as the icon panel but keyed by SC_CHANGENAME_CONSUME. The
        // changeName.desc arguments are the required amount, the item name and the count held.
        uint consumptionID = ConfigInstance.Instance().SCGetConstantValueById((uint)SystemConstantId.SC_CHANGENAME_CONSUME);
        ConsumptionTemplate consumptionTemplate = ConfigInstance.Instance().GetConsumption(consumptionID);
        if (consumptionTemplate == null)
        {
            sl.GetSpriteText("desc").text = string.Empty;
            Debug.LogError("Dont need consumption???");
        }
        else
        {
            data.PBUIntPair pair = consumptionTemplate.GetFirstConsumptionItem();
            if (pair == null)
            {
                sl.GetSpriteText("desc").text = string.Empty;
                Debug.LogError("Dont need consumption???");
            }
            else
            {
                ItemBase item = ConfigInstance.Instance().GetItem(pair.first);
                if (item == null) return;
                uint itemNum = HeroData.Instance.GetItem(pair.first);
                LanguageManager.Instance.SetSpriteTextWithStringId(sl.GetSpriteText("desc"), "changeName.desc", pair.second, item.m_ItemName, itemNum);
            }
        }

        // Shows the stored HeroName after conversion by GetStringFromUnicode.
        LanguageManager.Instance.SetSpriteText(sl.GetSpriteText("nowNick"), Utility.GetStringFromUnicode(HeroData.Instance.HeroName));

        UIButton usebtn = sl.GetButton("useBtn");
        message = UIButtonMessage.AttachUIButtonMessageForGO(usebtn.gameObject);
        message.functionName = "OnClickUseNewNick";
        message.target = gameObject;
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        instance = null;
    }

    private void OnCloseChangeName(GameObject go)
    {
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
    }

    private void OnClickUseNewNick(GameObject go)
    {
        newNick = newNickInput.value;
        // Checks run in the order empty, unchanged, then filtered. Each shows its own error and
        // stops at the first hit.
        if (string.IsNullOrEmpty(newNick))
        {
            GameSceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextById("changeName.error.nothing"), string.Empty);
            return;
        }

        if (newNick == HeroData.Instance.HeroName)
        {
            GameSceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextById("changeName.error.same"), string.Empty);
            return;
        }

        List<string> filters = ConfigInstance.Instance().GetAllNickNameFilter();
        foreach (string filter in filters)
        {
            // Any filter that appears anywhere in the name rejects it. With a filter ab, the name
            // xaby fails.
            if (newNick.IndexOf(filter) > -1)
            {
                GameSceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextById("changeName.error.illegal"), string.Empty);
                return;
            }
        }

        //normal string
        GameSceneController.Instance.ShowModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, true,
                        LanguageManager.Instance.GetTextByIdWithArgs("changeName.confirm.desc", newNick),
                        LanguageManager.Instance.GetTextById("static.cancel"),
                        LanguageManager.Instance.GetTextById("static.sure"),
                        OnConfirmChangeName, string.Empty);
        // Clearing the box does not lose the name, since newNick keeps it for OnConfirmChangeName.
        newNickInput.value = string.Empty;

    }
    private void OnConfirmChangeName(GameSceneController.ANCHOR_LAYER anchorlayer, ENModalButtonIndex idx)
    {
        // RIGHT is the static.sure button. Cancel only closes the dialog.
        if (idx == ENModalButtonIndex.RIGHT)
        {
            SendChangeNameReq(newNick);
        }
        GameSceneController.Instance.CloseModalDialog(anchorlayer);
    }

    private void SendChangeNameReq(string newNick)
    {
        protocol.CGChangeNameReq req = new protocol.CGChangeNameReq();
        req.name = newNick;
        GSNetManager.Instance.SendData("protocol.CGChangeNameReq", req, false);
    }
}
