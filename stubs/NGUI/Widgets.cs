// Stand-in for the NGUI widget library: the drawn widgets (UIWidget, UILabel, UISprite), atlases, fonts
// and sprite animation, with the game's own additions (UISprite.brightness, public UIAtlas.mSprites,
// UISpriteAnimation.Reset(int, bool)). Nothing is drawn: a widget keeps what it would show.
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
    public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

    static UIWidget() { NGUIStandInScreen.Install(); }

    public Color color = Color.white;
    public int width = 100;
    public int height = 100;
    public int depth;
    public Pivot pivot = Pivot.Center;

    public float alpha
    {
        get { return color.a; }
        set { Color c = color; c.a = value; color = c; }
    }

    public virtual void MakePixelPerfect() { }
}

public class UILabel : UIWidget
{
    public enum Overflow { ShrinkContent, ResizeFreely }

    public string text = "";
    public UIFont font;
    public int fontSize = 16;
    public Color gradientTop = Color.white;
    public Color gradientBottom = new Color(0.7f, 0.7f, 0.7f);
    public Overflow overflowMethod = Overflow.ShrinkContent;
}

public class UISprite : UIWidget
{
    public UIAtlas atlas;
    public string spriteName = "";
    public float brightness;
    public float fillAmount = 1f;

    // Takes the size of the sprite in its atlas.
    public override void MakePixelPerfect()
    {
        UISpriteData sd = atlas != null ? atlas.GetSprite(spriteName) : null;
        if (sd == null) return;
        width = sd.width;
        height = sd.height;
    }
}

[System.Serializable]
public class UISpriteData
{
    public string name = "Sprite";
    public int x;
    public int y;
    public int width;
    public int height;
}

public class UIAtlas : MonoBehaviour
{
    public Material spriteMaterial;
    public List<UISpriteData> mSprites = new List<UISpriteData>();

    public List<UISpriteData> spriteList
    {
        get { return mSprites; }
        set { mSprites = value; }
    }

    public UISpriteData GetSprite(string name)
    {
        if (string.IsNullOrEmpty(name)) return null;
        foreach (UISpriteData sd in mSprites)
        {
            if (sd.name == name) return sd;
        }
        return null;
    }
}

public class UIFont : MonoBehaviour { }

public class UISpriteAnimation : MonoBehaviour
{
    public int frames;
    private int mIndex;
    private bool mPlaying = true;

    // Jumps to a frame and plays on from it or stops there.
    public void Reset(int frame, bool play)
    {
        mIndex = frame;
        mPlaying = play;
    }
}

public class TypewriterEffect : MonoBehaviour
{
    public int charsPerSecond = 20;
}
