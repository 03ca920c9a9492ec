/// <summary>
/// The kinds of adventure entry, numbered in the order of their pages (011QiYu_03 to _08), the
/// feast (011QiYu_02) after them. The number is what OpenPanelConfig and the jump buttons pass to
/// AdventurePanel.SetStartAdventureType.
/// </summary>
public enum EAdventureType
{
    None = 0,
    Teach = 1,
    Anecdotes = 2,
    WorldBoss = 3,
    BloodFight = 4,
    WrestSlot = 5,
    MysteriousStore = 6,
    BaiJiaYan = 7,
}
