/*
 * Parses a credits list from text through FxConfig, one template per row with its text, font size,
 * color and spacing, replacing any earlier list. GetCredits returns that list, or null when
 * nothing has been loaded.
 */
using UnityEngine;
using QuadeNo;
using System.Collections.Generic;

public class ThankListTemplate
{
    public string text;
    public uint fontSize;
    public string fontColor;
    public uint space;
}

public class ThankListConfig : QuadeNo.QuadeNoConfigBase
{
    private List<ThankListTemplate> allItems = new List<ThankListTemplate>();

    public ThankListConfig(string name) : base(name)
    {

    }

    public override bool LoadConfigFromText(string text)
    {
        FxConfig config = new FxConfig();
        if(!config.LoadConfigFromText(text))
        {
            return false;
        }
        int count = config.GetCount();
        // Cleared only after FxConfig parses the text, so a failed parse keeps the earlier
        // credits.
        allItems.Clear();
        for(int i = 0; i < count; i++)
        {
            ThankListTemplate template = new ThankListTemplate();
            template.text = config.GetString(i, "人员");
            // uint.Parse throws on non-numeric text and nothing here catches it, so the exception
            // leaves the rows added so far in the list.
            template.fontSize = uint.Parse(config.GetString(i, "字号"));
            template.fontColor = config.GetString(i, "颜色");
            template.space = uint.Parse(config.GetString(i, "间隔"));
            allItems.Add(template);
        }
        return true;
    }

    public List<ThankListTemplate> GetCredits()
    {
        if (allItems.Count == 0)
        {
            return null;
        }
        return allItems;
    }
}
