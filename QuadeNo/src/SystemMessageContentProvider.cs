using UnityEngine;

/// <summary>
/// Adapter that forwards each grid request to the system message panel. When the panel is null,
/// the grid sees an empty list.
/// </summary>
public class SystemMessageContentProvider : IUIGridDynContentProvider
{
    private MessageSubSystem panel;
    public SystemMessageContentProvider(MessageSubSystem inputPanel)
    {
        panel = inputPanel;
    }

    public override int GetContentCount()
    {
        if (panel != null)
        {
            return panel.GetContentCount();
        }
        return 0;
    }

    public override GameObject FetchGameObject(int index)
    {
        if (panel != null)
        {
            return panel.FetchGO(index);
        }
        return null;
    }

    public override void InitGameObject(int index)
    {
        if (panel != null)
        {
            panel.InitGO(index);
        }
    }

    /// <summary>
    /// The index goes unused; only the object is handed back for pooling.
    /// </summary>
    public override void ReleaseGameObject(int index, GameObject go)
    {
        if (panel != null)
        {
            panel.ReleaseGO(go);
        }
    }
}
