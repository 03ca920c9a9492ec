/*
 * Holds one map's settings as public fields with no behavior: identity and type, names, Vector2
 * positions, atlas and sprite names for the map and battle background, music, weather source, and
 * per-difficulty star thresholds paired with loot values.
 */
using UnityEngine;
using System.Collections;
using QuadeNo;
using data;
using Mono.Data.Sqlite;

public class MapBase
{
		public uint id;
		public uint MapType;
		public uint area;
		public uint QuestSequence;
		public string mapName;
		public Vector2 mapPosition;
		public Vector2 heroPosition;
		public string AtlasPath;
		public string spriteName;
		public string mapAtlasPath;
		public string mapSpriteName;
		public Vector2 m_Transfer;
		public Vector2 lvLimit;
		/// <summary>
		/// An untyped ArrayList, so readers must cast each element themselves.
		/// </summary>
		public ArrayList m_Adornments;
		public string mapNick;
		public uint m_TargetMapID;
		public string m_WeatherSource;
		public uint m_Probability;
		public string m_Music;

		public Vector2 fightPosition;
		public string fightBGAtlasRes;
		public string fightBGSpriteName;

        // 宝箱奖励位置
        public Vector2 starRewardPositon;
        // 普通宝箱触发星级标准
        public uint normalStarNum;
        // 普通难度掉落星级宝箱链
        public uint normalStarLoot;
        // 精英宝箱触发星级标准
        public uint essenceStarNum;
        // 精英难度掉落星级宝箱链
        public uint essenceStarLoot;
        // 英雄宝箱触发星级标准
        public uint heroStarNum;
        // 英雄难度掉落星级宝箱链
        public uint heroStarLoot;

        // 地图预制体资源
        public string mapPrefabResourceName;
        // 地图远景预制体资源
        public string mapFarBGResourceName;
	}
