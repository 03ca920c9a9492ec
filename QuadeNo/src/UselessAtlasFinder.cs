/*
 * Scans this object's NGUI sprites, including inactive ones, each frame. When it finds a sprite
 * drawn from an atlas in a fixed list of names, it logs one error with the sprite's hierarchy path
 * and then stops scanning for good.
 */
using UnityEngine;
using System.Collections.Generic;

public class UselessAtlasFinder : MonoBehaviour 
{
    /// <summary>
    /// Set once a match is logged; after that Update returns at once, so at most one error is
    /// reported per component.
    /// </summary>
    private bool found = false;

    /// <summary>
    /// Atlas names to report, matched against the atlas GameObject name and filled in Start before
    /// the first Update.
    /// </summary>
    private HashSet<string> uselessAtlases = new HashSet<string>();

    // Use this for initialization
    void Start()
    {
        uselessAtlases.Add("01UI");
        uselessAtlases.Add("02UI");
        uselessAtlases.Add("03UI");
        uselessAtlases.Add("04UI");
        uselessAtlases.Add("05UI");
        uselessAtlases.Add("06UI");
        uselessAtlases.Add("07UI");
        uselessAtlases.Add("08UI");
        uselessAtlases.Add("DongHua");
        uselessAtlases.Add("DongHua02");
        uselessAtlases.Add("UI_MainMenu");
        uselessAtlases.Add("XuanRen");
        uselessAtlases.Add("03FB_Map");
        uselessAtlases.Add("UI_Loading");
        uselessAtlases.Add("Logoin");
        uselessAtlases.Add("Logoin02");
        uselessAtlases.Add("Logoin03");
        uselessAtlases.Add("005ZhanDou01");
    }

    // Update is called once per frame
    void Update() 
    {
        if (found) return;

        UISprite[] srs = gameObject.GetComponentsInChildren<UISprite>(true);	
		foreach (UISprite sr in srs)
        {
            if (sr.atlas != null &&
                uselessAtlases.Contains(sr.atlas.gameObject.name))
            {
                string path = string.Empty;
                // Walks from the sprite up to the root and prepends each name with a slash: for
                // Icon under Panel, this gives "Icon/" and then "Panel/Icon/".
                for (Transform p = sr.transform; p != null; p = p.parent)
                {
                    path = p.name + "/" + path;
                }
                // Drops the trailing slash, so "Panel/Icon/" becomes "Panel/Icon".
                path = path.Substring(0, path.Length - 1);

                string msg = string.Format("Found useless atlas: spriteName: {0}, atlasName: {1}, gameObjectName: {2}", sr.spriteName, sr.atlas.gameObject.name, path);
                Debug.LogError(msg);

                found = true;
                break;
            }
        }
    }
}
