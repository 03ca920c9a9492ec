/*
 * Serializable keyframe data for one animation clip. Curves are grouped first by bone index, then
 * by one of five properties (X/Y position, X/Y scale, Z rotation angle). Each curve holds time and
 * value keys with in and out tangents.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

// 一个动画片段的数据对象
[System.Serializable]
public class BAJOneClipDataSet{
	[SerializeField]
	public WrapMode wrapMode;
	
	[SerializeField]
	public string clipName = string.Empty;
	[SerializeField]
	public float playSpeed = 1f;
	[SerializeField]
	public List<BoneIndex2Curves> boneCurves = new List<BoneIndex2Curves>();
	
	// 按照骨骼索引保存
	[System.Serializable]
	public class BoneIndex2Curves{
		public int boneIndex;
		public List<Property2Curve> curves = new List<Property2Curve>();
	}
	
	// 按照属性保存
	[System.Serializable]
	public class Property2Curve{
		public PropertyType propType;
		public List<Time2Key> keys = new List<Time2Key>();
	}
	
	/// <summary>
	/// Unity stores the numeric values 0–4, so reordering or renumbering these changes how saved
	/// data reads back.
	/// </summary>
	public enum PropertyType{
		Prop_PosX = 0,
		Prop_PosY = 1,
		Prop_ScaleX = 2,
		Prop_ScaleY = 3,
		Prop_RotateAngleZ = 4,
	}
	
	// 时间、数值关系
		[System.Serializable]
	public class Time2Key{
		public float time;
		public float val;
		public float inTangent;
		public float outTangent;
	}
}
