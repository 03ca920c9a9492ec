using System.Collections.Generic;

/// <summary>
/// 多侠客缘分
/// </summary>
public class MultiWarriorKarmaTemplate
{
	/// <summary>
	/// 缘分模板ID
	/// </summary>
	public uint   Id;
	
	/// <summary>
	/// 缘分效果类型
	/// </summary>
	public uint   effectType;
	
	/// <summary>
	/// 缘分效果值
	/// </summary>
	public uint   effectValue;		
	
	/// <summary>
	/// 缘分名称
	/// </summary>
	public string karmaName;

	/// <summary>
	/// 涉及的侠客组合
	/// </summary>
	public List<uint> warriors = new List<uint>();
}
