/*
 * Holds a lazily created singleton on a GameObject that survives scene loads, which builds dynamic
 * atlases on demand and hands them out by name so each name maps to one atlas.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIAtlasDynManager: MonoBehaviour
{
    static UIAtlasDynManager instance;
	public static UIAtlasDynManager Instance 
    {
        get
        {
            if (instance == null)
            {
                GameObject go = new GameObject("UIAtlasDynManager");
                instance = go.AddComponent<UIAtlasDynManager>();
                DontDestroyOnLoad(go);
            }
            return instance;
        }
	}

    Dictionary<string, UIAtlasDyn> atlasesDic = new Dictionary<string, UIAtlasDyn>();

    public UIAtlasDyn CreateDynamicAtlas(string name, UIAtlasDyn.EDynAtlasType type, TextureFormat texFormat, int spriteWidth, int spriteHeight, int size = 1024, bool texScaleBilinear = true)
    {
        // A name already present returns its existing atlas and ignores every other argument. A
        // new atlas gets its own GameObject, which also survives scene loads.
        if (!atlasesDic.ContainsKey(name))
        {
            GameObject newAtlasObj = new GameObject("DynAtlas_" + name);
            DontDestroyOnLoad(newAtlasObj);
            UIAtlasDyn newAtlas = newAtlasObj.AddComponent<UIAtlasDyn>();
            newAtlas.Init(type, spriteWidth, spriteHeight, texFormat, size, texScaleBilinear);
            atlasesDic[name] = newAtlas;
        }
        return atlasesDic[name];
    }
}
