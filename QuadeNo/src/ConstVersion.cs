using UnityEngine;

/// <summary>
/// Version define
/// 只在配置表改变时修改CONFIG_DB_VERSION
/// 只在指令改变时修改PROTO_LIB_VERSION
/// LUA脚本改变时修改LUA_SCRIPT_VERSION
/// </summary>
public class ConstVersion
{
    /// <summary>
    /// Raise the matching constant whenever that content changes.
    /// </summary>
    public const int CONFIG_DB_VERSION = 38; //db以前的版本手动增加
    public const int LUA_SCRIPT_VERSION = 35;// lua以前的版本手动增加
    public const int WORLD_CHAT_VERSION = 7;
    public const int PRIVATE_CHAT_VERSION = 7;
    public const int GUILD_CHAT_VERSION = 7;
    public const int SYS_MSG = 7;
}
