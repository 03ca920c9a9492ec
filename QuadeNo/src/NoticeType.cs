/// <summary>
/// Text sizes of the notices GameSceneController.ShowNotice shows.
/// </summary>
public enum NoticeType
{
    NT_SysNotice = 26,
}
