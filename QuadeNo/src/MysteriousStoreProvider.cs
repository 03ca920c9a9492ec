/*
 * Adapts a MysteriousStore panel to the dynamic grid interface by forwarding count, fetch, init
 * and release calls to it. A missing or destroyed panel yields zero items, a null object and
 * no-ops. Release forwards only the object, not its index.
 */
using UnityEngine;

public class MysteriousStoreProvider : IUIGridDynContentProvider
{
    private MysteriousStore panel;

    public MysteriousStoreProvider(MysteriousStore inputPanel)
    {
        panel = inputPanel;
    }

    public override int GetContentCount()
    {
        if ((bool)panel)
        {
            return panel.GetContentCount();
        }
        return 0;
    }

    public override GameObject FetchGameObject(int index)
    {
        if ((bool)panel)
        {
            return panel.FetchGO(index);
        }
        return null;
    }

    public override void InitGameObject(int index)
    {
        if ((bool)panel)
        {
            panel.InitGO(index);
        }
    }

    public override void ReleaseGameObject(int index, GameObject go)
    {
        if ((bool)panel)
        {
            panel.ReleaseGO(go);
        }
    }
}
