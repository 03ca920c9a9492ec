/*
 * Serves skill rows from the local SQLite table either one at a time by ID or all at once, caching
 * each parsed SkillBase in allItems so a repeated lookup skips the database. GetSkillById and
 * LoadAllSkill both run each row through InitColumnNameToIndexDict and then InsertData.
 * InitColumnNameToIndexDict fixes column ordinals from the first reader it sees, and InsertData
 * parses the row and derives skillMold. GetActiveEffectDesc turns a loaded skill's row and range
 * values into display text through LanguageManager.
 */
using UnityEngine;
using System.Collections.Generic;
using Mono.Data.Sqlite;

/// <summary>
/// Skill row; skillMold is not a column but is derived when the row is loaded.
/// </summary>
public class SkillBase
{
	public SkillBase() {}
	public uint Id;
	public uint skillType;
	public uint cittaType;
	public uint cittaValType;
	public uint attackRange;
	public uint attackRow;
	public uint randomMinVal;
	public uint randomMaxVal;
	public uint primiVal;
	/// <summary>
	/// Parsed with the invariant culture, so the stored text must use a dot as its decimal
	/// separator.
	/// </summary>
	public float growRatio;
	public uint skillRate;
	public uint statuRate;
	public uint statuId;
	public uint hemophagiaRatio;
	public uint attackType;
	public string readyEffect;
	public string skillEffect;
	public uint outPowerRate;
	public uint innerPowerRate;
	public uint qinggongRate;
	/// <summary>
	/// Holds an ESkillMold member cast to uint, chosen in InsertData from skillType and the three
	/// power ratios.
	/// </summary>
	public uint skillMold;
	public float priceBase;
	public float priceGrowth;
	public uint hurtRatio;
}

public class SkillConfig : QuadeNo.QuadeNoConfigBase
{
	public SkillConfig(string name) : base(name)
	{
		// The queries below put the literal column name ID into the SQL rather than reading
		// tableIndex.
		tableIndex = "ID";
	}

	/// <summary>
	/// Loading from text does nothing; use GetSkillById or LoadAllSkill.
	/// </summary>
	public override bool LoadConfigFromText(string text){ return true;}

	/// <summary>
	/// Returns null for id 0, a missing row or a parse failure; failures are not cached.
	/// </summary>
	public SkillBase GetSkillById(uint id)
	{
		// Id 0 returns null at once, with no query and no error logged, unlike a missing row.
		if (id == 0)
		{
			return null;
		}

		if (!allItems.ContainsKey(id))
		{
			// The key column name is Base64-encoded to match the stored column names, configName
			// is used as the table name, and the id is written as a quoted text literal.
			SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0} WHERE `{1}` = \"{2}\"", configName, Utility.Base64Encode("ID"), id));
			if (reader == null)
			{
				Debug.LogError(configName + " not found! ID: " + id);
				return null;
			}
			// An empty result is logged and the reader is closed before returning, so nothing is
			// cached and a later call queries again.
			if (!reader.HasRows)
			{
				Debug.LogError(configName + " not found! ID: " + id);
				reader.Close();
				return null;
			}
			try
			{
				// Only the first returned row is read.
				if (reader.Read())
				{
					// Has to come before InsertData, which looks up every ordinal in
					// columnNameToIndexDict.
					InitColumnNameToIndexDict(reader);
					InsertData(reader);
				}
				reader.Close();
			}
			catch (System.Exception e)
			{
				// Parse errors and column lookup failures end here, so nothing is cached for this
				// id.
				Debug.LogError(configName + " not found! ID: " + id + ". Exception: " + e.ToString());
				return null;
			}
		}
		// InsertData stores the row under its parsed ID, so this indexer finds the entry when that
		// ID equals the requested id.
		return allItems[id];
	}

	/// <summary>
	/// Builds a text such as row name followed by range name from language entries keyed by enum
	/// names; the row part is left out when attackRow is 0.
	/// </summary>
	public string GetActiveEffectDesc(SkillBase sb)
	{
		string str = string.Empty;
		if (sb.attackRow != 0)
		{
			// The language key is the enum member's name; a value with no named member becomes its
			// number as text, for example "7".
			str += LanguageManager.Instance.GetTextById(string.Empty + (data.ESkillAttackRow)sb.attackRow);
		}
		// The range part is always appended, even when attackRow is 0. For example, attackRow 0
		// yields only the range text.
		str += LanguageManager.Instance.GetTextById(string.Empty + (data.ESkillEffectType)sb.attackRange);
		return str;
	}

	/// <summary>
	/// Parses one row into a SkillBase and stores it. uint.Parse throws on empty, negative or
	/// non-numeric text, and the exception goes up to the caller's catch.
	/// </summary>
	private void InsertData(SqliteDataReader reader)
	{
		SkillBase t = new SkillBase();
		t.Id = uint.Parse(reader.GetString(columnNameToIndexDict["ID"]));
		t.skillType = uint.Parse(reader.GetString(columnNameToIndexDict["技能类型"]));
		t.cittaType = uint.Parse(reader.GetString(columnNameToIndexDict["心法属性类型"]));
		t.cittaValType = uint.Parse(reader.GetString(columnNameToIndexDict["心法基础值类型"]));
		t.attackRange = uint.Parse(reader.GetString(columnNameToIndexDict["攻击范围"]));
		t.attackRow = uint.Parse(reader.GetString(columnNameToIndexDict["攻击排"]));
		t.randomMinVal = uint.Parse(reader.GetString(columnNameToIndexDict["随机个数最小值"]));
		t.randomMaxVal = uint.Parse(reader.GetString(columnNameToIndexDict["随机个数最大值"]));
		t.primiVal = uint.Parse(reader.GetString(columnNameToIndexDict["基础值"]));
		t.growRatio = float.Parse(reader.GetString(columnNameToIndexDict["成长值"]), System.Globalization.CultureInfo.InvariantCulture);
		t.skillRate = uint.Parse(reader.GetString(columnNameToIndexDict["技能发动概率"]));
		t.statuRate = uint.Parse(reader.GetString(columnNameToIndexDict["状态发动概率"]));
		t.statuId = uint.Parse(reader.GetString(columnNameToIndexDict["状态ID"]));
		t.hemophagiaRatio = uint.Parse(reader.GetString(columnNameToIndexDict["吸血率"]));
		t.attackType = uint.Parse(reader.GetString(columnNameToIndexDict["攻击类型"]));
		t.readyEffect = reader.GetString(columnNameToIndexDict["聚气特效"]);
		t.skillEffect = reader.GetString(columnNameToIndexDict["技能特效"]);
		t.outPowerRate = uint.Parse(reader.GetString(columnNameToIndexDict["外功比例"]));
		t.innerPowerRate = uint.Parse(reader.GetString(columnNameToIndexDict["内功比例"]));
		t.qinggongRate = uint.Parse(reader.GetString(columnNameToIndexDict["轻功比例"]));
		t.priceBase = float.Parse(reader.GetString(columnNameToIndexDict["身价基础值"]), System.Globalization.CultureInfo.InvariantCulture);
		t.priceGrowth = float.Parse(reader.GetString(columnNameToIndexDict["身价成长值"]), System.Globalization.CultureInfo.InvariantCulture);
		t.hurtRatio = uint.Parse(reader.GetString(columnNameToIndexDict["伤害系数"]));

		// Active skills get the style with the largest of the three power ratios. Ties go toward
		// qinggong, and ties between outer and inner go to inner. Example: outer 40, inner 40,
		// qinggong 20 gives ESM_INNER; outer 50, inner 20, qinggong 50 gives ESM_QINGGONG.
		if (t.skillType == (int)data.ESkillType.SkillType_Active)
		{
			if (t.outPowerRate > t.innerPowerRate)
			{
				if (t.outPowerRate > t.qinggongRate)
				{
					t.skillMold = (int)ESkillMold.ESM_Out;
				}
				else
				{
					t.skillMold = (int)ESkillMold.ESM_QingGong;
				}
			}
			else
			{
				if (t.innerPowerRate > t.qinggongRate)
				{
					t.skillMold = (int)ESkillMold.ESM_Inner;
				}
				else
				{
					t.skillMold = (int)ESkillMold.ESM_QingGong;
				}
			}
		}
		else if (t.skillType == (int)data.ESkillType.SkillType_Passive)
		{
			t.skillMold = (int)ESkillMold.ESM_Citta;
		}
		else
		{
			// Any other skillType value gets ESM_None.
			t.skillMold = (int)ESkillMold.ESM_None;
		}
		// Uses the indexer, so a row whose ID is already cached replaces the older entry instead
		// of throwing.
		allItems[t.Id] = t;
	}

	/// <summary>
	/// Clears the cache and reloads every row. A failure partway keeps the rows read so far and
	/// only logs.
	/// </summary>
	public void LoadAllSkill()
	{
		// Clearing first means that a failed query leaves the cache empty, and GetSkillById then
		// refills it one row at a time.
		allItems.Clear();
		SqliteDataReader reader = ServerData.Instance.DB.Command(string.Format("SELECT * FROM {0}", configName));
		if (reader == null)
		{
			Debug.LogError(configName + " not found!");
			return;
		}
		// With no rows the cache stays empty and only an error is logged.
		if (!reader.HasRows)
		{
			Debug.LogError(configName + " not found!");
			return;
		}
		try
		{
			// Rows are stored in read order, so when two rows share an ID the later one wins.
			while (reader.Read())
			{
				// Called per row but only builds the map on the first call.
				InitColumnNameToIndexDict(reader);
				InsertData(reader);
			}
			reader.Close();
		}
		catch (System.Exception e)
		{
			Debug.LogError(configName + " not found! Exception: " + e.ToString());
		}
	}

	/// <summary>
	/// Resolves each column's ordinal by its Base64-encoded name. GetOrdinal fails on a missing
	/// column, and because both callers run this inside their try blocks, that failure becomes a
	/// logged error.
	/// </summary>
	protected override void InitColumnNameToIndexDict(SqliteDataReader reader)
	{
		if (columnNameToIndexDict == null)
		{
			// Built only while the map is null, so the first reader's ordinals serve every later
			// query on this table.
			columnNameToIndexDict = new Dictionary<string, int>();

			columnNameToIndexDict.Add("ID", reader.GetOrdinal(Utility.Base64Encode("ID")));
			columnNameToIndexDict.Add("技能类型", reader.GetOrdinal(Utility.Base64Encode("技能类型")));
			columnNameToIndexDict.Add("心法属性类型", reader.GetOrdinal(Utility.Base64Encode("心法属性类型")));
			columnNameToIndexDict.Add("心法基础值类型", reader.GetOrdinal(Utility.Base64Encode("心法基础值类型")));
			columnNameToIndexDict.Add("攻击范围", reader.GetOrdinal(Utility.Base64Encode("攻击范围")));
			columnNameToIndexDict.Add("攻击排", reader.GetOrdinal(Utility.Base64Encode("攻击排")));
			columnNameToIndexDict.Add("随机个数最小值", reader.GetOrdinal(Utility.Base64Encode("随机个数最小值")));
			columnNameToIndexDict.Add("随机个数最大值", reader.GetOrdinal(Utility.Base64Encode("随机个数最大值")));
			columnNameToIndexDict.Add("基础值", reader.GetOrdinal(Utility.Base64Encode("基础值")));
			columnNameToIndexDict.Add("成长值", reader.GetOrdinal(Utility.Base64Encode("成长值")));
			columnNameToIndexDict.Add("技能发动概率", reader.GetOrdinal(Utility.Base64Encode("技能发动概率")));
			columnNameToIndexDict.Add("状态发动概率", reader.GetOrdinal(Utility.Base64Encode("状态发动概率")));
			columnNameToIndexDict.Add("状态ID", reader.GetOrdinal(Utility.Base64Encode("状态ID")));
			columnNameToIndexDict.Add("吸血率", reader.GetOrdinal(Utility.Base64Encode("吸血率")));
			columnNameToIndexDict.Add("攻击类型", reader.GetOrdinal(Utility.Base64Encode("攻击类型")));
			columnNameToIndexDict.Add("聚气特效", reader.GetOrdinal(Utility.Base64Encode("聚气特效")));
			columnNameToIndexDict.Add("技能特效", reader.GetOrdinal(Utility.Base64Encode("技能特效")));
			columnNameToIndexDict.Add("外功比例", reader.GetOrdinal(Utility.Base64Encode("外功比例")));
			columnNameToIndexDict.Add("内功比例", reader.GetOrdinal(Utility.Base64Encode("内功比例")));
			columnNameToIndexDict.Add("轻功比例", reader.GetOrdinal(Utility.Base64Encode("轻功比例")));
			columnNameToIndexDict.Add("身价基础值", reader.GetOrdinal(Utility.Base64Encode("身价基础值")));
			columnNameToIndexDict.Add("身价成长值", reader.GetOrdinal(Utility.Base64Encode("身价成长值")));
			columnNameToIndexDict.Add("伤害系数", reader.GetOrdinal(Utility.Base64Encode("伤害系数")));
		}
	}

	/// <summary>
	/// Shared by GetSkillById and LoadAllSkill; LoadConfigFromText leaves it untouched.
	/// </summary>
	private Dictionary<uint, SkillBase> allItems = new Dictionary<uint, SkillBase>();// 存放全部数据 [主键] = [技能]
}
