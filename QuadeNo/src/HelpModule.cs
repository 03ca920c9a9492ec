using System.Collections.Generic;

/// <summary>
/// One tutorial module: the event that starts it and its steps in order. Steps put in while it
/// runs (e.g. to end a fight first) are remembered in insertedStepIndex so they can be taken out
/// again.
/// </summary>
public class HelpModule
{
    public int moduleId;
    public ModuleType moduleType = ModuleType.MT_None;
    public HelpModuleTriggerCondition moduleCond = new HelpModuleTriggerCondition();
    public List<HelpStep> steps = new List<HelpStep>();
    public List<int> insertedStepIndex = new List<int>();

    /// <summary>
    /// Closes every open panel before the first step; modules started by a panel opening set it
    /// false.
    /// </summary>
    public bool closeAll = true;
}
