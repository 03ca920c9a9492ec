/// <summary>
/// Names of the game scene's screens.
/// </summary>
public static class SceneDefine
{
    /// <summary>
    /// The layer each screen is shown on, by GameSceneController.ANCHOR_LAYER: the warrior card
    /// show is an animation, the others are panels.
    /// </summary>
    public enum EGameUIIndex
    {
        DIZISHOW = (int)GameSceneController.ANCHOR_LAYER.GS_UI_ANIM,
        WAR_DETAIL = (int)GameSceneController.ANCHOR_LAYER.GS_UI_MAIN,
        ACUPOINT_UPGRADE = (int)GameSceneController.ANCHOR_LAYER.GS_UI_MAIN,
    }
}
