using System.Collections.Generic;
using System;
using System.Collections;

/// <summary>
/// Process-wide session data for the logged-in account; it lives in memory only and is never
/// persisted.
/// </summary>
public class StoredData
{
    #region Attributes
    private static StoredData instance;
    private Hashtable keyValues = new Hashtable();
    #endregion
    #region Operations

    /// <summary>
    /// 对该类实例化，获取对象
    /// <returns>返回该类实例</returns>
    /// </summary>
    public static StoredData Instance()
    {
        // Not thread-safe; it is meant for use from the main thread.
        if (instance == null)
        {
            instance = new StoredData();
        }
        return instance;
    }

    /// <summary>
    /// 保存帐号登陆后的会话Id
    /// <param name="Id"></param>
    /// </summary>
    public string SessionId { get; set; }

    /// <summary>
    /// 保存角色列表中选中角色的Id
    /// <param name="Id"></param>
    /// </summary>
    public uint RoleId { get; set; }

    /// <summary>
    /// 以键值对的格式保存数据
    /// <param name="key">键名</param>
    /// <param name="value">键值</param>
    /// </summary>
    public void StoreKeyValue(string key, string val)
    {
        // Overwrites an existing key, so the last store wins.
        if (keyValues.Contains(key))
        {
            keyValues[key] = val;
        }
        else
        {
            keyValues.Add(key, val);
        }
    }

   /// <summary>
   /// 以键值对的格式保存数据
   /// <param name="key">键名</param>
   /// <param name="value">object 为其他格式</param>
   /// </summary>
    public void StoreKeyObjValue(string key, object val)
    {
        if (keyValues.Contains(key))
        {
            keyValues[key] = val;
        }
        else
        {
            keyValues.Add(key, val);
        }
    }
       
    /// <summary>
    /// 在所有以键值对的方式存储的数据中，查找匹配键名
    /// <param name="key">查找的键名</param>
    /// <returns>返回该键名对应的键值</returns>
    /// </summary>
    public string GetValueByKey(string key)
    {
        if (keyValues.Contains(key))
        {
            // Returns null, not empty, when the key holds a non-string object.
            return keyValues[key] as string;
        }
        // A missing key gives string.Empty, so a stored empty string cannot be told apart from a
        // missing key.
        return string.Empty;
    }
    
    /// <summary>
     /// 在所有以键值对的方式存储的数据中，查找匹配键名
     /// <param name="key">查找的键名</param>
     /// <returns>返回该键名对应的键值 为其他格式</returns>
     /// </summary>
    public object GetObjValueByKey(string key)
    {
        if (keyValues.Contains(key))
        {
            return keyValues[key];
        }
        // A missing key and a stored null both give null.
        return null;
    }

    /// <summary>
    /// 保存进入游戏后所在的服务器Id
    /// <param name="id">服务器Id</param>
    /// </summary>
    public uint NowServerId { get; set; }

    /// <summary>
    /// 保存进入游戏后所在的服务器名称
    /// <param name="name">服务器名</param>
    /// </summary>
    public string NowServerName { get; set;}

    /// <summary>
    /// 保存该帐号下的角色列表
    /// <param name="list">角色列表</param>
    /// </summary>
    public List<protocol.PBLoginRoleListItemTransfer> RoleList { get; set; }
    #endregion
}
