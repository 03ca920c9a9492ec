using UnityEngine;
using System;
using System.Collections.Generic;

// 一个特效骨骼动画数据集对象
// 注意这里面的Matrix3x2虽然使用了Matrix4x4，但是只使用了左上角的那一块
[System.Serializable]
public class BAJDataSet{
	[SerializeField]
	public Vector3[] vertices;
	[SerializeField]
	public Vector2[] uv;
	[SerializeField]
	public int[] triangles;
	
	[SerializeField]
	public int boneCount;
	[SerializeField]
	public Matrix4x4[] bindPoses;

	[SerializeField]
	public List<string> bonePathList;
	
	// 面板上展示的顺序，即bone在gameObject中的父子级顺序
	[SerializeField]
	public List<string> hierarchyPathList;

	[SerializeField]
	public Vector3[] transPosition;
	[SerializeField]
	public Vector3[] transScale;
	[SerializeField]
	public float[] transRotation;

	[SerializeField]
	public Material material;
	
	/// <summary>
	/// This is the lookup key in BoneAnimationElvatoData. If two sets share a name, the later one
	/// in the list replaces the earlier one.
	/// </summary>
	[SerializeField]
	public string animName = string.Empty;
	
	[SerializeField]
	public string animationDataPath = string.Empty;

	// 动画片段名字与路径
	[System.Serializable]
	public class ClipPath{
		public string name = "Name";
		public string path = "Path";
		/// <summary>
		/// The default is 30, while BAJOneClipDataSet.playSpeed defaults to 1.
		/// </summary>
		public float playSpeed = 30;
	}
	
	// 所有的动画路径FilePath
	// 数组中每一项例如：rotate_empty.anim
	
	[SerializeField]
	public List<ClipPath> clipPathes = new List<ClipPath>();
}
