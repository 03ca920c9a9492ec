/// <summary>
/// Layers of the game scene, by GameSceneController.ANCHOR_LAYER.
/// </summary>
public static class ENGSVisualZOrder
{
    public const int VZ_UI_ANIM = (int)GameSceneController.ANCHOR_LAYER.GS_UI_ANIM;
}
