/// <summary>
/// What moves a tutorial step on: a kind of event and, when the step names one, its value (e.g.
/// the name of the protocol message that must arrive). A null value accepts any event of the kind.
/// </summary>
public class HelpStepTriggerCondition
{
    public HelpStepTriggerConditionType condType = HelpStepTriggerConditionType.Cond_None;
    public object condValue;
}
