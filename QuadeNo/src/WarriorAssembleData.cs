/*
 * Plain holder of an element flag and a position, both public fields set by callers.
 */
using UnityEngine;

public class WarriorAssembleData
{
    public bool isElement;
    public uint pos;

    public WarriorAssembleData()
    {
    }

}
