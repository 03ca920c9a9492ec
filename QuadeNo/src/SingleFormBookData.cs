/// <summary>
/// One property line of a formation book: the stat it raises (an EWarriorIntProps value, 0 for
/// none), its value at the first level, its growth per level, and whether the value is a
/// percentage stored in hundredths of a percent.
/// </summary>
public class SingleFormBookData
{
    public uint propType;
    public int primiValue;
    public int growthValue;
    public bool addRatio;
}
