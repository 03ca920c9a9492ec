/// <summary>
/// One error code: how it is shown (1 = error message) and the language id of its text.
/// </summary>
public class ErrorBase
{
    public uint id;
    public uint errorType;
    public string stringId;
}
