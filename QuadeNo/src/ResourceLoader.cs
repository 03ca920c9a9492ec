/*
 * Loads Unity assets by name and caches them in one static dictionary shared by every caller. A
 * name is first looked up in the resource config. With no entry, the name itself goes to
 * Resources.Load. With an entry, its path is loaded either from Resources or from a bundle that
 * WWWResourceLoader has already downloaded. Only loads through a config entry are cached.
 * ClearWhenNecessary and TrueClearAllResource empty the cache and release unused assets, at most
 * once per second.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class ResourceLoader {
    /// <summary>
    /// Keyed by resource name; an entry whose Unity object has been destroyed compares equal to
    /// null, so it is dropped and reloaded on the next lookup.
    /// </summary>
    private static Dictionary<string, UnityEngine.Object> m_Resource = new Dictionary<string, UnityEngine.Object>();
	private static int MAX_RESOURCE_NUM = 100;//预留了一小部分资源，避免频繁释放加载影响流畅度
    private const float RELEASE_INTERVAL = 1.0f;//Resource.UnloadUnusedAssets 的调用协议释放间隔
    private static float lastReleaseTime = 0;

    public static void ClearWhenNecessary()
    {
		// Clears only when the cache holds more than 100 entries, e.g. at 101; at exactly 100
		// nothing happens.
		if (m_Resource.Count > MAX_RESOURCE_NUM)
        {
            TrueClearAllResource();
        }
    }

	public static void TrueClearAllResource(bool callUnload = true)
    {
        float now = Time.realtimeSinceStartup;
        // lastReleaseTime starts at 0, so a call made in the first second after startup also
        // returns here, and a skipped call is not retried later.
        if (now - lastReleaseTime < RELEASE_INTERVAL)
        {
            return;
        }

		AnimAttacher.Instance().ClearNoRefKeys();

        m_Resource.Clear();
        WWWResourceLoader.Instance.UnloadAll();
        if (callUnload)
        {
            Resources.UnloadUnusedAssets();
        }
        if (PoolManager.Instance().ReleaseAllUnused())
        {
            System.GC.Collect();
        }

        // Stamped only after a full release, so skipped calls do not push the next allowed release
        // back.
        lastReleaseTime = now;
    }

    public static void UnloadResourceByName(string resourceName)
    {
        if (m_Resource.ContainsKey(resourceName))
        {
            m_Resource.Remove(resourceName);
        }
    }

    public static UnityEngine.Object LoadResourceByName(string resourceName)
    {
        if (m_Resource.ContainsKey(resourceName))
        {
            if (m_Resource[resourceName] == null)
            {
                m_Resource.Remove(resourceName);
            }
            else
            {
                return m_Resource[resourceName];
            }
        }

        ResourceTemplate template = ConfigInstance.Instance().GetResourceByName(resourceName);
        UnityEngine.Object ret = null;
        if (template == null)
        {
            try
            {
                ret = Resources.Load(resourceName);
            }
            catch (Exception)
            {
                // A failed load of the name "0" returns null without logging.
                if (resourceName != "0")
                {
                    Debug.LogError("Resource not found: " + resourceName);
                }
                return null;
            }
            return ret;
        }

        // assetBundle 0 means the path lives under Resources; any other value loads from a
        // downloaded bundle, always as GameObject in this overload.
        if (template.assetBundle == 0)
        {
            ret = Resources.Load(template.path);
        }
        else
        {
            ret = LoadResourceFromNetByPath(template.path, template.u3dPackName, typeof(GameObject));
        }

        if (ret != null)
        {
            m_Resource[resourceName] = ret;
            return ret;
        }
        return null;
    }

    /// <summary>
    /// Same lookup as the untyped overload, but it passes tp to every load and logs an error when a
    /// configured resource cannot be loaded.
    /// </summary>
    public static UnityEngine.Object LoadResourceByName(string resourceName, Type tp)
    {
        if (m_Resource.ContainsKey(resourceName))
        {
            if (m_Resource[resourceName] == null)
            {
                m_Resource.Remove(resourceName);
            }
            else
            {
                return m_Resource[resourceName];
            }
        }
        UnityEngine.Object ret = null;
        ResourceTemplate template = ConfigInstance.Instance().GetResourceByName(resourceName);
        if (template == null)
        {
            ret = Resources.Load(resourceName, tp);
            if (ret == null)
            {
                return null;
            }
            return ret;
        }

        if (template.assetBundle == 0)
        {
            ret = Resources.Load(template.path, tp);
        }
        else
        {
            ret = LoadResourceFromNetByPath(template.path, template.u3dPackName, tp);
        }

        if (ret != null)
        {
            m_Resource[resourceName] = ret;
            return ret;
        }

        Debug.LogError("Resource not got: " + resourceName);
        return null;
    }

    /// <summary>
    /// Returns null when the pack has not been downloaded. The asset is looked up by file name
    /// only, which is the text after whichever separator comes last, slash or backslash. So
    /// ui/atlas\Main gives index 8 and the name Main, and a path without either separator is used
    /// whole.
    /// </summary>
    private static UnityEngine.Object LoadResourceFromNetByPath(string path, string u3dPackName, Type tp)
    {
        WWW www = WWWResourceLoader.Instance.GetWWW(u3dPackName);
        if (www == null)
        {
            return null;
        }

        AssetBundle bundle = www.assetBundle;
        if (null == bundle)
        {
            Debug.LogError("bundle is null, path:" + path + ". U3dPackName: " + u3dPackName);
            return null;
        }
        int index = path.LastIndexOf('/');
        if (index == -1)
        {
            index = path.LastIndexOf('\\');
        }
        else if (index < path.LastIndexOf('\\'))
        {
            index = path.LastIndexOf('\\');
        }
        string name = string.Empty;
        if (index != -1)
        {
            name = path.Substring(index + 1);
        }
        else
        {
            name = path;
        }
        UnityEngine.Object ret = bundle.Load(name, tp);

        return ret;
    }

	/// <summary>
	/// Loads the named prefab and returns its UIAtlas, logging a warning and returning null when
	/// the prefab or the component is missing; GetFont works the same way for UIFont.
	/// </summary>
	public  static UIAtlas GetAtlas(string name)
	{
		GameObject go = GetPrefab(name);
		
		if ( go == null)
		{
			Debug.LogWarning("can't find atlas with name : " + name);
			return null;
		}
		
		UIAtlas atlas = go.GetComponent<UIAtlas>();
		if (atlas == null)
		{
			Debug.LogWarning("game object with name : " + name + " don't have component UIatlas" );
			return null;
		}
		return atlas;
	}
	
	public static UIFont GetFont(string name)
	{
		GameObject go = GetPrefab(name);
		
		if (go == null)
		{
			Debug.LogWarning("can't find UIFont with name : " + name);
			return null;
		}
		
		UIFont font = go.GetComponent<UIFont>();
		if (font == null)
		{
			Debug.LogWarning("game object with name : " + name + " don't have component UIFont" );
			return null;
		}
		return font;
		
	}
	
	public static GameObject GetPrefab(string name)
	{
        GameObject go = LoadResourceByName(name, typeof(GameObject)) as GameObject;

		return go;
	}

    public static TextAsset GetTextAsset(string name)
    {
        return LoadResourceByName(name, typeof(TextAsset)) as TextAsset;
    }
}
