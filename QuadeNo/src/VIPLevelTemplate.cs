/// <summary>
/// One VIP level and the VIP exp (gold recharged) it needs.
/// </summary>
public class VIPLevelTemplate
{
    public uint m_VIPLevel;
    public uint m_NeedMoney;
}
