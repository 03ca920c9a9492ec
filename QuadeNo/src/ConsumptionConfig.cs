/*
 * Describes what an action costs, as item counts and parameter amounts, and answers whether the
 * hero can pay it. ConsumptionConfig reads each cost row lazily from the SQLite table named
 * configName, decoding two JSON array columns into a ConsumptionTemplate that is cached by ID.
 * CanConsum compares a template against HeroData. The template itself can format the cost as
 * localized text or pick out one entry as a PBUIntPair. Text loading does nothing, so the database
 * is the only source.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using Mono.Data.Sqlite;
using QuadeNo;
using data;

public class ConsumptionTemplate
{
    /// <summary>
    /// uint.MaxValue marks a template whose ID has not been parsed yet.
    /// </summary>
    public uint ID = uint.MaxValue;
    public Dictionary<uint, uint> needItems = new Dictionary<uint, uint>();                 //需要的item
    public Dictionary<EConsumptionParams, uint> needProps = new Dictionary<EConsumptionParams, uint>();     //需要的属性

    /// <summary>
    /// A parameter absent from the template counts as a cost of 0, so callers can ask about any
    /// type without checking first.
    /// </summary>
    public uint GetConsumptionParamByType(EConsumptionParams type)
    {
        if(!needProps.ContainsKey(type))
        {
            return 0;
        }

        return needProps[type];
    }
    /// <summary>
    /// Returns the first parameter with a nonzero amount, in the dictionary's enumeration order, as
    /// (type cast to uint, amount); null when the dictionary is empty or every amount is 0.
    /// </summary>
    public data.PBUIntPair GetFirstConsumptionParam()
    {
        if (needProps.Count > 0)
        {
            data.PBUIntPair pair = new data.PBUIntPair();
            foreach (EConsumptionParams param in needProps.Keys)
            {
                if (needProps[param] != 0)
                {
                    pair.first = (uint)param;
                    pair.second = needProps[param];
                    return pair;
                }
            }
        }
        return null;
    }
    /// <summary>
    /// Same rule as GetFirstConsumptionParam, applied to item IDs and their counts.
    /// </summary>
    public data.PBUIntPair GetFirstConsumptionItem()
    {
        if (needItems.Count > 0)
        {
            data.PBUIntPair pair = new data.PBUIntPair();
            foreach (uint itemId in needItems.Keys)
            {
                if (needItems[itemId] != 0)
                {
                    pair.first = (uint)itemId;
                    pair.second = needItems[itemId];
                    return pair;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Items come first, each rendered through the "itemNum" text with its count and the item's
    /// name. Then each parameter follows, using its enum name as the text ID, followed by the
    /// amount. Every piece gets spliter appended and the last one is cut off at the end. Example:
    /// one item plus CP_Gold 100 with "," gives the item text, a comma, then Consts.GoldColor, the
    /// gold label, 100 and "[-]".
    /// </summary>
    public string GetConsumptionString(string spliter = ",")
    {
        string result = string.Empty;
        if(needItems.Count > 0)
        {
            string tpl = string.Empty;
            foreach(uint itemID in needItems.Keys)
            {
                ItemBase item = ConfigInstance.Instance().GetItem(itemID);
                tpl = LanguageManager.Instance.GetTextByIdWithArgs("itemNum", needItems[itemID], Utility.GetStringFromUnicode(item.m_ItemName));
                result += tpl + spliter;
            }
        }

        if (needProps.Count > 0)
        {
            string tpl = string.Empty;
            foreach (uint type in needProps.Keys)
            {
                tpl = string.Empty;
                // Four parameter types are written between a Consts colour prefix and a "[-]"
                // suffix; any other type is written as label plus amount alone.
                switch((EConsumptionParams)type)
                {
                    case data.EConsumptionParams.CP_ActionForce:
                        tpl = Consts.ActionForceColor + LanguageManager.Instance.GetTextById(((EConsumptionParams)type).ToString()) + needProps[(EConsumptionParams)type] + "[-]";
                        break;
                    case data.EConsumptionParams.CP_AuthenticAir:
                        tpl = Consts.AuthenticAirColor + LanguageManager.Instance.GetTextById(((EConsumptionParams)type).ToString()) + needProps[(EConsumptionParams)type] + "[-]";
                        break;
                    case data.EConsumptionParams.CP_Gold:
                        tpl = Consts.GoldColor + LanguageManager.Instance.GetTextById(((EConsumptionParams)type).ToString()) + needProps[(EConsumptionParams)type] + "[-]";
                        break;
                    case data.EConsumptionParams.CP_Coin:
                        tpl = Consts.CoinColor + LanguageManager.Instance.GetTextById(((EConsumptionParams)type).ToString()) + needProps[(EConsumptionParams)type] + "[-]";
                        break;
                    default:
                        tpl = LanguageManager.Instance.GetTextById(((EConsumptionParams)type).ToString()) + needProps[(EConsumptionParams)type];
                        break;
                }
                result += tpl + spliter;
            }
        }

        // Removes the spliter left behind by the last appended piece.
        result = result.Substring(0, result.Length - spliter.Length);

        return result;
    }
}

public class ConsumptionConfig : QuadeNoConfigBase
{
    /// <summary>
    /// Cache of parsed templates by ID; filled only by GetConsumptionById.
    /// </summary>
    private Dictionary<uint, ConsumptionTemplate> allItems = new Dictionary<uint, ConsumptionTemplate>();

    public ConsumptionConfig(string name) : base(name)
    {
        tableIndex = "ID";
    }

    /// <summary>
    /// Always reports success without reading the text, because templates come only from the
    /// database.
    /// </summary>
    public override bool LoadConfigFromText(string text)
    {
        return true;
    }

    public ConsumptionTemplate GetConsumptionById(uint id)
    {
        // ID 0 is rejected before any query is made, and CanConsum treats the resulting null as
        // payable.
        if(id == 0)
        {
            Debug.LogError("Input id is 0!!!");
            return null;
        }
        if (allItems.ContainsKey(id) == false)
        {
            // The key column is queried by its Base64Encode name, matching how
            // InitColumnNameToIndexDict resolves ordinals.
            SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\"", configName, Utility.Base64Encode("ID"), id));
            if (reader == null)
            {
                Debug.LogError(configName + " not found! ID: " + id);
                return null;
            }

            if (reader.HasRows == false)
            {
                Debug.LogError(configName + " not found! ID: " + id);
                return null;
            }

            try
            {
                if (reader.Read())
                {
                    InitColumnNameToIndexDict(reader);
                    // nowStr holds the JSON currently being decoded so the inner catch can log the
                    // text that failed.
                    string nowStr = string.Empty;
                    try
                    {
                        ConsumptionTemplate item = new ConsumptionTemplate();
                        item.ID = uint.Parse(reader.GetString(columnNameToIndexDict["ID"]));                        
                        nowStr = reader.GetString(columnNameToIndexDict["花费道具"]);
                        // 花费道具 is a JSON array of [itemId, count] pairs; repeated IDs are summed,
                        // e.g. [[101,2],[101,3]] gives needItems[101] = 5.
                        ArrayList consumeItemArr = MiniJSON.jsonDecode(nowStr) as ArrayList;
                        foreach(ArrayList itemArr in consumeItemArr)
                        {
                            uint ItemStrId = uint.Parse(itemArr[0].ToString());
                            uint ItemStrNum = uint.Parse(itemArr[1].ToString());
                            
                            if (item.needItems.ContainsKey(ItemStrId))
                            {   //防止一条花费里有多条需求
                                item.needItems[ItemStrId] += ItemStrNum;
                            }
                            else
                            {
                                item.needItems.Add(ItemStrId, ItemStrNum);
                            }
                        }
                        nowStr = reader.GetString(columnNameToIndexDict["花费参数"]);
                        // 花费参数 uses the same pair layout, with the first value cast to
                        // EConsumptionParams and repeated types summed.
                        ArrayList consumePropsArr = MiniJSON.jsonDecode(nowStr) as ArrayList;
                        foreach (ArrayList propsArr in consumePropsArr)
                        {
                            EConsumptionParams type = (EConsumptionParams)uint.Parse(propsArr[0].ToString());
                            uint num = uint.Parse(propsArr[1].ToString());

                            if (item.needProps.ContainsKey(type))
                            {
                                item.needProps[type] += num;
                            }
                            else
                            {
                                item.needProps.Add(type, num);
                            }
                        }
                        // Only a fully parsed template is cached; any parse failure returns null
                        // earlier, and a later call retries the query.
                        allItems.Add(item.ID, item);
                    }
                    catch (Exception e)
                    {
                        Debug.LogError("Exception, nowStr:" + nowStr + "\n" + e.ToString());
                        return null;
                    }
                }
                reader.Close();
            }
            catch (Exception e)
            {
                Debug.LogError(configName + " not found! ID: " + id + ". Exception: " + e.ToString());
                return null;
            }
        }
        return allItems[id];
    }

    /// <summary>
    /// A cost that is missing or cannot be loaded, including ID 0, counts as payable. Otherwise
    /// every parameter must be covered by HeroData.GetValByConsumptionType and every item by
    /// HeroData.GetItem, and the first shortfall returns false.
    /// </summary>
    public bool CanConsum(uint consumptionId)
    {
        ConsumptionTemplate consume = GetConsumptionById(consumptionId);
        if(consume == null)
        {
            return true;
        }

        foreach(EConsumptionParams t in consume.needProps.Keys)
        {
            if (HeroData.Instance.GetValByConsumptionType(t) < consume.needProps[t])
            {
                return false;
            }
        }

        foreach (uint itemID in consume.needItems.Keys)
        {
            if (HeroData.Instance.GetItem(itemID) < consume.needItems[itemID])
            {
                return false;
            }
        }

        return true;
    }

    protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
    {
        if (columnNameToIndexDict == null)
        {
            columnNameToIndexDict = new Dictionary<string, int>();
            columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
            columnNameToIndexDict.Add("花费道具", reader.GetOrdinal(Utility.Base64Encode("花费道具")));
            columnNameToIndexDict.Add("花费参数", reader.GetOrdinal(Utility.Base64Encode("花费参数")));
        }
    }
}
