/// <summary>
/// One price step of a fast buy: what the buy costs (a consumption id) and how much it gives.
/// </summary>
public class FastBuyBase
{
    public uint id;
    public uint buyType;
    public uint times;
    public uint consumptionId;
    public uint val;
}
