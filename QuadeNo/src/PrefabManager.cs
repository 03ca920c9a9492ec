using UnityEngine;

/// <summary>
/// Hands out prefabs by resource path, loaded once through ResourceLoader; the caller makes the
/// copies.
/// </summary>
public class PrefabManager
{
    private static PrefabManager instance;

    public static PrefabManager Instance()
    {
        if (instance == null)
        {
            instance = new PrefabManager();
        }
        return instance;
    }

    /// <summary>
    /// The prefab at path, or null when there is none.
    /// </summary>
    public GameObject GetGameObject(string path)
    {
        return ResourceLoader.GetPrefab(path);
    }
}
