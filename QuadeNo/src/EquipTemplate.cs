/*
 * Holds one template's numeric fields as public data, with no methods or logic of its own.
 */
using data;
using QuadeNo;
using UnityEngine;

public class EquipTemplate
{
    public uint Id;
    public uint equipType;
    public uint primiStar;
    public uint maxStarCount;
    public uint propType1;
    public uint primiVal1;
    public uint propType2;
    public uint primiVal2;
    public float growthVal;
    public uint otherPropType;
    public uint holeCount;
    public uint priceBase;
    public uint priceGrowth;
    public float growthQuality;
}
