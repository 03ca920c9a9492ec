/// <summary>
/// Layers of the game scene, by GameSceneController.ANCHOR_LAYER.
/// </summary>
public enum EUILayerOrder
{
    Layer_Popup = (int)GameSceneController.ANCHOR_LAYER.GS_UI_MAIN,
}
