using System.Collections.Generic;

/// <summary>
/// The adventures the player can go on: the standing ones (anecdotes, blood fight, mysterious
/// store, world boss, wrest slot, the feast) and the expert advice the server sends, which add
/// themselves. ClearInstance drops them all before the role data is loaded again.
/// </summary>
public class AdventureDataManager
{
    private static AdventureDataManager instance;
    public static AdventureDataManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new AdventureDataManager();
            }
            return instance;
        }
    }

    public static void ClearInstance()
    {
        instance = null;
    }

    /// <summary>
    /// Set once the mysterious store panel has been shown; the store then stops counting as open.
    /// </summary>
    public bool hasOpenMysteriousStorePanel = false;

    /// <summary>
    /// The types of the travelling shops announced (GCAppearNpcShopNtf); the store page asks for
    /// these.
    /// </summary>
    public List<uint> appearNpcShopTypes = new List<uint>();

    private List<IAdventureDataBase> allAdventures = new List<IAdventureDataBase>();

    /// <summary>
    /// Every adventure, the standing ones first.
    /// </summary>
    public List<IAdventureDataBase> AllAdventures
    {
        get { return allAdventures; }
    }

    private AdventureDataManager()
    {
        allAdventures.Add(new WuLinAnecdotesDataBase());
        allAdventures.Add(new BloodFightDataBase());
        allAdventures.Add(new MysteriousStoreDataBase());
        allAdventures.Add(new WorldBossDataBase());
        // The wrest slot page looks its time windows up by this slot type.
        WrestSlotData wrestSlot = new WrestSlotData();
        wrestSlot.wrestSlotType = (uint)EWrestSlotType.EWrestSlotType_WrestSlot;
        allAdventures.Add(wrestSlot);
        allAdventures.Add(new BaiJiaYanDataBase());
    }

    public void AddNewAdventure(IAdventureDataBase adventure)
    {
        allAdventures.Add(adventure);
    }

    /// <summary>
    /// How many adventures are open now.
    /// </summary>
    public int GetNowOpenAdventureCount()
    {
        int count = 0;
        for (int i = 0; i < allAdventures.Count; i++)
        {
            if (allAdventures[i].IsOpen())
            {
                count++;
            }
        }
        return count;
    }
}
