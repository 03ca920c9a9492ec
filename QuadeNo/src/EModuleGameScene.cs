/// <summary>
/// Layers of the game scene's modules, by GameSceneController.ANCHOR_LAYER.
/// </summary>
public enum EModuleGameScene
{
    GS_EM_006_ZhenFaZhenJueShengJi = (int)GameSceneController.ANCHOR_LAYER.GS_UI_MAIN,
}
