/// <summary>
/// Where the bag is shown in the game scene.
/// </summary>
public static class SceneAnchor
{
    /// <summary>
    /// Layers, by GameSceneController.ANCHOR_LAYER.
    /// </summary>
    public enum anchor
    {
        PanelBag = (int)GameSceneController.ANCHOR_LAYER.GS_UI_MAIN,
    }
}
