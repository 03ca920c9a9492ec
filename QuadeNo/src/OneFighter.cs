using UnityEngine;
using System.Collections.Generic;

public class OneFighter : MonoBehaviour
{
	private const string DEFAULT_FIGHT_CHAR = "P05";

    /// <summary>
    /// The is left.
    /// </summary>
	public bool isLeft;

    /// <summary>
    /// The has dead charactor.
    /// </summary>
	bool hasDeadCharactor;

	
	public data.PBHero leaderHero;
    public UnityEngine.Transform fightRoleAnchor;
    /// <summary>
    /// The num of the init charactor.
    /// </summary>
	public uint initCharsNum;

    /// <summary>
    /// The num of the birth charactor.
    /// </summary>
	public uint birthCharsNum;

    /// <summary>
    /// The fighter level.
    /// </summary>
    public uint fighterLevel;
    /// <summary>
    /// The fighter vip level.
    /// </summary>
    public uint fighterVipLevel;
    /// <summary>
    /// The name of the fighter nick.
    /// </summary>
    public string fighterNick = string.Empty;

    /// <summary>
    /// The position of the leader.
    /// </summary>
    public uint _leaderPos;

    private uint formBookId;
    private uint formBookLevel;

    /// <summary>
    /// The fight charactors.
    /// </summary>
	public Dictionary<uint, OneCharactor> fightCharactors = new Dictionary<uint, OneCharactor>();

    /// <summary>
    /// The fight cards.
    /// </summary>
	private Dictionary<uint, data.PBFighter> _fightCards = new Dictionary<uint, data.PBFighter>();
	private List<uint> fightWarriorIds = new List<uint>();
    /// <summary>
    /// The element cards.
    /// </summary>
	private Dictionary<uint, data.PBFighter> _elementCards = new Dictionary<uint, data.PBFighter>();
	
	private data.PBFightFormation _formationInfo;

	/// <summary>
	/// Attach OneFighter to GameObject.
	/// </summary>
	/// <param name='go'>
	/// GameObject which base on.
	/// </param>
	/// <param name='formation'>
	/// Formation info.
	/// </param>
	/// <param name='isLeft'>
	/// Is left?
	/// </param>
    public static OneFighter AttachToGO(GameObject go, data.PBFightFormation formation, bool isLeft)
    {
		//Clear mirror when changing fighter
		OneFighter oneFight = go.GetComponent<OneFighter>();
        if (null != oneFight)
        {
			
			// Character objects are separate instances that are not children of this object, so
			// they are destroyed by hand before the component is replaced.
			foreach(OneCharactor oneChar in oneFight.fightCharactors.Values)
			{
				if (null != oneChar && null != oneChar.gameObject)
                {
					Destroy(oneChar.gameObject);
				}
			}
			oneFight.fightCharactors.Clear();
            Destroy(oneFight);
        }

		
		//Change the fightRole
		oneFight = go.AddComponent<OneFighter>();
		oneFight.leaderHero = formation.master;
		oneFight._formationInfo = formation;
		oneFight._leaderPos = formation.hero;
		
		//Init cards
		oneFight._fightCards.Clear();
		oneFight.fightWarriorIds.Clear();
		// Nine slots are indexed by pos. An empty slot holds template id 0.
		for (int i = 0; i < 9; i++)
		{
			oneFight.fightWarriorIds.Add(0);
		}
		for (int i = 0; i < formation.fighters.Count; i++)
		{
			// The card is stored before the range check, so a bad pos still leaves a card in
			// _fightCards. AttachToGO then returns null without calling Init.
			oneFight._fightCards[formation.fighters[i].pos] = formation.fighters[i];
			if (oneFight.fightWarriorIds.Count <= formation.fighters[i].pos)
			{
				Debug.LogError("Wrong config! Pos is bigger than 9!");
				return null;
			}
			oneFight.fightWarriorIds[(int)formation.fighters[i].pos] = formation.fighters[i].template_id;
		}

		//Init element cards
		oneFight._elementCards.Clear();
		for (int i = 0; i < formation.five_element_fighters.Count; i++)
		{
			oneFight._elementCards[formation.five_element_fighters[i].pos] = formation.five_element_fighters[i];
		}

		//Form book
		oneFight.formBookId = formation.form_book_id;
		oneFight.formBookLevel = formation.form_book_level;

		oneFight.isLeft = isLeft;

		oneFight.Init();
		
		return oneFight;
    }
	
	
	/// <summary>
	/// Reading returns true at most once per death and clears the flag, so a second read gives
	/// false.
	/// </summary>
	public bool hasDeadCharactorInDefender
	{
		get
		{
			if(hasDeadCharactor)
			{
				hasDeadCharactor = false;
				return true;
			}
			return hasDeadCharactor;
		}

		set
		{
			hasDeadCharactor = value;
		}
	}

	/// <summary>
	/// Init this instance.
	/// </summary>
	public void Init()
	{
        // One character object is created per occupied position, keyed by pos the same way as
        // _fightCards.
        foreach (uint item in this._fightCards.Keys)
        {
            GameObject go = UnityEngine.Object.Instantiate(
                ResourceLoader.GetPrefab( Consts.GamePrefabPath + Consts.GM_03FightCharactor)) as GameObject;
            OneCharactor oneCharac = OneCharactor.AttachToGO(go,this._fightCards[item] , this);
            fightCharactors[item] = oneCharac;
        }
	}
	
	/// <summary>
	/// Gets the warrior id.
	/// </summary>
	/// <returns>
	/// The warrior id.
	/// </returns>
	public List<uint> GetWarriorIds()
	{
		return fightWarriorIds;
	}

    /// <summary>
    /// A position out of range logs an error and returns 0, the same as an empty slot.
    /// </summary>
    public uint GetWarriorIdByPos(uint pos)
    {
        int fightPos = (int)pos;
        if (fightPos >= fightWarriorIds.Count)
        {
            Debug.LogError("error warrior pos:" + pos);
            return 0;
        }

        return fightWarriorIds[fightPos];
    }
	
	/// <summary>
	/// Gets the element card by position.
	/// </summary>
	/// <returns>
	/// The element card by position.
	/// </returns>
	/// <param name='pos'>
	/// Position.
	/// </param>
	public data.PBFighter GetElementCardByPos(uint pos)
	{
		if (!_elementCards.ContainsKey(pos))
		{
			return null;
		}
		return _elementCards[pos];
	}
	
	/// <summary>
	/// Gets the fight card by position.
	/// </summary>
	/// <returns>
	/// The fight card by position.
	/// </returns>
	/// <param name='pos'>
	/// Position.
	/// </param>
	public data.PBFighter GetFightCardByPos(uint pos)
	{
		if (!_fightCards.ContainsKey(pos))
		{
			return null;
		}
		return _fightCards[pos];
	}
	
	/// <summary>
	/// Checks the fight warrior.
	/// </summary>
	/// <returns>
	/// The fight warrior.
	/// </returns>
	/// <param name='templateId'>
	/// Template Id.
	/// </param>
	public bool CheckFightWarrior(uint templateId)
	{
		// Also true for templateId 0 whenever any slot is empty.
		return fightWarriorIds.Contains(templateId);
	}
	
	
	/// <summary>
	/// Gets the position by warrior.
	/// </summary>
	/// <returns>
	/// The position by warrior.
	/// </returns>
	/// <param name='templateId'>
	/// Template Id.
	/// </param>
	public uint GetPosByWarrior(uint templateId)
	{
		// Returns the first match. An unknown template id gives 0, which cannot be told apart from
		// position 0.
		for (int i = 0; i < this._formationInfo.fighters.Count; i++)
		{
			if (this._formationInfo.fighters[i].template_id == templateId)
			{
				return this._formationInfo.fighters[i].pos;
			}
		}
		return 0;
	}
}
