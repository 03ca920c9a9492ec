/// <summary>
/// One row of the gem table, filled by GemConfig.
/// </summary>
public class GemBase
{
    public uint Id;
    public uint level;
    /// <summary>
    /// The EWarriorIntProps value the gem raises.
    /// </summary>
    public uint propType;
    public uint propValue;
    /// <summary>
    /// The gem needNum of these combine into; 0 for none.
    /// </summary>
    public uint afterGemId;
    public uint needNum;
    public uint price;
}
