/// <summary>
/// Action types of the fight talk table; ETT_Action is a line spoken before the fight.
/// </summary>
public enum ETalkType
{
    ETT_Action = 1,
}
