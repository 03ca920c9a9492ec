/*
 * Runs the store window: it binds the close and recharge buttons, registers a single store tab
 * backed by a prefab path, and shows the hero's gold. A static Instance points at the live panel
 * from Awake until OnDestroyCallBack clears it. OnStart registers the toggle entry first, then
 * calls OnUIToggleSet, then Refresh.
 */
using System;
using UnityEngine;
using protocol;

public class StorePanel : ITogglePanelBase
{
    private static StorePanel instance = null;

    public static StorePanel Instance
    {
        get { return instance; }
    }

    private uint needItemId;
    public uint NeedItemId
    {
        get { return needItemId; }
        set { needItemId = value; }
    }

    public enum StorePanelIndex
    {
        Store = 0,
    }

    private SpriteLink spriteLink = null;
    private UILabel goldLabel;
    private void Awake()
    {
        instance = this;
        spriteLink = base.gameObject.GetComponent<SpriteLink>();
        goldLabel = spriteLink.GetSpriteText("gold");

        // Both buttons reach their handlers on this object by method name, so these strings must
        // match the method names below.
        UIButton ba = spriteLink.GetButton("closeBtn");
        UIButtonMessage bm = UIButtonMessage.AttachUIButtonMessageForGO(ba.gameObject);
        bm.functionName = "OnClickClose";
        bm.target = base.gameObject;

        ba = spriteLink.GetButton("chargeBtn");
        bm = UIButtonMessage.AttachUIButtonMessageForGO(ba.gameObject);
        bm.functionName = "OnClickRecgarge";
        bm.target = base.gameObject;
    }

    protected override void OnStart()
    {
        base.OnStart();

        UIToggleControlGO tc = new UIToggleControlGO();
        tc.toggle = spriteLink.GetCheckBox("store");
        // The store tab's content is the shop prefab, loaded by path through the toggle base
        // class.
        tc.prefabPath = Consts.GamePrefabPath + Consts.GM_022ShangCheng_02ShangCheng;
        allToggleControlls.Add(tc);

        OnUIToggleSet();

        Refresh();
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        // Clearing the static reference stops callers of Instance from reaching a destroyed panel.
        instance = null;
    }

    public override void Refresh()
    {
        base.Refresh();
        // Rewrites the gold label from HeroData on each call, so calling Refresh after a gold
        // change updates the display.
        goldLabel.text = "" + HeroData.Instance.GetRoleGold();
    }

    private void OnClickRecgarge(UnityEngine.GameObject obj)
    {
        GameObject go = UnityEngine.Object.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_043ChongZhi)) as GameObject;
        // The recharge window opens on GS_UI_MODULE_2, the same layer that OnClickClose destroys.
        GameSceneController.Instance.ShowGO(0, GameSceneController.ANCHOR_LAYER.GS_UI_MODULE_2, go);
    }

    private void OnClickClose(UnityEngine.GameObject go)
    {
        GameSceneController.Instance.DestroyGO(0, GameSceneController.ANCHOR_LAYER.GS_UI_MODULE_2);
    }
}
