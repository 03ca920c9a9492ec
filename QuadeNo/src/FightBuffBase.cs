using System;
using System.Collections.Generic;
using data;

/// <summary>
/// One fight buff: a value for every buff parameter, 0 for the parameters it does not raise.
/// </summary>
public class FightBuffBase
{
    public uint id;
    public Dictionary<EFightBuffParams, uint> allFightBuffVals = new Dictionary<EFightBuffParams, uint>();

    public FightBuffBase()
    {
        foreach (EFightBuffParams param in Enum.GetValues(typeof(EFightBuffParams)))
        {
            allFightBuffVals[param] = 0;
        }
    }
}
