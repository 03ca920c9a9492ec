/// <summary>
/// One tutorial step: what it shows (content), the event that finishes it and the event that
/// moves on to the next step, and where it sits among the checkpoints a broken tutorial resumes
/// from.
/// </summary>
public class HelpStep
{
    public HelpStepType stepType = HelpStepType.None;
    public HelpStepContent content = new HelpStepContent();
    public HelpStepTriggerCondition finishStepCond = new HelpStepTriggerCondition();
    public HelpStepTriggerCondition nextStepCond = new HelpStepTriggerCondition();
    public bool isOverNowSmallCheckPoint;
    public bool isOverLastSmallCheckPoint;
}
