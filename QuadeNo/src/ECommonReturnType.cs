/// <summary>
/// Result codes of checks that may refuse; 0 is success.
/// </summary>
public enum ECommonReturnType
{
    ECRT_Success = 0,
}
