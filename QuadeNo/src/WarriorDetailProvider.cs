/*
 * Adapts a WarriorDetailPanel to IUIGridDynContentProvider by forwarding each count, fetch, init
 * and release call to that panel; the only state it holds is the panel reference.
 */
using data;
using UnityEngine;

public class WarriorDetailProvider : IUIGridDynContentProvider
{
    private WarriorDetailPanel m_WarriorController;
    
    public WarriorDetailProvider(WarriorDetailPanel _WarriorController)
    {
        m_WarriorController = _WarriorController;
    }
    
    public override GameObject FetchGameObject(int index)
    {
        return m_WarriorController.FetchObj(index);
    }
    
    public override int GetContentCount()
    {
        return m_WarriorController.GetCount();
    }
    
    public override void InitGameObject(int index)
    {
        m_WarriorController.InitObj(index);
    }
    
    /// <summary>
    /// The panel receives only the object, not its index.
    /// </summary>
    public override void ReleaseGameObject(int index, GameObject go)
    {
        m_WarriorController.ReleaseObj(go);
    }
}
