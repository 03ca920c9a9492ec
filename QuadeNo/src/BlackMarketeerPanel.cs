/*
 * Builds a two-tab panel reached through a static Instance. OnStart routes the close button to
 * OnClickClose and registers two toggle controls, each pairing a checkbox with a prefab path. It
 * then calls the inherited OnUIToggleSet to apply them. Awake has to run first, because OnStart
 * reads the SpriteLink that Awake caches.
 */
using UnityEngine;
using protocol;
using data;

public class BlackMarketeerPanel : ITogglePanelBase
{
    private static BlackMarketeerPanel instance = null;
    public static BlackMarketeerPanel Instance { get { return instance; } }

    //容器
    SpriteLink spritelink;



    void Awake()
    {
        instance = this;
        spritelink = gameObject.GetComponent<SpriteLink>();
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        // Clearing the static reference stops Instance from handing out a destroyed panel.
        instance = null;
    }


    protected override void OnStart()
    {
        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(spritelink.GetButton("closeBtn").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickClose";

        UIToggleControlGO controll = new UIToggleControlGO();
        controll.toggle = spritelink.GetCheckBox("exchange");
        controll.prefabPath = Consts.GamePrefabPath + Consts.GM_069HeiShiShangRen_Res;
        allToggleControlls.Add(controll);
        controll = new UIToggleControlGO();
        controll.toggle = spritelink.GetCheckBox("desc");
        controll.prefabPath = Consts.GamePrefabPath + Consts.GM_070QiMiBao;
        allToggleControlls.Add(controll);
        OnUIToggleSet();
    }

    void OnClickClose()
    {
        GameSceneController.Instance.DestroyGO(0, GameSceneController.ANCHOR_LAYER.GS_UI_MAIN);
    }
}
