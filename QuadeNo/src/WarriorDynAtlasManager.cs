/*
 * Packs portrait textures loaded from Resources into dynamic atlases and points UISprites at them.
 * SetSprite first looks for the name in every atlas made so far. On a miss it loads the texture,
 * tries each atlas in turn, creates a new one only when none accepts the texture, and then unloads
 * the loaded texture.
 */
using UnityEngine;
using System.Collections.Generic;

//英雄头像的动态图集管理器
public class WarriorDynAtlasManager : MonoBehaviour
{
    private const int IMAGE_WIDTH = 240;
    private const int IMAGE_HEIGHT = 328;

    private const int ATLAS_DYN_TEX_SIZE = 1024;

    private const string DYN_ATLAS_NAME = "Warrior";

    private static WarriorDynAtlasManager instance = null;
    private List<UIAtlasDyn> atlases = new List<UIAtlasDyn>();

    public static WarriorDynAtlasManager Instance
    {
        get
        {
            if (null == instance)
            {
                GameObject o = new GameObject("WarriorDynAtlasManager");
                instance = o.AddComponent<WarriorDynAtlasManager>();
                DontDestroyOnLoad(o);
            }

            return instance;
        }
    }

    void Awake()
    {
    }

    public void SetSprite(UISprite sprite, string imagePath, string imageName)
    {
        // The path and image name are joined with no separator, and the same string serves as the
        // Resources path and the atlas sprite key.
        string name = imagePath + imageName;
        UIAtlasDyn atlas = GetSpriteFromAtlases(name);
        if (atlas == null)
        {
            Texture2D tex = Resources.Load<Texture2D>(name);
            if (tex == null)
            {
                Debug.LogError("Image not found: " + name);
                return;
            }
            atlas = AddTextureToAtlas(name, tex);
            if (atlas == null)
            {
                Debug.LogWarning("Add sprite failed");
                return;
            }
            //释放
            Resources.UnloadAsset(tex);
        }

        if (atlas != null)
        {
            sprite.atlas = atlas;
            sprite.spriteName = name;
        }
    }

    private UIAtlasDyn GetSpriteFromAtlases(string name)
    {
        UIAtlasDyn atlas = null;
        for (int i = 0; i < atlases.Count; i++)
        {
            atlas = atlases[i];
            if (atlas.GetSprite(name) != null)
            {
                return atlas;
            }
        }

        return null;
    }

    private UIAtlasDyn AddTextureToAtlas(string name, Texture2D tex)
    {
        UIAtlasDyn atlas = null;
        for (int i = 0; i < atlases.Count; i++)
        {
            atlas = atlases[i];
            if (atlas.AddSprite(name, tex))
            {
                return atlas;
            }
        }

        // New atlases are named "Warrior" followed by the number of atlases so far, with a fixed
        // cell size of IMAGE_WIDTH by IMAGE_HEIGHT on a 1024 texture.
        atlas = UIAtlasDynManager.Instance.CreateDynamicAtlas(DYN_ATLAS_NAME + atlases.Count,
                                                                UIAtlasDyn.EDynAtlasType.SpecifiedSize,
                                                                TextureFormat.ARGB32,
                                                                IMAGE_WIDTH, IMAGE_HEIGHT,
                                                                ATLAS_DYN_TEX_SIZE, false);
        // The new atlas is kept even if it then rejects the texture, in which case null is
        // returned and SetSprite logs a warning.
        atlases.Add(atlas);
        if (atlas.AddSprite(name, tex))
        {
            return atlas;
        }

        return null;
    }
}
