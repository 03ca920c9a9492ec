/*
 * Resolves an icon, given as a path plus a name, to a sprite in atlases built at runtime, and
 * loads the image only the first time that key is seen. SetSprite first searches the atlases
 * already built. On a miss it prefers a replacement file in the data path's IconUpdate folder,
 * named through the config lookup, and otherwise falls back to a Resources asset. The texture is
 * then packed by AddTextureToAtlas, which fills the existing atlases in order and appends a new
 * one when every atlas refuses it. The atlas list lives on one lazily created object that is kept
 * across scene loads.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class IconDynAtlasManager : MonoBehaviour
{
    /// <summary>
    /// Every atlas created here uses 100 by 100 cells on a 512 texture, and an updated file is
    /// decoded into a texture first allocated at this size.
    /// </summary>
    private const int IMAGE_SIZE = 100;
    private const int ATLAS_DYN_TEX_SIZE = 512;
    private const string DYN_ATLAS_NAME = "Icon";
    private List<UIAtlasDyn> atlases = new List<UIAtlasDyn>();

    // static part

    private static IconDynAtlasManager instance = null;
    public static IconDynAtlasManager Instance
    {
        get
        {
            if (null == instance)
            {
                GameObject go = new GameObject("IconDynAtlasManager");
                instance = go.AddComponent<IconDynAtlasManager>();
                GameObject.DontDestroyOnLoad(go);
            }

            return instance;
        }
    }

    private void Awake()
    {
    }

    public void SetSprite(UISprite sprite, string iconPath, string iconName)
    {
        // The joined path and name serve both as the Resources path and as the sprite key, so "a/"
        // + "b" and "a/b" + "" give the same key.
        string fullUrl = iconPath + iconName;
        bool fromLocal = false;
        UIAtlasDyn gotAtlas = GetSpriteFromAtlases(fullUrl);

        if (gotAtlas == null)
        {
            Texture2D tex = null;

            // judge if there is updated file
            if (ConfigInstance.Instance().GetNewIconName(fullUrl) != string.Empty)
            {
                string updatedDataPath = Utility.GetDataPath() + "IconUpdate";
                if (Directory.Exists(updatedDataPath))
                {
                    string updatedFilePath = updatedDataPath + "/" + ConfigInstance.Instance().GetNewIconName(fullUrl);
                    FileInfo imageFile = null;
                    FileStream fs = null;
                    imageFile = new FileInfo(updatedFilePath);
                    // A missing updated file leaves tex null, so the code falls through to the
                    // Resources copy below.
                    if (imageFile != null && imageFile.Exists)
                    {
                        fs = imageFile.OpenRead();
                        int byteLength = (int)imageFile.Length;
                        byte[] imageBytes = new byte[byteLength];
                        fs.Read(imageBytes, 0, byteLength);
                        fs.Close();
                        tex = new Texture2D(IMAGE_SIZE, IMAGE_SIZE);
                        tex.LoadImage(imageBytes);
                    }
                }
            }

            if (null == tex)
            {
                fromLocal = true;
                tex = Resources.Load<Texture2D>(fullUrl);
            }

            if (tex == null)
            {
                Debug.LogError("Image not found: " + fullUrl);
                return;
            }

            gotAtlas = AddTextureToAtlas(fullUrl, tex);
            if (gotAtlas == null)
            {
                Debug.LogWarning("Add sprite failed");
                return;
            }

            // unload asset when it is not updated
            if (fromLocal)
            {
                Resources.UnloadAsset(tex);
            }
        }

        if (gotAtlas != null)
        {
            sprite.atlas = gotAtlas;
            // The sprite name is read back from the atlas entry stored under the key rather than
            // reused from the key itself.
            sprite.spriteName = gotAtlas.GetSprite(fullUrl).name;
        }
    }

    /// <summary>
    /// Searches linearly in creation order and returns the first atlas holding a sprite under the
    /// name, or null when none does, including when the list is empty.
    /// </summary>
    private UIAtlasDyn GetSpriteFromAtlases(string name)
    {
        UIAtlasDyn value = null;
        for (int i = 0; i < atlases.Count; i++)
        {
            value = atlases[i];
            if (value.GetSprite(name) != null)
            {
                return value;
            }
        }
        return null;
    }

    /// <summary>
    /// Tries each atlas in order and stops at the first whose AddSprite accepts the texture. When
    /// none does, a new atlas named Icon plus the current count (Icon0, Icon1, ...) is created and
    /// appended before the add. It therefore stays in the list even if that add fails and null is
    /// returned.
    /// </summary>
    private UIAtlasDyn AddTextureToAtlas(string name, Texture2D tex)
    {
        UIAtlasDyn value = null;
        for (int i = 0; i < atlases.Count; i++)
        {
            value = atlases[i];
            if (value.AddSprite(name, tex))
            {
                return value;
            }
        }

        value = UIAtlasDynManager.Instance.CreateDynamicAtlas(DYN_ATLAS_NAME + atlases.Count, UIAtlasDyn.EDynAtlasType.SpecifiedSize, TextureFormat.ARGB32, IMAGE_SIZE, IMAGE_SIZE, ATLAS_DYN_TEX_SIZE, true);
        atlases.Add(value);
        if (value.AddSprite(name, tex))
        {
            return value;
        }

        return null;
    }
}
