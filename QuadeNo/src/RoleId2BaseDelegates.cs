using System.Collections.Generic;

/// <summary>
/// The callers waiting for one player's base info, and the server time the last of them asked.
/// </summary>
public class RoleId2BaseDelegates
{
    public uint sendTime;
    public List<SavedPlayerBaseInfoDelegateAndData> delAndSaveData = new List<SavedPlayerBaseInfoDelegateAndData>();
}
