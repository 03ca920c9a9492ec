/*
 * Two adapters let the dynamic grids of AcupointUpgrade pull their cells from that panel. Each one
 * forwards the count, fetch, init and release calls to the panel's warrior or soul methods, using
 * the same index. They hold no state besides the panel reference given to the constructor.
 */
using UnityEngine;

public class AcupointUpgradeWarriorProvider : IUIGridDynContentProvider
{
    private AcupointUpgrade upgradePanel;
    public AcupointUpgradeWarriorProvider(AcupointUpgrade panel)
    {
        this.upgradePanel = panel;
    }
    public override GameObject FetchGameObject(int index)
    {
        return upgradePanel.FetchWarriorObj(index);
    }

    public override int GetContentCount()
    {
        return upgradePanel.GetWarriorCount();
    }

    public override void InitGameObject(int index)
    {
        upgradePanel.InitWarriorObj(index);
    }

    /// <summary>
    /// The index is not used; release only hands the object back to the pool.
    /// </summary>
    public override void ReleaseGameObject(int index, GameObject go)
    {
        upgradePanel.ReleaseWarriorObj(go);
    }
}

public class AcupointUpgradeSoulProvider : IUIGridDynContentProvider
{
    private AcupointUpgrade upgradePanel;
    public AcupointUpgradeSoulProvider(AcupointUpgrade panel)
    {
        this.upgradePanel = panel;
    }
    public override GameObject FetchGameObject(int index)
    {
        return upgradePanel.FetchSoulObj(index);
    }

    public override int GetContentCount()
    {
        return upgradePanel.GetSoulCount();
    }

    public override void InitGameObject(int index)
    {
        upgradePanel.InitSoulObj(index);
    }

    public override void ReleaseGameObject(int index, GameObject go)
    {
        upgradePanel.ReleaseSoulObj(go);
    }

}
