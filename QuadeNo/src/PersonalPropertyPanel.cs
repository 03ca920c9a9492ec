/*
 * Personal info window with two tabs, property and title. Each tab pairs a checkbox with a prefab
 * path and is handed to the ITogglePanelBase logic through allToggleControlls and OnUIToggleSet.
 * On start the window also reports a first-open trigger to HelpManager.
 */
using UnityEngine;

public class PersonalPropertyPanel : ITogglePanelBase
{
    private static PersonalPropertyPanel instance;
    public static PersonalPropertyPanel Instance { get { return instance; } }

    SpriteLink spriteLink;

    void Awake()
    {
        instance = this;
        spriteLink = gameObject.GetComponent<SpriteLink>();
        UIButtonMessage message = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
        message.target = gameObject;
        message.functionName = "OnClickClose";
    }

    protected override void OnStart()
    {
        base.OnStart();

        // If the object has no SpriteLink, no tabs are registered and no help trigger fires.
        if (spriteLink == null) return;
        UIToggleControlGO propControl = new UIToggleControlGO();
        propControl.toggle = spriteLink.GetCheckBox("property");
        propControl.prefabPath = Consts.GamePrefabPath + Consts.GM_031GeRenShuXing_01ShuXing;
        // Each UIToggleControlGO pairs one checkbox with the prefab it shows.
        this.allToggleControlls.Add(propControl);

        propControl = new UIToggleControlGO();
        propControl.toggle = spriteLink.GetCheckBox("title");
        propControl.prefabPath = Consts.GamePrefabPath + Consts.GM_031GeRenShuXing_02Title;
        this.allToggleControlls.Add(propControl);

        OnUIToggleSet();

        // The trigger is skipped when HelpManager has no instance.
        if (HelpManager.Instance() != null)
        {
            HelpModuleTriggerCondition condition = new HelpModuleTriggerCondition();
            condition.condType = HelpModuleTriggerConditionType.Cond_FirstOpenUI;
            condition.condValue = EUIPanelTypeForHelp.PersonalInfo;
            HelpManager.Instance().OnModuleTrigger(condition);
        }
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        instance = null;
    }

    private void OnClickClose(GameObject obj)
    {
        GameSceneController.Instance.DestroyGO(0, 8);
    }
}
