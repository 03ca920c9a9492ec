/// <summary>
/// Cameras of the game scene, by GameSceneController.CAMERA_LAYER.
/// </summary>
public static class UIStackType
{
    public const int EUIStackType_MainCamera = (int)GameSceneController.CAMERA_LAYER.GS_UI;
}
