/*
 * Holds localized strings for every language listed in a Resources XML index and returns them by
 * id for the language chosen at startup. Awake takes the language code from Consts.Language and
 * loads the index named language. Each child element of the index names a language, its
 * tab-separated string file and a device language, and LoadTxt turns that file into an id-to-text
 * map. AddTextToCurrent merges extra tab-separated text into the current language's map, and
 * lookups return an empty string when the language or the id is missing. The manager is a lazily
 * created object kept across scene loads.
 */
using System;
using System.Collections.Generic;
using System.Security;
using System.IO;
using Mono.Xml;
using UnityEngine;

public class LanguageSetting
{
    public string lang;
    public string file;
    public string deviceLang;
    /// <summary>
    /// Maps id to text; a later line with the same id replaces an earlier one.
    /// </summary>
    public Dictionary<string, string> stringIds = new Dictionary<string, string>();
}

public class LanguageManager : MonoBehaviour
{
    public Dictionary<string, LanguageSetting> langs = new Dictionary<string, LanguageSetting>();
    private string currentLang = "ch";
    //static part
    private static LanguageManager instance = null;

    public string CurrentLan
    {
        get { return currentLang; }
    }

    public string CurrentLangFileName
    {
        // Falls back to the ch_lang file name when the current language was not in the index.
        get { return langs.ContainsKey(CurrentLan) ? langs[CurrentLan].file : "ch_lang"; }
    }

    public static LanguageManager Instance
    {
        get
        {
            if (null == instance)
            {
                GameObject go = new GameObject("LanguageManager");
                instance = go.AddComponent<LanguageManager>();
                GameObject.DontDestroyOnLoad(go);
            }
            return instance;
        }
    }

    public void Awake()
    {
        string file = "language";
        currentLang = Consts.Language;
        LoadLanguage(file);
    }

    public void LoadLanguage(string file)
    {
        TextAsset doc = (TextAsset)Resources.Load(file);
        Mono.Xml.SecurityParser parser = new Mono.Xml.SecurityParser();
        parser.LoadXml(doc.text);
        SecurityElement element = parser.ToXml();


        // Each child element must carry name, file and deviceLang attributes, since every value is
        // trimmed; a repeated name replaces the earlier setting.
        for (int i = 0; i < element.Children.Count; i++)
        {
            SecurityElement langElement = element.Children[i] as SecurityElement;
            LanguageSetting ls = new LanguageSetting();
            ls.lang = langElement.Attribute("name").Trim();
            ls.file = langElement.Attribute("file").Trim();
            ls.deviceLang = langElement.Attribute("deviceLang").Trim();
            ls.stringIds = LoadTxt(ls.file);
            langs[ls.lang] = ls;
        }


    }


    public Dictionary<string, string> LoadTxt(string file)
    {
        Dictionary<string, string> stringIds = new Dictionary<string, string>();

        TextAsset doc = (TextAsset)Resources.Load(file);
        MemoryStream stream = new MemoryStream(doc.bytes);
        StreamReader reader = new StreamReader(stream);

        string text = null;
        int line = 1;
        while ((text = reader.ReadLine()) != null)
        {
            // Only the first two tab fields are used, so extra columns are ignored. A line without
            // a tab, including a blank one, is logged with its 1-based line number and skipped.
            string[] t = text.Split('\t');

            if (t.Length >= 2)
            {
                string key = t[0].Trim();
                string value = t[1].Trim();
                stringIds[key] = value;
            }
            else
            {
                Debug.LogError("Language file: " + file + " has some error at line: <" + line + ">: " + text);
            }

            line++;
        }

        return stringIds;
    }

    public void AddTextToCurrent(string text)
    {
        // The separator is chosen by the first line-ending style found anywhere in the text,
        // checking CRLF before a lone CR, so mixed endings split only on the chosen one.
        string[] separator = new string[1];
        if (text.IndexOf("\r\n") != -1)
        {
            separator[0] = "\r\n";
        }
        else
            if (text.IndexOf("\r") != -1)
            {
                separator[0] = "\r";
            }
            else
            {
                separator[0] = "\n";
            }

        if (!langs.ContainsKey(CurrentLan))
        {
            Debug.LogError("Now lang key is not found: " + CurrentLan);
            return;
        }

        Dictionary<string, string> stringIds = langs[CurrentLan].stringIds;
        string[] splitGot = text.Split(separator, StringSplitOptions.RemoveEmptyEntries);
        string line = string.Empty;
        // Starts at 1, so the first non-empty line is skipped as a header; the index logged for a
        // bad line counts only non-empty lines.
        for (int j = 1; j < splitGot.Length; ++j)
        {
            line = splitGot[j];
            string[] vals = line.Split('\t');
            if (vals.Length >= 2)
            {
                string key = vals[0].Trim();
                string value = vals[1].Trim();
                stringIds[key] = value;
            }
            else
            {
                Debug.LogError("Language net file has some error at line: <" + j + ">: " + line);
            }
        }
    }

    /// <summary>
    /// An unknown language logs a warning, and an unknown id returns empty with no log, so callers
    /// see an empty label rather than an exception.
    /// </summary>
    private string GetTextWithLang(string key, string stringId)
    {
        if (!langs.ContainsKey(key))
        {
            Debug.LogWarning("Current language not found: " + key);
            return string.Empty;
        }
        Dictionary<string, string> lanMap = langs[key].stringIds;
        if (!lanMap.ContainsKey(stringId))
            return string.Empty;

        return lanMap[stringId];
    }

    public string GetTextById(string stringId)
    {
        return GetTextWithLang(CurrentLan, stringId);
    }

    public string GetTextByIdWithArgs(string stringId, params object[] args)
    {
        string content = GetTextById(stringId);
        if (args == null || args.Length == 0)
        {
            return content;
        }
        // string.Format throws when the text has malformed braces or more placeholders than args;
        // a missing id formats to an empty string.
        return string.Format(content, args);
    }

    public void SetSpriteText(UILabel spriteText, string content)
    {
        if (spriteText == null)
        {
            Debug.LogError("Input spriteText is null");
            return;
        }
        spriteText.text = content;
    }

    public void SetSpriteTextWithStringId(UILabel spriteText, string stringId, params object[] args)
    {
        if (spriteText == null)
        {
            Debug.LogError("Input spriteText is null");
            return;
        }

        string content = GetTextById(stringId);
        if (args == null || args.Length == 0)
        {
            spriteText.text = content;
            return;
        }
        spriteText.text = string.Format(content, args);
    }

    public UnityEngine.Object ResourceLoad(string resourceName)
    {
        string file = string.Empty;
        // For a resource bg and language en, it tries bg_en first and falls back to plain bg when
        // that is not found.
        file = resourceName + "_" + CurrentLan;
        UnityEngine.Object result = Resources.Load(file);
        if (result == null)
            result = Resources.Load(resourceName);
        return result;
    }
}
