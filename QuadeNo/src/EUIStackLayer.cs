/// <summary>
/// Layers of the game scene, by GameSceneController.ANCHOR_LAYER.
/// </summary>
public enum EUIStackLayer
{
    EUIStackLayer_PublicInfo = (int)GameSceneController.ANCHOR_LAYER.GS_UI_MAIN,
}
