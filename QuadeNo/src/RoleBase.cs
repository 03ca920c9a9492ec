using Mono.Data.Sqlite;
using UnityEngine;

/// <summary>
/// Base character data; the atlas and sprite pairs name artwork for each screen where the character
/// is shown.
/// </summary>
public class RoleBase
{
    /// <summary>
    /// 0 is the default when no row has been applied.
    /// </summary>
    public uint m_ID = 0; //职业ID
    public uint m_Job = 0; //战士，辅助，射手
    public uint m_EquipId = 0; //EquipId
    public uint m_Gender = 0; //男，女，无性别
	public uint level = 0;
	// role info
	public string roleInfoAtlasPath;
	public string roleInfoSpriteName;
	// card develop
	public string cardDevelopAtlasPath;
	public string cardDevelopSpriteName;
	// friend
	public string friendAtlasPath;
	public string friendSpriteName;
	// role change
	public string chooseRoleAtlasPath;
	public string chooseRoleSpriteName;
	// dungeon battle
	public string challengeAtlasPath;
	public string challengeSpriteName;
	// role icon
    public string m_AtlasPath;
	// role icon
	public string iconAtlasPath;
	public string iconSpriteName;
	// role message
	public string talkAtlasPath;
	public string talkSpriteName;
	// role standing
	public string rolePrefabPath;
}
