/*
 * Keeps pools of GameObjects keyed by their Resources path so instances can be reused instead of
 * created again. FetchObj takes an idle instance from the pool or instantiates a new one, and
 * records it both in the pool's used set and in allFetchedObjs, which maps each fetched object
 * back to its pool. ReleaseObj uses that map to move the object to the idle list, deactivated
 * under the manager, or destroys it when it is unknown or the caps are reached. Preload marks a
 * pool dontClear and seeds it with one idle instance, and ReleaseAllUnused destroys the idle
 * objects of the other pools. CreateInstance has to run before Instance() returns anything but
 * null.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 全局对象池管理类。其所有方法的调用都应为PoolManager.Instance.Method()，而不是通过创建PoolManager实例并对实例进行调用。
/// </summary>
[RequireComponent(typeof(UIPanel))]
public class PoolManager : MonoBehaviour
{
    /// <summary>
    /// 同一个对象池最大空闲对象数
    /// </summary>
    private const int MAX_OBJ_FOR_EVERY_PREFAB = 10;

    /// <summary>
    /// 全局最大空闲对象数
    /// </summary>
    private const int MAX_OBJ_TOTAL = 50;

    /// <summary>
    /// 单件静态实例
    /// </summary>
    static private PoolManager instance;

    /// <summary>
    /// 全局唯一对象命名序列
    /// </summary>
    int sn = 0;

    /// <summary>
    /// 已经创建的对象池的集合
    /// </summary>
    private Dictionary<string, GOSet> allCreatedObjs = new Dictionary<string, GOSet>();

    /// <summary>
    /// 已创建的对象池集合中已取出的全部对象的集合
    /// </summary>
    private Dictionary<GameObject, GOSet> allFetchedObjs = new Dictionary<GameObject, GOSet>();

    /// <summary>
    /// 对象池类。在PoolManager中对此类进行操作。
    /// </summary>
    private class GOSet
    {
        /// <summary>
        /// 为true时，对象池在被清理的时候，Pool中的unused的对象会全部清除，但该对象池不会被清除
        /// </summary>
        public bool dontClear;

        /// <summary>
        /// 对象池中未取出（空闲）的对象集合
        /// </summary>
        public ArrayList unused = new ArrayList();

        /// <summary>
        /// 对象池中已取出的对象集合
        /// </summary>
        public HashSet<GameObject> used = new HashSet<GameObject>();
    }

    /// <summary>
    /// 创建全局唯一对象池管理实例
    /// </summary>
    /// <returns></returns>
    static public PoolManager CreateInstance()
    {
        // Builds the manager object once and keeps it across scene loads; later calls return the
        // same component.
        if (instance == null)
        {
            GameObject o = new GameObject("PoolManager");
            o.transform.localPosition = new Vector3(0,-100000f,0);  //对象池中的GameObject都放在屏幕外
            o.transform.localScale = Vector3.one;

            instance = o.AddComponent<PoolManager>();
            DontDestroyOnLoad(o);
        }

        return instance;
    }

    /// <summary>
    /// 获取对象池实例
    /// </summary>
    /// <returns></returns>
    static public PoolManager Instance()
    {
        return instance;
    }
 
    /// <summary>
    /// Objects parked here sit under this UIPanel, which is switched off once the manager starts.
    /// </summary>
    void Start()
    {
        UIPanel panel = gameObject.GetComponent<UIPanel>();
        panel.enabled = false;
    }
    /// <summary>
    /// 通过对象池取出GameObject对象
    /// </summary>
    /// <param name="prefabPath"></param>
    /// <returns></returns>
    public GameObject FetchObj(string prefabPath)  //FetchObj
    {
        bool needCreate = false;

        GameObject go = null;
        GOSet set = null;

        /********************检查已创建的对象池中是否有该对象池***************************/

        if (allCreatedObjs.ContainsKey(prefabPath)) //包含此对象池
        {
            set = allCreatedObjs[prefabPath];   //从已创建的对象池中取出
            // Idle objects are taken from the front of the list; a slot whose object was destroyed
            // elsewhere is still removed, and a fresh instance takes its place.
            if (set.unused.Count > 0)
            {
                go = set.unused[0] as GameObject;   //对象池中有此对象：转换为GameObject，并将此对象从set的unused值中进行移除
                set.unused.RemoveAt(0);

                if (go == null) //缓存的对象可能已被销毁
                {
                    needCreate = true;    //未抓取到此对象：需创建新对象
                }
            }
            else
            {
                needCreate = true;  //unused对象个数为0：对象池中预制对象为0
            }
        }
        else    //不包含此对象池
        {
            //创建一个新的对象池
            set = new GOSet();
            allCreatedObjs[prefabPath] = set;

            needCreate = true;  //未抓取到此对象：需创建新对象
        }

        // Both a missing pool and an empty or stale idle slot end up here; a failed load returns
        // null and leaves a newly added pool registered but empty.
        if (needCreate)
        {
            go = Instantiate(Resources.Load(prefabPath)) as GameObject; //实例化对象
            if (go == null)
            {
                Debug.LogError("Instantiate new obj failed: " + prefabPath);  //创建新对象失败
                return null;
            }
            ++sn;   //对象命名序列号+1
            go.name = string.Format("{0}_{1:03}", prefabPath, sn); //命名：路径prefabPath加序列号
        }

        /**********************************************************
         *  获取到对象后，将此对象添加到used集合里，
         *  同时在allFetchedObjs集合中记录该对象所属的对象池
         ***********************************************************/

        //将引用记录到集合中
        set.used.Add(go);  //在对象池中的“已使用”集合（used集合）中：添加以取出的对象
        // This reverse map is what lets ReleaseObj find the pool; objects without an entry are
        // destroyed on release.
        allFetchedObjs[go] = set;

        // Only a deactivated object, such as one released back to the pool, is reactivated and has
        // its UIPanel alphas reset to 1; an active object is left as it is.
        if (!go.activeSelf)
        {
            go.SetActive(true);
            UIPanel[] panels = go.GetComponentsInChildren<UIPanel>();
            for(int i = 0; i < panels.Length; i++)
            {
                panels[i].alpha = 1;
            }
        }

        go.transform.parent = transform;  //从set中取出来的对象可能会改变父对象，导致显示不正常，这里作用是保持当前prefab父对象为“PoolManager”
        go.transform.localPosition = Vector3.zero;

        return go;
    }

    //预加载对象
    /// <summary>
    /// 将预制对象放进预设对象池中（取出此对象并直接通过PoolManager.Release方法放进预设对象池中，此时此对象已经成为预设对象池的实例）
    /// <br>执行一些预先创建好，方便以后加载的动作</br>
    /// </summary>
    /// <param name="prefabPath">预制对象路径（Resources中）</param>
    /// <returns></returns>
    public bool Preload(string prefabPath)
    {
        bool needCreate = false;

        GameObject go = null;
        GOSet set = null;

        /**********************检查所有已创建的对象池的集合中是否包含该对象池***************************/

        if (allCreatedObjs.ContainsKey(prefabPath))     //存在此对象池
        {
            set = allCreatedObjs[prefabPath];   //获取该对象池对象
        }
        else    //没有此对象池
        {
            set = new GOSet();   //创建对象池对象
            allCreatedObjs[prefabPath] = set;    //添加进对象池中
        }

        // Setting dontClear makes ReleaseAllUnused skip this pool entirely, idle objects included.
        set.dontClear = true;   //对象池在被清理的时候，Pool中的unused的对象会全部清除，但该对象池不会被清除

        /********************检查已创建的对象池中是否有该预制对象***************************/

        if (set.unused.Count + set.used.Count == 0) //检查此对象中的Unused集合和Used集合内对象的数量总和为0，也即对象池中无对象
        {
            needCreate = true;
        }

        if (needCreate) //需创建对象池中新的预制对象
        {
            go = Instantiate(Resources.Load(prefabPath)) as GameObject; //实例化对象
            if (go == null)
            {
                Debug.LogError("Instantiate new obj failed: " + prefabPath);  //创建新对象失败
                return false;
            }

            ++sn;
            go.name = string.Format("{0}_{1:03}", prefabPath, sn); //命名：路径prefabPath加序列号

            //将引用记录到集合中
            set.used.Add(go);  //在对象池中的“已使用”集合（used集合）中：添加此新对象

            // The new object is registered as fetched first so that ReleaseObj accepts it and
            // files it as idle instead of destroying it.
            allFetchedObjs[go] = set;  //添加进已抓取到的对象集allFetchedObjs中

            ReleaseObj(go); //在对象池中的“已使用”集合（used集合）中：释放此新对象
        }

        return true;
    }

    /// <summary>
    /// 释放GameObject对象，放入对象池中
    /// </summary>
    /// <param name="go"></param>
    public void ReleaseObj(GameObject go)   //ReleaseObj为回收管理
    {
        if (go == null)
        {
            return;
        }
        // Guards against the manager's own GameObject having been destroyed, which Unity reports
        // as null.
        if (gameObject == null)
        {
            return;
        }

        if (allFetchedObjs.ContainsKey(go))   //查看该对象是否为从对象池中取出的对象
        {
            GOSet set = allFetchedObjs[go];  //取出其所属的对象池
            // The entry is removed before any branch is taken, so each fetch allows one lookup in
            // this map.
            allFetchedObjs.Remove(go);  //将其从已取出的对象集合中移除

            if (set == null)
            {
                
                Destroy(go);
                return;
            }

            if (set.used.Contains(go))   //已使用的对象池（used集合）中包含该对象
            {
                set.used.Remove(go);   //已使用的对象池集合（used集合）中移除该对象

                // TotalCount sums idle objects across every pool, so a released object is
                // destroyed once this pool has 10 idle objects or all pools together hold 50.
                // Example: with 10 idle in this pool, the 11th release is destroyed even if the
                // total is only 12.
                if (set.unused.Count >= MAX_OBJ_FOR_EVERY_PREFAB || TotalCount() >= MAX_OBJ_TOTAL)  //集合已达上限值
                {
                    Destroy(go);  //此对象不缓存
                    return;
                }

                set.unused.Add(go);  //未使用的对象池集合（unused集合）中添加该对象

                // Setting a parent keeps the world-space transform and so changes localScale; the
                // scale is saved before re-parenting and restored after it.
                Vector3 scale = go.transform.localScale;
                go.transform.parent = transform;
                go.transform.localPosition = Vector3.zero;
                go.transform.localScale = scale;

                if (go.activeSelf)
                    go.SetActive(false);
            }
            else    //已使用的集合（used集合）中不包含该对象
            {
                Destroy(go);
                return;
            }
        }
        else    //该对象不是从对象池中取出的对象，则销毁此对象
        {
            Destroy(go);
            return;
        }
    }

    /// <summary>
    /// 对象池是否包含某个对象池
    /// </summary>
    /// <param name="prefabPath"></param>
    /// <returns></returns>
    public bool ContainsKey(string prefabPath)
    {
        return allCreatedObjs.ContainsKey(prefabPath);
    }

    /// <summary>
    /// Counts only idle objects; fetched objects do not count toward MAX_OBJ_TOTAL.
    /// </summary>
    private int TotalCount()
    {
        int count = 0;
        foreach (GOSet set in allCreatedObjs.Values)
        {
            count += set.unused.Count;
        }
        return count;
    }

    /// <summary>
    /// 清除对象池中所有未使用的对象（dontClear为true的对象池跳过；其余对象池的Unused集合被清空，没有已取出对象的对象池将被移除）
    /// </summary>
    /// <returns></returns>
    public bool ReleaseAllUnused()
    {
        // Keys are gathered here and removed after the loop, since removing from allCreatedObjs
        // while enumerating its Keys would throw.
        List<string> deletedKeys = new List<string>();

        bool pressAction = false;
        foreach (string key in allCreatedObjs.Keys)
        {
            GOSet set = allCreatedObjs[key];
            if (set == null)    //如果对象池不存在，则添加关键字“key”至Key值的列表中
            {
                deletedKeys.Add(key);
                continue;
            }

            if (set.dontClear)  //dontClear为true的对象池将被跳过，该对象池被保存
            {
                continue;
            }

            // A pool that still has fetched objects keeps its GOSet, so the allFetchedObjs entries
            // pointing to it stay valid; only its idle objects are destroyed.
            if (set.used.Count <= 0)    //对象池使用的对象个数小于等于0
                deletedKeys.Add(key);   //该对象池将被移除

            for (int i = 0; i < set.unused.Count; i++)
            {
                // DestroyImmediate removes each object at once rather than at the end of the
                // frame, before the list is cleared below.
                DestroyImmediate(set.unused[i] as GameObject);  //销毁对象池中未使用的对象
                pressAction = true;
            }

            set.unused.Clear(); //清除unused集合
        }

        //依次移除记录在deletedKeys中的对象池
        for (int ii = 0; ii < deletedKeys.Count; ii++)
        {
            allCreatedObjs.Remove(deletedKeys[ii]); //依次对不使用的对象池进行移除
        }

        deletedKeys.Clear();

        // True only if at least one idle object was destroyed.
        return pressAction;
    }
}
