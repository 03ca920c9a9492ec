/*
 * Lazily created singleton component that tracks two kinds of per-GameObject attachments.
 * AttachAnim wraps a GameObject in an instantiated animation prefab and records its original local
 * scale and position. DetachAnim uses that record to restore the GameObject and destroy the
 * wrapper. AddChildIfNotExists and AddChildGO keep at most one added child per parent key, and
 * AddChildGO destroys any earlier child before adding the new one. ClearNoRefKeys prunes entries
 * whose Unity objects have been destroyed.
 */
using UnityEngine;
using System.Collections.Generic;

public class AnimAttacher : MonoBehaviour {
	/// <summary>
	/// Cleared in OnDestroy, so the next Instance() call builds a new host GameObject.
	/// </summary>
	private static AnimAttacher instance = null;

	public class OriginalScaleAndPosition{
		public Vector3 origScale;
		public Vector3 origPosition;
	}
	
	/// <summary>
	/// A key is present exactly while that GameObject sits under an animation wrapper created by
	/// AttachAnim.
	/// </summary>
	private Dictionary<GameObject,OriginalScaleAndPosition> allAnimGOs = new Dictionary<GameObject,OriginalScaleAndPosition>();
	private Dictionary<GameObject, GameObject> allAddChildGOs = new Dictionary<GameObject, GameObject>();
	
	public static AnimAttacher Instance()
	{
		if(null == instance)
		{
			GameObject go = new GameObject("AnimAttacher");
			instance = go.AddComponent<AnimAttacher>();
		}
		
		return instance;
	}
	
	void OnDestroy()
	{
		instance = null;
	}
	
	public bool HasAnim(GameObject go)
	{
		return allAnimGOs.ContainsKey(go);
	}
	
	public GameObject AttachAnim(GameObject go, string animPrefabPath)
	{
		// Detaching first stops a second wrapper from nesting around the first, and keeps the Add
		// below from throwing on a duplicate key.
		DetachAnim(go);
		Vector3 origScale = go.transform.localScale;
		Vector3 origPosition = go.transform.localPosition;
		OriginalScaleAndPosition osap = new OriginalScaleAndPosition();
		osap.origScale = origScale;
		osap.origPosition = origPosition;
		
		GameObject animGO = Instantiate(ResourceLoader.GetPrefab(animPrefabPath)) as GameObject;
		animGO.transform.parent = go.transform.parent;
		animGO.transform.localPosition = go.transform.localPosition;
		go.transform.parent = animGO.transform;
		go.transform.localPosition = Vector3.zero;
		// Divides by the wrapper's scale so the object's scale relative to the old parent is
		// unchanged; e.g. an original scale of 2 under a wrapper of 0.5 becomes a local scale of
		// 4.
		go.transform.localScale = new Vector3(origScale.x / animGO.transform.localScale.x, origScale.y / animGO.transform.localScale.y, origScale.z / animGO.transform.localScale.z);
		
		allAnimGOs.Add(go, osap);
		
		return animGO;
	}
	
	public void DetachAnim(GameObject go)
	{
		if(allAnimGOs.ContainsKey(go))
		{
			OriginalScaleAndPosition osap = allAnimGOs[go];
			// Assumes go is still the direct child of the wrapper made in AttachAnim.
			GameObject animGO = go.transform.parent.gameObject;
			go.transform.parent = animGO.transform.parent;
			go.transform.localPosition = osap.origPosition;
			go.transform.localScale = osap.origScale;
			
			// Runs after go has been moved out, so only the wrapper is destroyed, and it is
			// destroyed at once rather than at frame end.
			DestroyImmediate(animGO, true);
			allAnimGOs.Remove(go);
		}
	}

	public GameObject AddChildIfNotExists(GameObject go, string childPrefabPath, Vector3 localPosition, Vector3 localEulerAngles)
	{
		// An already tracked child is returned as is; the position and angles arguments are
		// ignored in that case.
		if(allAddChildGOs.ContainsKey(go))
		{
			return allAddChildGOs[go];
		}

		GameObject prefab = ResourceLoader.GetPrefab(childPrefabPath);
		if(prefab == null)
		{
			Debug.LogError("Prefab path not got: " + childPrefabPath);
			return null;
		}
		GameObject childGO = Instantiate(prefab) as GameObject;
		return AddChildGO(go, childGO, localPosition, localEulerAngles);
	}

	public GameObject AddChildGO(GameObject go, string childPrefabPath, Vector3 localPosition, Vector3 localEulerAngles)
	{
		GameObject childGO = Instantiate(ResourceLoader.GetPrefab(childPrefabPath)) as GameObject;
		return AddChildGO(go, childGO, localPosition, localEulerAngles);
	}

	public GameObject AddChildGO(GameObject go, GameObject childGO, Vector3 localPosition, Vector3 localEulerAngles)
	{
		if(go == null)
		{
			return null;
		}

		// Removing the previous child first keeps the dictionary Add below from throwing.
		RemoveChildGO(go);

		// The scale is captured before reparenting and restored afterwards, so the child keeps its
		// prefab scale.
		Vector3 childGOScale = childGO.transform.localScale;

		UIHelper.AddGO2ExistPanel(go, childGO);
		childGO.transform.localPosition = localPosition;
		childGO.transform.localEulerAngles = localEulerAngles;
		childGO.transform.localScale = childGOScale;
		
		allAddChildGOs.Add(go, childGO);

		return childGO;
	}
	
	public void RemoveChildGO(GameObject go)
	{
		if(allAddChildGOs.ContainsKey(go))
		{
			GameObject childGO = allAddChildGOs[go];
			if(childGO != null)
			{
				Destroy(childGO);
			}
			allAddChildGOs.Remove(go);
		}
	}

	/// <summary>
	/// Unity's overloaded == reports destroyed objects as null, which is how stale keys are found
	/// here.
	/// </summary>
	public void ClearNoRefKeys()
	{
		List<GameObject> tempIDList = new List<GameObject>();
		foreach(GameObject key in allAnimGOs.Keys)
		{
			if(key == null)
				tempIDList.Add(key);
		}
		if(tempIDList.Count > 0)
		{
			for(int i = 0; i < tempIDList.Count;i++)
			{
				allAnimGOs.Remove(tempIDList[i]);
			}
		}
		tempIDList.Clear();

		foreach(GameObject key in allAddChildGOs.Keys)
		{
			if(key == null)
				tempIDList.Add(key);
			// If both the key and its child are gone, the key is listed twice; the second Remove
			// just returns false.
			if(allAddChildGOs[key] == null)
			{
				tempIDList.Add(key);
			}
		}
		if(tempIDList.Count > 0)
		{
			for(int i = 0; i < tempIDList.Count;i++)
			{
				allAddChildGOs.Remove(tempIDList[i]);
			}
			tempIDList.Clear();
		}
	}
}
