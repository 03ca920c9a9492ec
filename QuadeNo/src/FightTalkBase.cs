using System.Collections.Generic;

/// <summary>
/// One step of a fight talk: its action type (1 a fighter talks, 3 fighters run in), the side it
/// belongs to (1 left, 2 right), the talking fighter's position and the language id of the words,
/// and the positions of the fighters that run in.
/// </summary>
public class FightTalkBase
{
    public uint id;
    public uint actionType;
    public uint fighterId;
    public uint pos;
    public string detailId;
    public List<uint> actionPos = new List<uint>();
}
