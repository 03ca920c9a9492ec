/*
 * Builds a skinned mesh at Awake from serialized vertex, UV, triangle and bind-pose data, binds it
 * to child transforms found by name, and plays clips through the attached Animation component.
 * Clips load lazily. Play and CrossFade first call LoadAnimIfNotExists, which resolves a ClipPath
 * by name, loads the clip through ResourceLoader, adds it to the Animation and sets its speed. For
 * the three animation names held in groupAnimName, GetTrueClipPath also records the actor's scale
 * in a static table that every instance shares.
 */
using UnityEngine;
using System.Collections.Generic;

public class BoneAnimationElvato : MonoBehaviour
{
	[System.Serializable]
	public class ClipPath
	{
		public string name = "Name";
		public string path = "Path";
		public float playSpeed = 30;
	}

	[SerializeField]
	public Vector3[] vertices;
	[SerializeField]
	public Vector2[] uv;
	[SerializeField]
	public int[] triangles;
	[SerializeField]
	public int boneCount = 0;
	[SerializeField]
	public Matrix4x4[] bindPoses;
	[SerializeField]
	public List<string> boneNameList;
	[SerializeField]
	public Material material;
	
	[SerializeField]
	public string animationDataPath = string.Empty;
	
	[SerializeField]
	public List<ClipPath> clipPathes = new List<ClipPath>();
	private Dictionary<string, ClipPath> clipPathDict = new Dictionary<string, ClipPath>();
	
	void Awake()
	{
		foreach (ClipPath cp in clipPathes)
		{
			// A later entry with a duplicate name replaces the earlier one. The dictionary must be
			// filled before Play or CrossFade, because both reject names missing from it.
			clipPathDict[cp.name] = cp;
		}
		
		GenerateMeshAndRenderer();		
	}
	
	public void GenerateMeshAndRenderer()
	{
		Transform[] bones = new Transform[boneNameList.Count];
		for (int i = 0; i < boneNameList.Count; ++i)
		{
			bones[i] = this.transform.FindChild(boneNameList[i]);
		}
		
		// generate bone weights info.
		BoneWeight[] boneWeights = new BoneWeight[boneCount * 4];
		// Each bone i owns four consecutive vertices, fully weighted to bones entry 2i+1; for i =
		// 2, vertices 8 to 11 follow bone 5. So boneNameList needs at least 2*boneCount entries.
		for (int i = 0; i < boneCount; ++i)
		{
			boneWeights[4*i].boneIndex0 = 2*i + 1;
			boneWeights[4*i].weight0    = 1;
			boneWeights[4*i+1].boneIndex0 = 2*i + 1;
			boneWeights[4*i+1].weight0    = 1;
			boneWeights[4*i+2].boneIndex0 = 2*i + 1;
			boneWeights[4*i+2].weight0    = 1;
			boneWeights[4*i+3].boneIndex0 = 2*i + 1;
			boneWeights[4*i+3].weight0    = 1;
		}
		
		// generate skinned mesh renderer
		SkinnedMeshRenderer smr = this.GetComponent<SkinnedMeshRenderer>();
		
		if (smr == null) smr = this.gameObject.AddComponent<SkinnedMeshRenderer>();
		
		Mesh m = new Mesh();
		
		m.Clear();
		m.vertices = vertices;
		m.uv = uv;
		m.triangles = triangles;
		m.boneWeights = boneWeights;
		m.bindposes = bindPoses;
		m.RecalculateNormals();
		
		smr.material = this.material;
		smr.bones    = bones;
		smr.sharedMesh = m;

	}
	
	// Use this for initialization
	void Start () 
	{
	}
	

	/// <summary>
	/// Play the specified animName.
	/// </summary>
	/// <param name='animName'>
	/// Anim name.
	/// </param>
	public void Play(string animName)
	{
		if (!LoadAnimIfNotExists(animName)) return;
		
		this.animation.Play(animName);
	}

	public void CrossFade(string animName)
	{
		if (!LoadAnimIfNotExists(animName)) return;
		
		this.animation.CrossFade(animName);
	}
	
	private bool LoadAnimIfNotExists(string animName)
	{
		// check anim whether exists?
		if (!clipPathDict.ContainsKey(animName))
		{
			Debug.LogError ("Anim not found: " + animName);
			return false;
		}
		
		// check whether clip data prefab is loaded.
		AnimationClip animClip = this.animation.GetClip(animName);
		// A clip is loaded only if the Animation component lacks it, so playSpeed is applied once,
		// at first load.
		if (animClip == null)
		{
			ClipPath cp = GetTrueClipPath(animName);
			Object prefab = ResourceLoader.LoadResourceByName(cp.path);
			
			if (prefab == null)
			{
				Debug.Log("Load anim failed! Name: " + animName + ", Path: " + clipPathDict[animName]);
				return false;
			}
			
			animClip = prefab as AnimationClip;
			this.animation.AddClip(animClip, animName);
			this.animation[animName].speed = cp.playSpeed;
			
		}
		
		return true;
	}

	/// <summary>
	/// this class is used to reorganize group anim path.
	/// </summary>
	private static List<string> groupAnimName = new List<string>();
	/// <summary>
	/// One entry per distinct child scale seen for a group animation name, kept in the static
	/// animGroups table keyed by that name.
	/// </summary>
	private class AnimGroup
	{
		public Vector3 groupScale;
		public ClipPath clipPath;
	}
	private static Dictionary<string, List<AnimGroup> > animGroups = new Dictionary<string, List<AnimGroup> >();
	static BoneAnimationElvato()
	{
		animGroups = new Dictionary<string, List<AnimGroup>>();
		groupAnimName = new List<string>();
		groupAnimName.Add(Consts.AnimName_01DaiJi);
		groupAnimName.Add(Consts.AnimName_02PaoBu);
		groupAnimName.Add(Consts.AnimName_07SiWang);
	}

	private ClipPath GetTrueClipPath(string animName)
	{
		// if not group anim or no group path in dict, return old contcept
		if (!(groupAnimName.Contains(animName)))
		{
			return clipPathDict[animName];
		}
		
		// Requires at least one child, whose local scale is the grouping key.
		Vector3 actorScale = this.transform.GetChild(0).localScale;
		List<AnimGroup> thisAnimGroupList;
		if (animGroups.ContainsKey(animName))
		{
			thisAnimGroupList = animGroups[animName];
			for (int i = 0; i < thisAnimGroupList.Count; i++)
			{
				// Because the table is static, a match can return the ClipPath recorded by another
				// instance that shares this name and scale.
				if (thisAnimGroupList[i].groupScale == actorScale)
					return thisAnimGroupList[i].clipPath;
			}
		}
		else
		{
			thisAnimGroupList = new List<AnimGroup>();
			animGroups[animName] = thisAnimGroupList;
		}
		
		// No entry matched this scale, so one is appended; the value returned is this instance's
		// ClipPath either way.
		AnimGroup animGroup = new AnimGroup();
		animGroup.groupScale = actorScale;
		animGroup.clipPath = clipPathDict[animName];
		thisAnimGroupList.Add (animGroup);

		return clipPathDict[animName];
	}
}
