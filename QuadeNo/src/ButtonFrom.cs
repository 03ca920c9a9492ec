/// <summary>
/// Where the button a tutorial step points at is found.
/// </summary>
public enum ButtonFrom
{
    ButtonFrom_MainUI,
    ButtonFrom_MainUISubTransform,
    ButtonFrom_Panel,
    ButtonFrom_PanelSubTransform,
    ButtonFrom_ScrollList,
    ButtonFrom_TogglePanel,
    ButtonFrom_TogglePanelScrollList,
    ButtonFrom_ModuleDialog,
    ButtonFrom_ModuleDialog_2,
    ButtonFrom_FightModalDialog,
    ButtonFrom_AnimAnchor,
    ButtonFrom_BagWithTemplateId,
    ButtonFrom_QiYuPanel,
    ButtonFrom_QiYuScrollList,
}
