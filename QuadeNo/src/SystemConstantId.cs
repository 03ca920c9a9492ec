using data;

/// <summary>
/// Server constants of the system screens, by their ids in data.EServerIntegerConstants.
/// </summary>
public enum SystemConstantId
{
    SC_CHANGENAME_CONSUME = (int)EServerIntegerConstants.SIC_ChangeName,
    SC_CHANGEICON_CONSUME = (int)EServerIntegerConstants.SIC_ChangeIcon,
}
