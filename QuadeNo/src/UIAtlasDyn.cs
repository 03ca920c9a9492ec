/*
 * Keeps a runtime NGUI atlas backed by one square texture that starts fully transparent, into
 * which fixed-size cells are copied from other textures. Init must run first, because it creates
 * the texture and material that AddSprite writes into. New cells are placed row by row from a
 * shared cursor. Once the texture is full, the cell of a sprite whose reference count is 0 is
 * reused. RefSprite and DerefSprite raise and lower those counts.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIAtlasDyn : UIAtlas
{
	public enum EDynAtlasType
	{
		SpecifiedSize,
		DynamicSize
	}

	private EDynAtlasType mType;
	private int mSpriteWidth;
	private int mSpriteHeight;
	private bool mTexScaleBillinear;

	private Texture2D mTex;

	/// <summary>
	/// Cursor for the next free cell, in texture pixel coordinates with the origin at the
	/// bottom-left; only GetNowAvailablePos moves it.
	/// </summary>
	private int mNowMaxX;
	private int mNowMaxY;

	private int mPadding;

    /// <summary>
    /// Reference count per sprite name. A new or overwritten sprite starts at 0, and only entries
    /// at exactly 0 can be evicted when the texture is full.
    /// </summary>
    private Dictionary<string, int> spriteRef = new Dictionary<string, int>();
		
	public UIAtlasDyn()
	{
	}

	public void Init(EDynAtlasType type, int spriteWidth, int spriteHeight, TextureFormat texFormat, int texSize, bool texScaleBilinear)
	{
		if (spriteMaterial != null)	//保证此组件绑定的atlas不能再有图集的引用了
		{
			Debug.LogError ("Should not have material");
			return;
		}
		this.mType = type;
		this.mSpriteWidth = spriteWidth;
		this.mSpriteHeight = spriteHeight;
		this.mTexScaleBillinear = texScaleBilinear;
        mTex = new Texture2D(texSize, texSize, texFormat, false);
		mTex.filterMode = FilterMode.Bilinear;
		// Every pixel is cleared so unused cells render transparent; a texSize of 1024 means
		// 1,048,576 pixels.
		int needpixels = texSize * texSize;
		Color32[] col = new Color32[needpixels];
		for (int i = 0; i < needpixels; i++) 
		{
			col[i] = Color.clear;
		}
		mTex.SetPixels32(col);
		mTex.Apply();
        Material mat = new Material(Shader.Find("Unlit/Transparent Colored"));
        mat.name = "AtlasDynMat";
        mat.mainTexture = mTex;
        spriteMaterial = mat;
	}

	/// <summary>
	/// 添加图片至图集，指定size的模式将自动把图片缩放至size后添加至图集中
	/// </summary>
	public bool AddSprite(string name, Texture2D spriteTex)
	{
		// Only SpecifiedSize places a sprite; any other type returns false.
		if (mType == EDynAtlasType.SpecifiedSize)
		{
			return AddSpriteForSpecified(name, spriteTex);
		}
		else if (mType == EDynAtlasType.DynamicSize)
		{
		}
		return false;
	}

    /// <summary>
    /// 是否已经存在某精灵
    /// </summary>
    public bool HasSprite(string name)
    {
        return spriteRef.ContainsKey(name);
    }

    /// <summary>
    /// 增加引用次数
    /// </summary>
    public void RefSprite(string name)
    {
        // Names that were never added are ignored rather than created.
        if (spriteRef.ContainsKey(name))
        {
            spriteRef[name]++;
        }
    }

    /// <summary>
    /// 减少引用次数
    /// </summary>
    public void DerefSprite(string name)
    {
        // Counts are not clamped, and a count below 0 is never chosen for eviction, since only
        // exactly 0 qualifies.
        if (spriteRef.ContainsKey(name))
        {
            spriteRef[name]--;
        }
    }

	private bool AddSpriteForSpecified(string name, Texture2D spriteTex)
	{
		UISpriteData sprite = GetSprite(name);
		Vector2 availablePos = Vector2.zero;
        Color[] texColors = null;
		// A sprite with this name keeps its existing cell: its pixels are rewritten in place and
		// its count is reset to 0.
		if (sprite != null)
		{
			// UISpriteData.y counts from the top while SetPixels counts from the bottom; with a
			// 1024 texture and 64-pixel cells, sprite.y 960 maps back to pixel row 0.
			availablePos = new Vector2(sprite.x, mTex.height - sprite.y - mSpriteHeight);
            TextureScale.Bilinear(spriteTex, mSpriteWidth, mSpriteHeight);
			texColors = spriteTex.GetPixels(0, 0, mSpriteWidth, mSpriteHeight);
			mTex.SetPixels((int)availablePos.x, (int)availablePos.y, mSpriteWidth, mSpriteHeight, texColors);
			mTex.Apply ();
            spriteRef[name] = 0;
			return true;
		}

		// Fails only when the texture is full and no sprite has a count of 0.
		if (!GetNowAvailablePos(ref availablePos))
			return false;
		
		if (mTexScaleBillinear)
		{
            TextureScale.Bilinear(spriteTex, mSpriteWidth, mSpriteHeight);
		}
		else
		{
            TextureScale.Point(spriteTex, mSpriteWidth, mSpriteHeight);
        }
		// Reads a cell-sized block from the bottom-left of the source, so the scaling step above
		// must leave at least mSpriteWidth by mSpriteHeight pixels.
		texColors = spriteTex.GetPixels(0, 0, mSpriteWidth, mSpriteHeight);
		mTex.SetPixels((int)availablePos.x, (int)availablePos.y, mSpriteWidth, mSpriteHeight, texColors);
		mTex.Apply ();

		UISpriteData newSprite = new UISpriteData();
		newSprite.x = (int)availablePos.x;
        // Stored top-origin, the inverse of the conversion used when overwriting an existing
        // sprite.
        newSprite.y = mTex.height - (int)availablePos.y - mSpriteHeight;
        newSprite.width = mSpriteWidth;
		newSprite.height = mSpriteHeight;
		newSprite.name = name;
		mSprites.Add(newSprite);
        spriteRef[name] = 0;
		return true;
	}


    /// <summary>
    /// Returns the cell at the cursor and advances the cursor by one cell plus padding, wrapping to
    /// the next row. With a 1024 texture, 64-pixel cells and no padding, cursor x 960 yields
    /// (960,0) and moves to 1024. The next call sees 1024 &gt; 960, yields (0,64) and leaves the
    /// cursor at (64,64).
    /// </summary>
    private bool GetNowAvailablePos(ref Vector2 availablePos)
    {
        int availableMaxX = mNowMaxX;
        int availableMaxY = mNowMaxY;
        bool getFalse = false;

        // Once the cursor has passed the last row it stays there, so every later call goes
        // straight to eviction.
        if (availableMaxY > mTex.height - mSpriteHeight)
        {
            getFalse = true;
        }
        else if (availableMaxX > mTex.width - mSpriteWidth)
        {
            availableMaxX = 0;

            mNowMaxX = mSpriteWidth + mPadding;
            mNowMaxY += mSpriteHeight + mPadding;
            availableMaxY = mNowMaxY;

            if (availableMaxY > mTex.height - mSpriteHeight)
            {
                getFalse = true;
            }
        }
        else
        {
            mNowMaxX += mSpriteWidth + mPadding;
            if (mNowMaxX > mTex.width)
            {
                availableMaxX = 0;

                mNowMaxX = mSpriteWidth + mPadding;
                mNowMaxY += mSpriteHeight + mPadding;
                availableMaxY = mNowMaxY;

                if (availableMaxY > mTex.height - mSpriteHeight)
                {
                    getFalse = true;
                }
            }
            else
            {
                mNowMaxY = availableMaxY;
            }
        }

        if (getFalse)
        {
            // Evicts the first zero-count entry in the dictionary's enumeration order and hands
            // its cell to the caller. Its sprite data and count are removed so the cell is rebuilt
            // under the new name.
            if (spriteRef.ContainsValue(0))
            {
                string willRemoveSprite = string.Empty;
                foreach (var kvp in spriteRef)
                {
                    if (kvp.Value == 0)
                    {
                        willRemoveSprite = kvp.Key;
                        break;
                    }
                }
                UISpriteData data = GetSprite(willRemoveSprite);
                availablePos.x = data.x;
                availablePos.y = mTex.height - data.y - mSpriteHeight;

                for (int i = 0, imax = mSprites.Count; i < imax; ++i)
                {
                    UISpriteData sd = mSprites[i];

                    if (!string.IsNullOrEmpty(sd.name) && willRemoveSprite == sd.name)
                    {
                        mSprites.RemoveAt(i);                        
                        break;
                    }
                }
                spriteRef.Remove(willRemoveSprite);
            }
            else
            {
                return false;
            }
        }
        else
        {
            availablePos.x = availableMaxX;
            availablePos.y = availableMaxY;
        }
        
        return true;
    }

    private void RefreshRef()
    {
        spriteRef.Clear();
        // Rebuilds counts from active UISprites on this atlas. The first sprite with a name sets 0
        // and each further one adds 1, and names with no active sprite lose their entry.
        UISprite[] arr = NGUITools.FindActive<UISprite>();
        for(int i=0;i<arr.Length;++i)
        {
            if(arr[i].atlas==this)
            {
                string name = arr[i].spriteName;
                if (spriteRef.ContainsKey(name))
                {
                    spriteRef[name]++;
                }
                else
                {
                    spriteRef[name] = 0;
                }
            }
        }
    }
}
