using System.Collections.Generic;

/// <summary>
/// The callers waiting for one player's full profile, and the server time the last of them asked.
/// </summary>
public class RoleId2AllDelegates
{
    public uint sendTime;
    public List<SavedPlayerAllInfoDelegateAndData> delAndSaveData = new List<SavedPlayerAllInfoDelegateAndData>();
}
