/// <summary>
/// Buttons of a native dialog: one OK button, or OK and Cancel.
/// </summary>
public enum MsgBoxButtonTpye
{
    MBBT_OkBtn = 0,
    MBBT_OkAndCancelBtn = (int)NativeInterface.DialogButton.DiaBtn_OK_Cancel,
}
