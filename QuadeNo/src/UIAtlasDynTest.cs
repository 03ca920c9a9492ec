/*
 * A test behaviour that, on each button press, requests a numbered image from a remote server
 * through ImageManager and then shows the loaded result on this object's UISprite. The sprite
 * travels with the request as the callback's user object, so OnImageLoaded knows which sprite to
 * update.
 */
using UnityEngine;

/// <summary>
/// To unit test UIAtlasDyn
/// </summary>
public class UIAtlasDynTest : MonoBehaviour
{
    private UISprite sprite;
    public UIAtlasDyn atlas;
    public int picNum = 1;
    private int picNumMax = 26;

    // Use this for initialization
    void Start()
    {
        sprite = gameObject.GetComponent<UISprite>();
    }

    void OnGUI()
    {
        if (GUI.Button(new Rect(300, 130, 100, 100), "SwitchPic"))
        {
            string url = string.Format("http://203.0.113.10/robotimage/{0}.jpg", picNum);
            ImageManager.Instance.GetTexture(url,
                new TextureLoadedDelegate(OnImageLoaded),
                sprite);
            // The request already used the current number, so this prepares the next one; it
            // cycles 1 to 26, and after 26 it wraps back to 1.
            picNum++;
            if (picNum > picNumMax)
            {
                picNum = 1;
            }

        }
    }

    void OnImageLoaded(UIAtlasDyn atlas, string spriteName, object obj)
    {
        // The cast relies on the object being the UISprite passed to GetTexture above.
        UISprite sp = (UISprite)obj;

        sp.atlas = atlas;
        sp.spriteName = spriteName;

    }

}
