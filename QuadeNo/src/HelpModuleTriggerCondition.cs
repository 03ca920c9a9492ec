/// <summary>
/// What starts a tutorial module: a kind of event and its value, e.g. Cond_Level with the level,
/// Cond_FirstGotItem with the item id and the count got. condValue holds whatever the event names
/// (a number or an enum such as EUIPanelTypeForHelp); a module compares it after a cast.
/// </summary>
public class HelpModuleTriggerCondition
{
    public HelpModuleTriggerConditionType condType = HelpModuleTriggerConditionType.Cond_None;
    public object condValue;
    public int condValue_2;
}
