/// <summary>
/// Cameras of the game scene, by GameSceneController.CAMERA_LAYER.
/// </summary>
public enum EGUIWindow
{
    Window_GamePlay = (int)GameSceneController.CAMERA_LAYER.GS_UI,
}
