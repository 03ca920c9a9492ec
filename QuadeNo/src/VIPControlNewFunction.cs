/// <summary>
/// A VIP privilege as the VIP panels list it: switch or parameter, the language id of its text
/// and its parameter.
/// </summary>
public class VIPControlNewFunction
{
    public data.EVIPControlType m_ControlType;
    public uint m_VIPLevel;
    public data.EVIPControlVarType m_VIPControlType;
    public string m_VIPDescStringId;
    public uint m_VIPParam;
}
