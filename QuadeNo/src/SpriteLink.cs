/*
 * Collects references to UI widgets set in the inspector and hands them out by name. Each small
 * serializable class pairs a name (or string id) with one widget or an array of widgets, and
 * SpriteLink holds one inspector array per pair type. Init copies every array into a Hashtable
 * keyed by the trimmed name and sets the text of static labels through LanguageManager. Every
 * getter calls Init first, and the bInited flag makes later calls return at once, so the tables
 * are built exactly once. After that, changes to the public arrays are not seen by the getters.
 */
using UnityEngine;
using System.Collections;
using System;

/// <summary>
/// Binds a string id to a label whose text is set once from the language table.
/// </summary>
[Serializable]
public class StaticText
{
    /// <summary>
    /// Trimmed before it is passed to LanguageManager, so spaces around the id in the inspector do
    /// no harm.
    /// </summary>
    public string stringId;
    /// <summary>
    /// An entry with no label is skipped and its id is never looked up.
    /// </summary>
    public UILabel text;
}

[Serializable]
public class NameToSpriteText
{
    /// <summary>
    /// Becomes the dynamicTextTable key after trimming; an empty name drops the entry.
    /// </summary>
    public string name;
    public UILabel text;
}

[Serializable]
public class NameToButton
{
    public string name;
    public UIButton btn;
}

/// <summary>
/// Either grid or gridDyn may be used; all three fields may be null.
/// </summary>
[Serializable]
public class ScrollList
{
    public UIGrid grid;
    public UIGridDyn gridDyn;
    public UIScrollView panel;
}

[Serializable]
public class ScrollListMoreGrid
{
    /// <summary>
    /// Only the wrapping ScrollListMoreGrid is checked for null in Init, so this array may be null
    /// or hold null grids in what GetScrollGrids returns.
    /// </summary>
    public UIGrid[] grids;
    public UIScrollView panel;
}

[Serializable]
public class NameToScrollList
{
    public string name;
    public ScrollList scroll;
}

[Serializable]
public class NameToScrollListMoreGrid
{
    public string name;
    public ScrollListMoreGrid scrollGrid;
}

[Serializable]
public class NameToSprite
{
    public string name;
    public UISprite sprite;
}

[Serializable]
public class NameToTransform
{
    public string name;
    public Transform trans;
}

[Serializable]
public class NameToRadioButton
{
    public string name;
    public UIToggle radioBtn;
}

[Serializable]
public class NameToImageButton
{
    public string name;
    public UIImageButton imageBtn;
}

[Serializable]
public class NameToTextField
{
    public string name;
    public UIInput textField;
}

[Serializable]
public class NameToSlider
{
    public string name;
    public UISlider slider;
}

[Serializable]
public class NameButtonMessage
{
    public string name;
    public UIButtonMessage message;
}

//group object array
[Serializable]
public class NameLableArr
{
    public string name;
	/// <summary>
	/// Inner elements are not checked, so a stored array may hold null labels.
	/// </summary>
	public UILabel[] lables;
}

[Serializable]
public class NameSpriteArr
{
    public string name;
	public UISprite[] sprites;
}

[Serializable]
public class NameTransformArr
{
    public string name;
    public Transform[] transforms;
}

[Serializable]
public class NameUICheckboxArr
{
	public string name;
	public UIToggle[] checkBoxes;
}

/// <summary>
/// Inspector-filled name tables for finding UI widgets by name; each getter logs an error and
/// returns null for an unknown name.
/// </summary>
public class SpriteLink : MonoBehaviour
{
    public StaticText[] staticTexts;
    public NameToSpriteText[] dynamicTexts;
    public NameToButton[] buttons;
    public NameToScrollList[] scrollLists;
	public NameToScrollListMoreGrid[] scrollListGrids;
	public NameToSprite[] sprites;
	public NameToTransform[] transforms;
    public NameToRadioButton[] radioBtns;
    public NameToTextField[] textFields;
    public NameToImageButton[] imageBtns;
    public NameToSlider[] sliders;
    public NameButtonMessage[] btnMessages;
	public NameLableArr[] labArr;
	public NameSpriteArr[] spriteArr;
	public NameTransformArr[] transArr;
	public NameUICheckboxArr[] checksArr;

    /// <summary>
    /// Stays false if Init throws, so the next getter call tries the whole build again.
    /// </summary>
    private bool bInited;
    /// <summary>
    /// Each table maps a trimmed name to the widget or array from the matching inspector array. The
    /// getters cast the untyped value back with as, which always succeeds because each table holds
    /// only one type.
    /// </summary>
    private Hashtable dynamicTextTable = new Hashtable();
    private Hashtable buttonTable = new Hashtable();
    private Hashtable scrollListTable = new Hashtable();
    private Hashtable scrollListGridsTable = new Hashtable();
    private Hashtable spriteTable = new Hashtable();
    private Hashtable transformTable = new Hashtable();
    private Hashtable checkBoxTable = new Hashtable();
    private Hashtable textFieldTable = new Hashtable();
    private Hashtable imageBtnTable = new Hashtable();
    private Hashtable sliderTable = new Hashtable();
    private Hashtable btnMessageTable = new Hashtable();
	private Hashtable lableArrTable = new Hashtable();
	private Hashtable spriteArrTable = new Hashtable();
	private Hashtable transArrTable = new Hashtable();
	private Hashtable checksArrTable = new Hashtable();

	/// <summary>
	/// Builds the tables here unless a getter has already done so.
	/// </summary>
	private void Start()
	{
        Init();		
	}
	
	private void OnDestroy()
	{
	}
	
	/// <summary>
	/// Runs at most once, either from Start or from the first getter, whichever comes first, so
	/// getters work before Start.
	/// </summary>
	private void Init()
    {
        if (bInited)
        {
            return;
        }

        // A null inspector array would throw here and leave bInited false, so Init would run again
        // and throw on each call.
        for (int i = 0; i < staticTexts.Length; ++i)
        {
            StaticText text = staticTexts[i];
            if (null == text.text)
            {
                continue;
            }

            // The id is trimmed because inspector text often carries stray spaces.
            LanguageManager.Instance.SetSpriteTextWithStringId(text.text, text.stringId.Trim(), null);
        }

        for (int i = 0; i < dynamicTexts.Length; ++i)
        {
            NameToSpriteText text = dynamicTexts[i];
            // A null name is not skipped and would throw at Trim; only the empty string is
            // skipped.
            if (text.name == string.Empty || null == text.text)
            {
                continue;
            }
            // Keys are trimmed here but lookups are not, so a getter must pass the name without
            // surrounding spaces.
            dynamicTextTable[text.name.Trim()] = text.text;
        }

        for (int i = 0; i < buttons.Length; ++i)
        {
            NameToButton btn = buttons[i];
            if (btn.name == string.Empty || null == btn.btn)
            {
                continue;
            }
            // The indexer overwrites rather than adds, so if two entries share a name the later
            // one in the array wins; for example, two "ok" buttons at indices 0 and 3 leave index
            // 3 in the table.
            buttonTable[btn.name.Trim()] = btn.btn;
        }

        for (int i = 0; i < scrollLists.Length; ++i)
        {
            NameToScrollList scrollList = scrollLists[i];
            if (scrollList.name == string.Empty || scrollList.scroll == null)
            {
                continue;
            }

            // This check has no effect; the scroll is stored in every case.
            if (null != scrollList.scroll.gridDyn && null != scrollList.scroll.panel)
            {
            }
            // Only the scroll must be non-null; its grid, gridDyn and panel may still be null.
            scrollListTable[scrollList.name.Trim()] = scrollList.scroll;
        }

        // Only scrollGrid must be non-null, and its panel and grids are stored as they are.
        for (int i = 0; i < scrollListGrids.Length; ++i)
        {
            NameToScrollListMoreGrid scrollList = scrollListGrids[i];
            if (scrollList.name == string.Empty || scrollList.scrollGrid == null)
            {
                continue;
            }
            scrollListGridsTable[scrollList.name.Trim()] = scrollList.scrollGrid;
        }

        // These UISprite entries feed spriteTable, which GetPackedSprite reads.
        for (int i = 0; i < sprites.Length; ++i)
        {
            NameToSprite sprite = sprites[i];
            if (sprite.name == string.Empty || null == sprite.sprite)
            {
                continue;
            }
            spriteTable[sprite.name.Trim()] = sprite.sprite;
        }

        for (int i = 0; i < transforms.Length; ++i)
        {
            NameToTransform trans = transforms[i];
            if (trans.name == string.Empty || null == trans.trans)
            {
                continue;
            }
            transformTable[trans.name.Trim()] = trans.trans;
        }

        // The toggles from radioBtns go into checkBoxTable, which is separate from checksArrTable.
        // A name can therefore appear here and in checksArr without clashing.
        for (int i = 0; i < radioBtns.Length; ++i)
        {
            NameToRadioButton checkBox = radioBtns[i];
            if (checkBox.name == string.Empty || null == checkBox.radioBtn)
            {
                continue;
            }
            checkBoxTable[checkBox.name.Trim()] = checkBox.radioBtn;
        }

        for (int i = 0; i < imageBtns.Length; ++i)
        {
            NameToImageButton imageBtn = imageBtns[i];
            if (imageBtn.name == string.Empty || null == imageBtn.imageBtn)
            {
                continue;
            }
            imageBtnTable[imageBtn.name.Trim()] = imageBtn.imageBtn;
        }

        for (int i = 0; i < textFields.Length; ++i)
        {
            NameToTextField text = textFields[i];
            if (text.name == string.Empty || null == text.textField)
            {
                continue;
            }
            textFieldTable[text.name.Trim()] = text.textField;
        }

        for (int i = 0; i < sliders.Length; ++i)
        {
            NameToSlider slider = sliders[i];
            if (slider.name == string.Empty || null == slider.slider)
            {
                continue;
            }
            sliderTable[slider.name.Trim()] = slider.slider;
        }

        for (int i = 0; i < btnMessages.Length; ++i)
        {
            NameButtonMessage msg = btnMessages[i];
            if (msg.name == string.Empty || null == msg.message)
            {
                continue;
            }
            btnMessageTable[msg.name.Trim()] = msg.message;
        }

		for(int i = 0; i < labArr.Length; ++i)
		{
			NameLableArr _arr = labArr[i];
            // An empty array still passes this check and is stored.
            if (_arr.name == string.Empty || null == _arr.lables)
            {
                continue;
            }
            lableArrTable[_arr.name.Trim()] = _arr.lables;
		}
      
		// Null elements inside the sprite array are kept, so callers must check each element they
		// use.
		for(int i = 0; i < spriteArr.Length; ++i)
		{
			NameSpriteArr _arr = spriteArr[i];
            if (_arr.name == string.Empty || null == _arr.sprites)
            {
                continue;
            }
            spriteArrTable[_arr.name.Trim()] = _arr.sprites;
		}
      
		for(int i = 0; i < transArr.Length; ++i)
		{
			NameTransformArr _arr = transArr[i];
            if (_arr.name == string.Empty || null == _arr.transforms)
            {
                continue;
            }
            transArrTable[_arr.name.Trim()] = _arr.transforms;
		}

		// Uses the same UIToggle type as radioBtns, but the arrays are stored whole under their
		// own names.
		for(int i = 0; i < checksArr.Length; ++i)
		{
			NameUICheckboxArr _arr = checksArr[i];
            if (_arr.name == string.Empty || null == _arr.checkBoxes)
            {
                continue;
            }
            checksArrTable[_arr.name.Trim()] = _arr.checkBoxes;
		}

		// Only set after every table fills without error.
		bInited = true;
	}

	/// <summary>
	/// Lookups are case-sensitive and must match the trimmed inspector name exactly.
	/// </summary>
	public UILabel GetSpriteText(string name)
	{
        Init();
		// The key is checked first so that an unknown name gets logged. A name present in the
		// table maps to a label that was non-null when Init ran, because Init skipped null
		// widgets.
		if(!dynamicTextTable.Contains(name))
		{
			Debug.LogError("SpriteText not found: " + name);
			return null;
		}
        return dynamicTextTable[name] as UILabel;
	}

	public UIButton GetButton(string name)
	{
        Init();
		if(!buttonTable.Contains(name))
		{
			Debug.LogError("Button not found: " + name);
            return null;
		}
        return buttonTable[name] as UIButton;
	}

	/// <summary>
	/// Returns the inspector's own ScrollList instance, so changes to its fields show in later
	/// lookups too.
	/// </summary>
	public ScrollList GetScroll(string name)
	{
        Init();
		if(!scrollListTable.Contains(name))
		{
			Debug.LogError("Scroll not found: " + name);
            return null;
		}
        return scrollListTable[name] as ScrollList;
	}

    /// <summary>
    /// Reads the table built from scrollListGrids, not the one GetScroll reads, so the same name
    /// can exist in both with different results.
    /// </summary>
    public ScrollListMoreGrid GetScrollGrids(string name)
    {
        Init();
        if (!scrollListGridsTable.Contains(name))
        {
            Debug.LogError("Scroll not found: " + name);
            return null;
        }
        return scrollListGridsTable[name] as ScrollListMoreGrid;
    }

	/// <summary>
	/// Reads spriteTable, built from the sprites array.
	/// </summary>
	public UISprite GetPackedSprite(string name)
	{
        Init();
		if(!spriteTable.Contains(name))
		{
			Debug.LogError("PackedSprite not found: " + name);
            return null;
		}
        return spriteTable[name] as UISprite;
	}

	/// <summary>
	/// Returns the single Transform stored under the name; the named Transform arrays are read by
	/// GetTransformArr instead.
	/// </summary>
	public Transform GetTransform(string name)
	{
        Init();
		if(!transformTable.Contains(name))
		{
			Debug.LogError("Transform not found: " + name);
            return null;
		}
        return transformTable[name] as Transform;
	}

    /// <summary>
    /// Looks in the table filled from radioBtns.
    /// </summary>
    public UIToggle GetCheckBox(string name)
    {
        Init();
        if (!checkBoxTable.Contains(name))
        {
            Debug.LogError("RadioButton not found: " + name);
            return null;
        }
        return checkBoxTable[name] as UIToggle;
    }

    /// <summary>
    /// Reads imageBtnTable, built from imageBtns; entries with a null imageBtn were never added.
    /// </summary>
    public UIImageButton GetImageBtn(string name)
    {
        Init();
        if (!imageBtnTable.Contains(name))
        {
            Debug.LogError("ImageButton not found: " + name);
            return null;
        }
        return imageBtnTable[name] as UIImageButton;
    }

    /// <summary>
    /// Returns the UIInput stored under the name, taken from textFields.
    /// </summary>
    public UIInput GetTextField(string name)
    {
        Init();
        if (!textFieldTable.Contains(name))
        {
            Debug.LogError("TextField not found: " + name);
            return null;
        }
        return textFieldTable[name] as UIInput;
    }

    /// <summary>
    /// Reads sliderTable, built from the sliders array.
    /// </summary>
    public UISlider GetSlider(string name)
    {
        Init();
        if (!sliderTable.Contains(name))
        {
            Debug.LogError("sliderTable not found: " + name);
            return null;
        }
        return sliderTable[name] as UISlider;
    }

    /// <summary>
    /// Reads btnMessageTable, built from btnMessages.
    /// </summary>
    public UIButtonMessage GetBtnMessage(string name)
    {
        Init();
        if (!btnMessageTable.Contains(name))
        {
            Debug.LogError("sliderTable not found: " + name);
            return null;
        }
        return btnMessageTable[name] as UIButtonMessage;
    }

	/// <summary>
	/// Returns the stored array itself, not a copy, so writes into it by one caller are seen by
	/// every later caller under that name.
	/// </summary>
	public UILabel[] GetLableArr(string name)
	{
        Init();
		if(!lableArrTable.Contains(name))
		{
			Debug.LogError("LableArr not found: " + name);
			return null;
		}
		return lableArrTable[name] as UILabel[];
	}
	
	/// <summary>
	/// An empty inspector array comes back as an empty array here, not null; null means only that
	/// the name is unknown.
	/// </summary>
	public UISprite[] GetSpriteArr(string name)
	{
        Init();
		if(!spriteArrTable.Contains(name))
		{
			Debug.LogError("SpriteArr not found: " + name);
			return null;
		}
		return spriteArrTable[name] as UISprite[];
	}

    /// <summary>
    /// Reads transArrTable, built from transArr, and returns the stored array.
    /// </summary>
    public Transform[] GetTransformArr(string name)
	{
        Init();
		if(!transArrTable.Contains(name))
		{
			Debug.LogError("trans array not found: " + name);
			return null;
		}
		return transArrTable[name] as Transform[];
	}

	/// <summary>
	/// Reads checksArrTable, built from checksArr and separate from the single toggles that
	/// GetCheckBox returns.
	/// </summary>
	public UIToggle[] GetUICheckBoxArr(string name)
	{
        Init();
		if(!checksArrTable.Contains(name))
		{
			Debug.LogError("checks array not found: " + name);
			return null;
		}
		return checksArrTable[name] as UIToggle[];
	}
}
