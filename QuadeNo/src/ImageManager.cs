/*
 * Turns an image URL into a sprite in 128-pixel atlases built at runtime and hands it to a
 * caller's delegate. GetTexture maps the URL to a local file name through an in-memory cache
 * backed by the SQLite image table. It reuses an atlas that already holds that name, or else reads
 * the file from the data path's Images folder. When the table has no name for the URL, or the file
 * is gone, the image is downloaded from the stored upload host in a coroutine, saved under a
 * random name, packed and passed to the delegate; only then is the URL-to-name mapping recorded in
 * both the cache and the table. On any failure the delegate is not called, and the failure is only
 * logged.
 */
using Mono.Data.Sqlite;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class ImageManager : MonoBehaviour
{
    private const int IMAGE_SIZE = 128;
    private const int ATLAS_DYN_TEX_SIZE = 512;
    private const string IMAGE_FOLDER = "Images/";
    private const string DYN_ATLAS_NAME = "Image";
    /// <summary>
    /// Caches URL to local file name. It is filled only when a table row was found or a download
    /// finished, so a URL with no row queries the table again on every call.
    /// </summary>
    private Dictionary<string, string> loadedImageName = new Dictionary<string, string>();
    private List<UIAtlasDyn> atlases = new List<UIAtlasDyn>();

    //static part
    private static ImageManager instance = null;
    public static ImageManager Instance
    {
        get
        {
            if (null == instance)
            {
                GameObject go = new GameObject("ImageManager");
                instance = go.AddComponent<ImageManager>();
                GameObject.DontDestroyOnLoad(go);
            }
            return instance;
        }
    }

    void Awake()
    {
    }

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
    /// Uses the same packing rule as the icon atlases: the first atlas that accepts the texture
    /// wins. Otherwise a new atlas numbered after Image is appended, even when the add into it
    /// fails.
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

        value = UIAtlasDynManager.Instance.CreateDynamicAtlas(
            DYN_ATLAS_NAME + atlases.Count,
            UIAtlasDyn.EDynAtlasType.SpecifiedSize,
            TextureFormat.ARGB32,
            IMAGE_SIZE,
            IMAGE_SIZE,
            ATLAS_DYN_TEX_SIZE,
            true);
        atlases.Add(value);
        if (value.AddSprite(name, tex))
        {
            return value;
        }

        return null;
    }

    public void GetTexture(string iconName, TextureLoadedDelegate del, System.Object obj)
    {
        string gotNpcImageName = string.Empty;
        // A false result (empty URL, no reader, read error) ends the call without any callback.
        // True with an empty name means the table has no row for the URL.
        if (GetNameFromDB(iconName, ref gotNpcImageName))
        {
            if (string.IsNullOrEmpty(gotNpcImageName))
            {
                GetTexureByUrl(iconName, del, obj);
                return;
            }

            // Sprites are keyed by the local file name, not the URL, so two URLs mapped to one
            // file share a sprite.
            UIAtlasDyn gotAtlas = GetSpriteFromAtlases(gotNpcImageName);
            if (gotAtlas != null)
            {
                try
                {
                    // An exception thrown by the delegate is caught and logged here rather than
                    // propagated to the caller.
                    del(gotAtlas, gotNpcImageName, obj);
                }
                catch (Exception e)
                {
                    Debug.LogError("GetTexture exception: " + e);
                }
            }
            else
            {
                string fullUrl = Utility.GetDataPath() + IMAGE_FOLDER + gotNpcImageName;
                // Allocated at cell size; LoadImage then resizes the texture to the size of the
                // decoded file.
                Texture2D tex = new Texture2D(IMAGE_SIZE, IMAGE_SIZE);
                FileInfo imageFile = null;
                FileStream fs = null;
                imageFile = new FileInfo(fullUrl);
                if (imageFile != null && imageFile.Exists)
                {
                    fs = imageFile.OpenRead();
				}
				else
				{
					Debug.LogWarning("File not got: " + fullUrl);
					// The table names a file that is not on disk, so the image is fetched again by
					// URL, and the download then records a new random name for it.
					GetTexureByUrl(iconName, del, obj);
					return;
				}

				// The whole file is read with one Read call into a buffer of its length.
				int byteLength = (int)imageFile.Length;
				byte[] imageBytes = new byte[byteLength];
				fs.Read(imageBytes, 0, byteLength);
                fs.Close();
                // A failed decode returns without adding a sprite and without calling the
                // delegate.
                if (!tex.LoadImage(imageBytes))
                {
                    Debug.LogWarning("Load image failed: " + fullUrl);
                    return;
                }
                gotAtlas = AddTextureToAtlas(gotNpcImageName, tex);
                if (gotAtlas == null)
                {
                    Debug.LogWarning("Add sprite failed");
                    return;
                }

                try
                {
                    del(gotAtlas, gotNpcImageName, obj);
                }
                catch (Exception e)
                {
                    Debug.LogError("GetTexture exception: " + e);
                }
            }
        }
    }

    // for portrait get texture
    public void GetTextureFromLocalPath(string path, TextureLoadedDelegate del, System.Object obj)
    {
        // The path serves both as the file to read and as the sprite key. Unlike GetTexture, this
        // method reads and packs the file on every call, and it never downloads or touches the
        // table.
        string gotNpcImageName = path;
        UIAtlasDyn gotAtlas = GetSpriteFromAtlases(gotNpcImageName);
        string fullUrl = gotNpcImageName;
        Texture2D tex = new Texture2D(IMAGE_SIZE, IMAGE_SIZE);
        FileInfo imageFile = null;
        FileStream fs = null;
        imageFile = new FileInfo(fullUrl);
        if (imageFile != null && imageFile.Exists)
        {
            fs = imageFile.OpenRead();
        }
        else
        {
            Debug.LogWarning("File not got: " + fullUrl);
            return;
        }

        int byteLength = (int)imageFile.Length;
        byte[] imageBytes = new byte[byteLength];
        fs.Read(imageBytes, 0, byteLength);
        fs.Close();
        if (!tex.LoadImage(imageBytes))
        {
            Debug.LogWarning("Load image failed: " + fullUrl);
            return;
        }
        gotAtlas = AddTextureToAtlas(gotNpcImageName, tex);
        if (gotAtlas == null)
        {
            Debug.LogWarning("Add sprite failed");
            return;
        }

        try
        {
            del(gotAtlas, gotNpcImageName, obj);
        }
        catch (Exception e)
        {
            Debug.LogError("GetTexture exception: " + e);
        }
    }

    /// <summary>
    /// Returns true with path set on a cache hit or a found row, and true with path unchanged when
    /// the query has no rows. Returns false for an empty URL, a null reader or a read exception.
    /// Single quotes are doubled so the URL stays one SQL string literal, e.g. a'b becomes a''b.
    /// </summary>
    private bool GetNameFromDB(string url, ref string path)
    {
        if (string.IsNullOrEmpty(url))
        {
            return false;
        }

        if (!loadedImageName.ContainsKey(url))
        {
            SqliteDataReader sqReader = ImageData.Instance.DB.Command(string.Format("SELECT localName FROM {0} WHERE `{1}` = '{2}'", "image", "url", url.Replace("'", "''")));

            if (sqReader == null)
            {
                return false;
            }

            if (!sqReader.HasRows)
            {
                return true;
            }

            try
            {
                if (sqReader.Read())
                {
                    path = sqReader.GetString(sqReader.GetOrdinal("localName"));
                    loadedImageName[url] = path;
                }

                sqReader.Close();
            }
            catch (Exception e)
            {
                Debug.LogError("Search from image table Exception: " + e.ToString());
                return false;
            }
        }
        else
        {
            path = loadedImageName[url];
        }

        return true;
    }

    /// <summary>
    /// Quotes both values the same way as the lookup and writes them with REPLACE INTO, so a row
    /// that clashes on a unique key of the table is replaced rather than rejected.
    /// </summary>
    private void SaveImageName(string url, string name)
    {
        string[] vs = new string[2] { url, name };
        for (int i = 0; i < vs.Length; i++)
        {
            vs[i] = "'" + vs[i].Replace("'", "''") + "'";
        }

        SqliteDataReader sqReader = ImageData.Instance.DB.Command(string.Format("REPLACE INTO `{0}` (url, localName) VALUES ({1}, {2})", "image", vs[0], vs[1]));
        if (sqReader == null)
        {
            Debug.LogError("Insert into image table failed!");
            return;
        }
        sqReader.Close();
    }

    private void GetTexureByUrl(string iconName, TextureLoadedDelegate del, System.Object obj)
    {
        string uploadhost = StoredData.Instance().GetValueByKey(Consts.Store_UploadImageUrl);
        // The icon name is appended unencoded as the filename query value after the stored host
        // string.
        string url = uploadhost + string.Format("api=download_icon&filename={0}", iconName);
        WWW www = new WWW(url);
        StartCoroutine(WaitForRequest(www, iconName, del, obj));
    }
    private IEnumerator WaitForRequest(WWW www, string iconName, TextureLoadedDelegate del, System.Object obj)
    {
        // Resumes once the request has finished, whether it succeeded or failed.
        yield return www;

        if (www.error == null)
        {
            // The saved file and the sprite key both end up as the random name plus the original
            // extension. SaveImage adds the extension itself, so it is given the bare random name.
            string generatedImageName = Utility.CreateRandomString();
            string extension = Path.GetExtension(iconName);
            string localImageName = generatedImageName + extension;
            SaveImage(iconName, generatedImageName, www.bytes);
            Texture2D texture = new Texture2D(IMAGE_SIZE, IMAGE_SIZE);
            // Decodes the downloaded bytes straight into the texture; the copy on disk is read
            // later only when no atlas holds the name.
            www.LoadImageIntoTexture(texture);
            UIAtlasDyn gotAtlas = AddTextureToAtlas(localImageName, texture);
            if (gotAtlas == null)
            {
                Debug.LogWarning("Add sprite failed");
                yield break;
            }

            try
            {
                del(gotAtlas, localImageName, obj);
            }
            catch (Exception e)
            {
                Debug.LogError("GetTexture exception: " + e);
                // When the delegate throws, the mapping is not stored, so the next request for
                // this URL downloads the image again.
                yield break;
            }

            loadedImageName[iconName] = localImageName;
            SaveImageName(iconName, localImageName);
        }
        else
        {
            Debug.LogWarning("Icon name: " + iconName + ". WWW Error: " + www.error);
        }
    }

    /// <summary>
    /// Creates the Images folder under the data path when it is missing. Writes the bytes to
    /// localImageName plus the extension of iconName, overwriting any file of that name.
    /// </summary>
    public static void SaveImage(string iconName, string localImageName, byte[] bytes)
    {
        string dataPath = Utility.GetDataPath() + IMAGE_FOLDER;
        if (!Directory.Exists(dataPath))
        {
            Directory.CreateDirectory(dataPath);
        }

        string extension = Path.GetExtension(iconName);
        string filePath = dataPath + localImageName + extension;
        FileStream file = File.Create(filePath);
        file.Write(bytes, 0, bytes.Length);
        file.Close();
    }
}
