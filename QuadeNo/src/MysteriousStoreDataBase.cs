/*
 * Adventure entry for the mysterious store: enabled once hero level reaches the level from
 * constant 32000, and open only while the store panel hasn't been opened yet.
 */
using UnityEngine;

public class MysteriousStoreDataBase : IAdventureDataBase
{
	public EAdventureType AdventureType
	{
		get
		{
			return this.type;
		}
		set
		{
			this.type = value;
		}
	}

	public string SpriteName
	{
		get
		{
			return this.spriteName;
		}
		set
		{
			this.spriteName = value;
		}
	}

	public MysteriousStoreDataBase()
	{
		this.AdventureType = EAdventureType.MysteriousStore;
		this.openLevel = ConfigInstance.Instance().SCGetConstantValueById(32000u);
	}

	public override bool IsOpen()
	{
		return !AdventureDataManager.Instance.hasOpenMysteriousStorePanel && this.Enable();
	}

	public override bool Enable()
	{
		return this.openLevel <= HeroData.Instance.HeroLevel;
	}
}
