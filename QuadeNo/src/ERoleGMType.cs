using data;

/// <summary>
/// GM types of a role; the same values as data.EGMType.
/// </summary>
public enum ERoleGMType
{
    ERoleGMType_GM = (int)EGMType.GMT_GM,
}
