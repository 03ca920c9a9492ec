/// <summary>
/// Which side of the highlighted button a tutorial step's text sits on.
/// </summary>
public enum BtnOffsetType
{
    BT_None,
    BT_Left,
    BT_Right,
}
