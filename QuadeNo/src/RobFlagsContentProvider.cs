/*
 * Adapts a RobInfoListController to the dynamic grid's content-provider interface. Each override
 * forwards to the controller, which fetches, counts, fills and releases the grid's row objects.
 */
using UnityEngine;
using data;

public class RobFlagsContentProvider : IUIGridDynContentProvider
{
    RobInfoListController _content;

    public RobFlagsContentProvider(RobInfoListController content)
    {
        _content = content;
    }

    public override GameObject FetchGameObject(int index)
    {
        return _content.FetctGO(index);
    }

    public override int GetContentCount()
    {
        return _content.GetContentCount();
    }

    public override void InitGameObject(int index)
    {
        _content.InitGO(index);
    }

    /// <summary>
    /// The index is not passed on; only the object is handed to the controller for release.
    /// </summary>
    public override void ReleaseGameObject(int index, GameObject go)
    {
        _content.ReleaseObj(go);
    }
}
