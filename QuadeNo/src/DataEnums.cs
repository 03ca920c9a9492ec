namespace data
{
    /// <summary>
    /// 客户端保存的布尔值
    /// </summary>
    public enum EBoolean
    {
        False = 0,
        True = 1,
    }

    /// <summary>
    /// 客户端存在服务器上的设置项 (CGSetGameSettingReq 的 id)
    /// </summary>
    public enum EClientSaveData
    {
        FightSpeed = 1,
        HelpModuleCompleted = 2,
        NowHelpModule = 3,
        NowHelpStep = 4,
        LastDungeon = 5,
        LastHardDungeon = 6,
    }

    /// <summary>
    /// 客户端自己显示的系统错误码 (ErrorConfig 的 id)
    /// </summary>
    public enum ESystemMessageCodes
    {
        ROLE_GOLD_NOT_ENOUGH = 1001,
    }
}
