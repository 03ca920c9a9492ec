/*
 * Builds a 2D skinned character from a BAJDataSet. InitWithDS creates one GameObject per bone path
 * under this transform, binds a generated mesh to those bones through a SkinnedMeshRenderer with a
 * per-instance material copy, and registers use of the shared clip data. Clip data lives in a
 * static table keyed by the data set's animName and is reference counted across instances, so
 * components with the same animName share both the raw key data and the AnimationClips built from
 * it. Play and CrossFade build a clip on first use, add it to this Animation component and scale
 * its speed. LateUpdate keeps the material's render queue equal to the parent NGUI panel's.
 */
using UnityEngine;
using System.Collections.Generic;

public class BoneAnimationElvato2 : MonoBehaviour
{
	
	public static string 	AnimName_01DaiJi  = "01DaiJi";
	public static string	AnimName_02PaoBu  = "02PaoBu";
	public static string	AnimName_03GongJi = "03GongJi";
	public static string	AnimName_04JueJi  = "04JueJi";
	public static string	AnimName_05ShouJi = "05ShouJi";
	public static string	AnimName_06ShiYong= "06ShiYong";
	public static string    AnimName_07SiWang  = "07SiWang";
	public static string    AnimName_08FaShu  = "08FaShu";
	public static string	AnimName_09DaiJi  = "09DaiJi01";
	public static string	AnimName_10DaiJi  = "10DaiJi02";
	public static string	AnimName_11DaiJi  = "11DaiJi03";
	
	private BAJDataSet				ds;
	private Material				mDynamicMat;
	private Dictionary<string, BAJDataSet.ClipPath> clipPathDict = new Dictionary<string, BAJDataSet.ClipPath>();
	/// <summary>
	/// Render queue applied to the material copy; LateUpdate overwrites it with the parent panel's
	/// starting queue once a panel is found.
	/// </summary>
	public int						mRenderQueue = 3000;

	/// <summary>
	/// When non-empty, names the shader that replaces the data set material's shader at the next
	/// rebuild.
	/// </summary>
	private string	charshadername = string.Empty;
	
	/// <summary>
	/// Set by LoadClip before loading, so it names the last requested clip even if loading failed;
	/// OnEnable replays it.
	/// </summary>
	private string	lastPlayAnimName = string.Empty;
	
	/// <summary>
	/// Folder prefixed to animName when loading the prefab by animName alone returns nothing.
	/// </summary>
	private static string DEFAULT_ANIM_PREFAB_DIR = "Prefab/09Role_Ani/Role_Ani/";
	
	public int renderQueue
	{
		get
		{
			return mRenderQueue;
		}
		set
		{
			// The material is written only on a real change and only once it exists; until then
			// RebuildMaterial applies the stored value.
			if (mRenderQueue != value)
			{
				mRenderQueue = value;
				if (mDynamicMat != null)
				{
					mDynamicMat.renderQueue = value;
				}
			}
		}
	}
	
	// reload shader.
	private void CreateMaterial()
	{
		if (ds.material == null)
		{
			Debug.LogError("Material is null!");
			return;
		}
		
		string shaderName = ds.material.shader.name;

		if (!string.IsNullOrEmpty(charshadername))
		{
			shaderName = charshadername;
		}
		
		// If no shader by that name is found, the copy keeps the shader of ds.material.
		Shader shader = Shader.Find(shaderName);
		
		mDynamicMat = new Material(ds.material);
		// DontSave keeps the copy out of scene saving and unused-asset unloading, so it has to be
		// destroyed explicitly, as RebuildMaterial and OnDestroy do.
		mDynamicMat.hideFlags = HideFlags.DontSave;
		mDynamicMat.CopyPropertiesFromMaterial(ds.material);
		
		if (shader != null)
			mDynamicMat.shader = shader;
	}
	
	private Material RebuildMaterial ()
	{
		if (mDynamicMat != null)
			NGUITools.DestroyImmediate(mDynamicMat);
		
		this.CreateMaterial();
		
		mDynamicMat.renderQueue = mRenderQueue;
		
		return mDynamicMat;
	}
	
	/// <summary>
	/// Must run before Play, CrossFade or LoadClip, which all read ds. Each call that gets past the
	/// null check adds one reference to the shared clip data of ds.animName, and OnDestroy releases
	/// it.
	/// </summary>
	public void InitWithDS(BAJDataSet bajDS)
	{
		if (bajDS == null)
		{
			Debug.LogError ("Null BAJDS?");
			return;
		}
		
		this.ds = bajDS;
		
		// init all res path name.
		foreach (BAJDataSet.ClipPath cp in ds.clipPathes)
		{
			clipPathDict[cp.name] = cp;
		}
		
		// generate skinned mesh renderer.
		GenerateMeshAndRenderer();
		
		// load clip data and inc ref count of the clip data record
		// make prefab.
		GetClipData(ds.animName);
	}
	
	/// <summary>
	/// hierarchyPathList must list each parent before its children, because a child's parent is
	/// looked up among the bones already created. transPosition, transScale and transRotation are
	/// parallel arrays indexed the same way.
	/// </summary>
	public void GenerateMeshAndRenderer()
	{
		Transform[] bones = new Transform[ds.hierarchyPathList.Count];
		Dictionary<string, GameObject> boneObjs = new Dictionary<string, GameObject>();
		//创建bones
		for (int i = 0; i < ds.hierarchyPathList.Count; ++i)
		{
			int pos = ds.hierarchyPathList[i].LastIndexOf('/');
			Transform parent = null;
			string boneName = string.Empty;
			// Example: "root/arm" gives parent "root" and bone "arm". A path with no slash, or
			// with its last slash at index 0, becomes a root bone under this transform, named by
			// the whole path.
			if (pos > 0)
			{
				//有父节点
				string parentName = ds.hierarchyPathList[i].Substring(0, pos);
				// A missing parent aborts the whole build: the bones made so far remain, but no
				// mesh or renderer is set up.
				if (!boneObjs.ContainsKey(parentName))
				{
					string tmpNames = "Bone sequence incorrect! Bone names: ";
					for (int j = 0; j < ds.hierarchyPathList.Count; j++)
					{
						tmpNames += ds.hierarchyPathList[j] + ", ";
					}
					Debug.LogError(tmpNames);
					return;
				}
				pos++;
				boneName = ds.hierarchyPathList[i].Substring(pos, ds.hierarchyPathList[i].Length - pos);
				parent = boneObjs[parentName].transform;
			}
			else
			{
				//创建根骨骼
				boneName = ds.hierarchyPathList[i];
				parent = transform;
			}
			GameObject go = new GameObject(boneName);
			go.transform.parent = parent;
			go.transform.localPosition = ds.transPosition[i];
			go.transform.localScale = ds.transScale[i];
			// Only a Z angle in degrees is stored, so bones turn in the XY plane.
			go.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, ds.transRotation[i]));
			//key为完整的骨骼块路径 如"father/child/sibling"
			boneObjs[ds.hierarchyPathList[i]] = go;
			//value为实际的骨骼块transform
			bones[i] = go.transform;
		}
		//绑定顶点与骨骼块
		// generate bone weights info.
		BoneWeight[] boneWeights = new BoneWeight[ds.boneCount * 4];
		// Bone i owns vertices 4i to 4i+3, fully weighted to bones entry 2i+1; for i = 1, vertices
		// 4 to 7 follow bone 3.
		for (int i = 0; i < ds.boneCount; ++i)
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
		m.vertices = ds.vertices;
		m.uv = ds.uv;
		m.triangles = ds.triangles;
		m.boneWeights = boneWeights;
		m.bindposes = ds.bindPoses;
		m.RecalculateNormals();
		
		smr.material = RebuildMaterial();
		smr.bones = bones;
		smr.sharedMesh = m;
		
		// Play, CrossFade and Stop drive this Animation component.
		if (this.animation == null) this.gameObject.AddComponent<Animation>();
	}
	
	
	public string CharShaderName
	{
		get
		{
			return charshadername;
		}
		// Rebuilds the material at once when a renderer exists; otherwise the name takes effect at
		// the next RebuildMaterial.
		set
		{
			charshadername = value;
			SkinnedMeshRenderer smr = this.GetComponent<SkinnedMeshRenderer>();
			if (smr != null)
			{
				smr.material = RebuildMaterial ();
			}
		}
	}
	
	
	/// <summary>
	/// Shared per animName: refNum counts the components holding it, allClipDataDict keeps raw key
	/// data by clip name, and clips caches the AnimationClips built from that data.
	/// </summary>
	class BAJOneAnimClipData
	{
		public int refNum = 0;
		public Dictionary<string, BAJOneClipDataSet> 
					allClipDataDict = new Dictionary<string, BAJOneClipDataSet>();
		public Dictionary<string, AnimationClip> clips = new Dictionary<string, AnimationClip>();
	}
	
	private static Dictionary<string, BAJOneAnimClipData> allAnimClipData 
					= new Dictionary<string, BAJOneAnimClipData>();

	// Use this for initialization
	void Awake () 
	{

	}	
	
	// Use this for initialization
	void Start () 
	{
	}
	
	private UIPanel parentPanel = null;
	
	/// <summary>
	/// The parent panel lookup is cached after it succeeds but retried every frame while none is
	/// found.
	/// </summary>
	private void LateUpdate()
	{	
		if ( parentPanel == null ) {
			parentPanel = NGUITools.FindInParents<UIPanel>(gameObject);
		}
		if ( parentPanel == null ) return;
		
		int rq = parentPanel.startingRenderQueue;
		if ( renderQueue != rq ) {
			renderQueue = rq;
		}
		
	}
	
	private void OnEnable()
	{
		if (this.animation != null && !string.IsNullOrEmpty(lastPlayAnimName))
		{
			this.animation.Play(lastPlayAnimName);
		}
	}
	
	private void OnDestroy()
	{
		// ds is set only when InitWithDS gets past its null check, so a component that was never
		// initialised releases no reference.
		if (ds != null)
		{
			RemoveClipDataByName(ds.animName);
		}
		if (mDynamicMat != null)
			NGUITools.DestroyImmediate(mDynamicMat);
	}
	
	/// <summary>
	/// Play the specified clipName.
	/// </summary>
	/// <param name='clipName'>
	/// Clip name.
	/// </param>
	public void Play(string clipName, float speed = 1.0f)
	{
		LoadClip(clipName);
				
		// Throws KeyNotFoundException when the data for ds.animName or this clip name is missing,
		// since the result of LoadClip is not checked.
		BAJOneClipDataSet ocds = allAnimClipData[ds.animName].allClipDataDict[clipName];
		
		// add clip to current animates if not exists?
		if (this.animation.GetClip(clipName) == null)
		{
			// The same AnimationClip object is added to every instance that plays this clip.
			AnimationClip clip = allAnimClipData[ds.animName].clips[clipName];
			
			this.animation.AddClip(clip, clipName);
		}
		
		// Example: a playSpeed of 30 with speed 0.5 plays at 15.
		this.animation[clipName].speed = ocds.playSpeed * speed;
		
		// start to play
		this.animation.Play(clipName);
	}
	
	public void Stop ()
	{
		this.animation.Stop();
	}
	
	/// <summary>
	/// Crosses the fade.
	/// </summary>
	/// <param name='clipName'>
	/// Clip name.
	/// </param>
	public void CrossFade(string clipName, float speed = 1.0f)
	{
		LoadClip(clipName);
				
		BAJOneClipDataSet ocds = allAnimClipData[ds.animName].allClipDataDict[clipName];
		
		// add clip to current animates if not exists?
		if (this.animation.GetClip(clipName) == null)
		{
			AnimationClip clip = allAnimClipData[ds.animName].clips[clipName];
			this.animation.AddClip(clip, clipName);
		}
				
		this.animation[clipName].speed = ocds.playSpeed * speed;
		
		// start to cross fade.
		this.animation.CrossFade(clipName);
	}
	
	public void LoadClip(string clipName)
	{
		lastPlayAnimName = clipName;
		if (!LoadClipIfNotExists(ds.animName, ds.bonePathList, clipName)) {
			return;
		}
	}
	
	/// <summary>
	/// In order to reduce memory usage, clip data is shared by same name animBatch.
	/// </summary>
	/// <param name='animName'>
	/// Anim name.
	/// </param>
	private static void GetClipData(string animName)
	{
		BAJOneAnimClipData clipData = null;
		// Existing data only gains a reference; the prefab is read just for the first user of an
		// animName.
		if (allAnimClipData.ContainsKey(animName))
		{
			clipData = allAnimClipData[animName];
			clipData.refNum++;
			return;
		}
		
		GameObject prefab = ResourceLoader.GetPrefab(animName);
		if (prefab == null) prefab = ResourceLoader.GetPrefab(DEFAULT_ANIM_PREFAB_DIR + animName);
		// On failure nothing is stored, so later clip loads for this animName log "Anim not
		// found!".
		if (prefab == null)
		{
			Debug.LogError("Anim clip data prefab not found: " + animName);
			return;
		}
		
		clipData = new BAJOneAnimClipData();
		allAnimClipData[animName] = clipData;
		
		// The prefab must carry a BoneAnimationElvatoClipData component; when clip names repeat,
		// the last entry wins.
		BoneAnimationElvatoClipData ajcp = prefab.GetComponent<BoneAnimationElvatoClipData>();
		for (int i = 0; i < ajcp.allData.Count; i++)
		{
			clipData.allClipDataDict[ajcp.allData[i].clipName] = ajcp.allData[i];
		}
		
		clipData.refNum++;
	}
	
	/// <summary>
	/// Loads the clip if not exists.
	/// </summary>
	/// <param name='animName'>
	/// Anim name.
	/// </param>
	/// <param name='bonePathList'>
	/// Bone path list.
	/// </param>
	/// <param name='clipName'>
	/// which clip to load.
	/// </param>
	private static bool LoadClipIfNotExists(string animName, List<string> bonePathList, string clipName)
	{
		// check if anim name exists ?
		if (!allAnimClipData.ContainsKey(animName))
		{
			Debug.LogError("Anim not found! " + animName);
			return false;
		}
		
		// check clip whether exists at current clipdata.
		BAJOneAnimClipData oacd = allAnimClipData[animName];
		// Built clips are cached per animName, so each clip is built once for all instances that
		// share it.
		if (oacd.clips.ContainsKey(clipName))
		{
			return true;
		}
		
		// load clip from ocds, and then add clip data.
		if (!oacd.allClipDataDict.ContainsKey(clipName))
		{
			return false;
		}
		
		// create new anim clip
		BAJOneClipDataSet ocds = oacd.allClipDataDict[clipName];
		AnimationClip ac = new AnimationClip();
		ac.wrapMode = ocds.wrapMode;

		for (int i = 0; i < ocds.boneCurves.Count; i++)
		{
			BAJOneClipDataSet.BoneIndex2Curves b2c = ocds.boneCurves[i];
			// boneIndex indexes bonePathList, whose entries are the transform paths that SetCurve
			// binds each curve to.
			string boneName = bonePathList[b2c.boneIndex];
			
			AnimationCurve transformX = new AnimationCurve();
			AnimationCurve transformY = new AnimationCurve();
			AnimationCurve scaleX = new AnimationCurve();
			AnimationCurve scaleY = new AnimationCurve();
			AnimationCurve quatxCurve = new AnimationCurve();
			AnimationCurve quatyCurve = new AnimationCurve();
			AnimationCurve quatzCurve = new AnimationCurve();
			AnimationCurve quatwCurve = new AnimationCurve();
			for (int j = 0; j < b2c.curves.Count; j++)
			{
				BAJOneClipDataSet.Property2Curve p2c = b2c.curves[j];
				for(int k=0; k < p2c.keys.Count; k++)
				{
					BAJOneClipDataSet.Time2Key t2k = p2c.keys[k];
					
					// Position and scale keys are copied with their stored value and tangents.
					if (p2c.propType == BAJOneClipDataSet.PropertyType.Prop_PosX)
					{
						Keyframe kf = new Keyframe(t2k.time, t2k.val, t2k.inTangent, t2k.outTangent);
						transformX.AddKey(kf);
					}
					else if (p2c.propType == BAJOneClipDataSet.PropertyType.Prop_PosY)
					{
						Keyframe kf = new Keyframe(t2k.time, t2k.val, t2k.inTangent, t2k.outTangent);
						transformY.AddKey(kf);
					}
					else if	(p2c.propType == BAJOneClipDataSet.PropertyType.Prop_ScaleX)
					{
						Keyframe kf = new Keyframe(t2k.time, t2k.val, t2k.inTangent, t2k.outTangent);
						scaleX.AddKey(kf);
					}
					else if	(p2c.propType == BAJOneClipDataSet.PropertyType.Prop_ScaleY)
					{
						Keyframe kf = new Keyframe(t2k.time, t2k.val, t2k.inTangent, t2k.outTangent);
						scaleY.AddKey(kf);
					}
					else if (p2c.propType == BAJOneClipDataSet.PropertyType.Prop_RotateAngleZ)
					{
						// The Z angle in degrees becomes a quaternion, whose four components go
						// into separate curves with the zero tangents of Keyframe(time, value).
						Quaternion q = Quaternion.Euler(0, 0, t2k.val);
						Keyframe kf = new Keyframe(t2k.time, q.x);
						quatxCurve.AddKey(kf);
						kf = new Keyframe(t2k.time, q.y);
						quatyCurve.AddKey(kf);
						kf = new Keyframe(t2k.time, q.z);
						quatzCurve.AddKey(kf);
						kf = new Keyframe(t2k.time, q.w);
						quatwCurve.AddKey(kf);
						
						if (k < (p2c.keys.Count - 1))
						{
							BAJOneClipDataSet.Time2Key nextKey = p2c.keys[k+1];
							if (t2k.val != nextKey.val)
							{
								// Between two differing angle keys, extra keys are added at each
								// whole time strictly between them, following a straight line in
								// angle. Example: 0 at time 0 and 90 at time 4 give a distSpeed of
								// 22.5 and fill keys of 22.5, 45 and 67.5 degrees at times 1, 2
								// and 3. The turn then follows the angle instead of blending
								// quaternion components across the whole gap.
								float distSpeed = (nextKey.val - t2k.val) / (nextKey.time - t2k.time);
								for (int fillIdx = (int)t2k.time + 1; fillIdx < (int)nextKey.time; fillIdx++)
								{
									Quaternion rotation = Quaternion.Euler(0, 0, t2k.val + (fillIdx - t2k.time) * distSpeed);
									Keyframe fillKF = new Keyframe(fillIdx, rotation.x);
									quatxCurve.AddKey(fillKF);

									fillKF = new Keyframe(fillIdx, rotation.y);
									quatyCurve.AddKey(fillKF);

									fillKF = new Keyframe(fillIdx, rotation.z);
									quatzCurve.AddKey(fillKF);
									
									fillKF = new Keyframe(fillIdx, rotation.w);
									quatwCurve.AddKey(fillKF);
								}
							}
						}
					}
					
				}
			}
					
			// All eight curves are set for every listed bone, even when a property had no keys.
			ac.SetCurve(boneName, typeof(Transform), "localPosition.x", transformX);
			ac.SetCurve(boneName, typeof(Transform), "localPosition.y", transformY);
			ac.SetCurve(boneName, typeof(Transform), "localScale.x", scaleX);
			ac.SetCurve(boneName, typeof(Transform), "localScale.y", scaleY);
			ac.SetCurve(boneName, typeof(Transform), "localRotation.x", quatxCurve);
			ac.SetCurve(boneName, typeof(Transform), "localRotation.y", quatyCurve);
			ac.SetCurve(boneName, typeof(Transform), "localRotation.z", quatzCurve);
			ac.SetCurve(boneName, typeof(Transform), "localRotation.w", quatwCurve);
		}
		
		oacd.clips[clipName] = ac;

		return true;
	}
	
	/// <summary>
	/// Removes the clip data by name.
	/// </summary>
	/// <param name='animName'>
	/// Anim name.
	/// </param>
	private static void RemoveClipDataByName(string animName)
	{
		if (!allAnimClipData.ContainsKey(animName))
		{
			return;
		}
		
		// destroy all clips
		BAJOneAnimClipData oacd = allAnimClipData[animName];
		// The clips are destroyed and the entry removed only when the last reference is released.
		oacd.refNum--;
		if (oacd.refNum <= 0)
		{
			foreach (AnimationClip ac in oacd.clips.Values)
			{
				Destroy(ac);
			}
			
			allAnimClipData.Remove(animName);
		}
	}

	/// <summary>
	/// Forces the clean up zero ref.
	/// </summary>
	public static void ForceCleanUpZeroRef()
	{
		// Keys are collected first and removed after the loop, because removing from a Dictionary
		// while enumerating its Keys throws.
		List<string> removeKeys = new List<string>();
		foreach (string key in allAnimClipData.Keys)
		{
			BAJOneAnimClipData oacd = allAnimClipData[key];
			if(oacd.refNum <= 0)
			{
				removeKeys.Add(key);
				
				foreach(AnimationClip ac in oacd.clips.Values)
				{
					Destroy(ac);
				}
			}
		}
		
		for(int i = 0; i < removeKeys.Count; i++)
		{
			allAnimClipData.Remove(removeKeys[i]);
		}
	}
}
