/*
 * Runs a modal dialog for redeeming a CD key. Awake registers the single instance and finds its
 * SpriteLink. Start wires the close and ok buttons to methods by name and fetches the key field.
 * The ok handler sends the typed key to the game server as a gift request, and OnGetSuccess closes
 * the dialog the same way the close button does.
 */
using UnityEngine;
using protocol;

public class CD_KeyModal : MonoBehaviour
{
    static CD_KeyModal instance;

    SpriteLink sl;
    UIInput input;

    public static CD_KeyModal Instance
    {
        get
        {
            return instance;
        }
    }

    void Awake()
    {
        instance = this;

        sl = gameObject.GetComponent<SpriteLink>();

    }

    void Start()
    {
        UIButtonMessage ubm = UIButtonMessage.AttachUIButtonMessageForGO(sl.GetButton("close").gameObject);
        ubm.target = gameObject;
        ubm.functionName = "OnClickClose";
        ubm = UIButtonMessage.AttachUIButtonMessageForGO(sl.GetButton("ok").gameObject);
        ubm.target = gameObject;
        ubm.functionName = "OnClickGetCDKeyGift";

        input = sl.GetTextField("key");
    }

    void OnDestroy()
    {
        instance = null;
    }

    void OnClickClose()
    {
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
    }

    private void OnClickGetCDKeyGift()
    {
        // input is assigned in Start, so this handler relies on Start having run; an empty or null
        // key sends nothing.
        string key = input.value;
        if (string.IsNullOrEmpty(key))
        {
            return;
        }
        CGGetCdKeyGiftReq req = new CGGetCdKeyGiftReq();
        req.cd_key = key;
        req.cd_type = (uint)EAwardDataCategory.CDKEY;

        GSNetManager.Instance.SendData("protocol.CGGetCdKeyGiftReq", req, false);
    }

    public void OnGetSuccess()
    {
        OnClickClose();
    }

    void Update()
    {

    }
}
