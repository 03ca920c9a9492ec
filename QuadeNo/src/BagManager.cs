/*
 * Keeps one bag display controller per BagUIType on a manager object that survives scene loads,
 * and feeds a controller's items to a dynamic grid. CreateInstance must run before Instance
 * returns anything. CreateNewBagShowController spawns and registers a controller, the Get, Del and
 * DeleteAll methods look up or unregister controllers, and CurrentBagShowController gives the most
 * recently registered one still present. BagShowInfoProvider forwards each grid callback to the
 * controller it wraps.
 */
using System.Collections.Generic;
using UnityEngine;

public class BagManager : IPanelBase
{
    static BagManager instance;

    /// <summary>
    /// Lookup by type; sortBags holds the same controllers in registration order, so both
    /// collections must be changed together.
    /// </summary>
    Dictionary<BagUIType, BagShowController> allBags = new Dictionary<BagUIType, BagShowController>();
    List<BagShowController> sortBags = new List<BagShowController>();

    public static BagManager Instance { get { return instance; } }
    public static BagManager CreateInstance()
    {
        if (instance == null)
        {
            GameObject go = new GameObject("BagManager");
            instance = go.AddComponent<BagManager>();
            DontDestroyOnLoad(go);
        }

        return instance;
    }

    public BagShowController CreateNewBagShowController(BagUIType type)
    {
        // Returning the registered controller keeps one spawned bag object per type; a deleted
        // type gets a fresh object on its next call.
        if (allBags.ContainsKey(type))
        {
            return allBags[type];
        }
        GameObject go = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_001BeiBao)) as GameObject;
        GameSceneController.Instance.ShowGO(0, (int)(SceneAnchor.anchor.PanelBag), go);
        BagShowController script = go.GetComponent<BagShowController>();
        // When the prefab has no BagShowController, the spawned object has already been shown but
        // nothing is registered.
        if (script == null)
        {
            Debug.LogError("Bag Show Controller is not found At go!");
            return null;
        }
        script.NowUIType = type;

        if (!allBags.ContainsKey(type))
        {
            allBags.Add(type, script);
            sortBags.Add(script);
        }

        return script;
    }

    public BagShowController GetBagShowControllerByUIType(BagUIType type)
    {
        if (!allBags.ContainsKey(type))
        {
            return null;
        }

        return allBags[type];
    }

    public void DelBagShowController(BagUIType type)
    {
        if (allBags.ContainsKey(type))
        {
            BagShowController target = allBags[type];
            sortBags.Remove(target);
            allBags.Remove(type);
        }
    }

    public void DeleteAllBag()
    {
        if (sortBags == null || allBags == null)
        {
            return;
        }

        // This only forgets the controllers; their GameObjects are not destroyed here.
        sortBags.Clear();
        allBags.Clear();
    }

    public BagShowController CurrentBagShowController
    {
        get
        {
            if (sortBags.Count == 0)
            {
                return null;
            }
            // The last entry is the latest one registered; deleting it makes the previous one
            // current.
            return sortBags[sortBags.Count - 1];
        }
    }
}

public class BagShowInfoProvider : IUIGridDynContentProvider
{
    BagShowController m_bagShow;

    public BagShowInfoProvider(BagShowController _bagShow)
    {
        m_bagShow = _bagShow;
    }

    public override GameObject FetchGameObject(int index)
    {
        return m_bagShow.FetchObj(index);
    }

    public override int GetItemTypeByIndex(int index)
    {
        return m_bagShow.GetItemTypeByIndex(index);
    }

    public override int GetContentCount()
    {
        return m_bagShow.GetCount();
    }

    public override void InitGameObject(int index)
    {
        m_bagShow.InitObj(index);
    }

    public override void ReleaseGameObject(int index, GameObject go)
    {
        // The index is not passed on; the controller receives only the object.
        m_bagShow.ReleaseObj(go);
    }
}
