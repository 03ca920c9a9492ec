/*
 * Singleton that builds effect GameObjects from the shared data sets. Awake loads the data prefab,
 * falling back to a Resources path, then keeps its data component. The Create methods chain: a
 * resource name is resolved to a path, the path to its last segment, and that segment to a data
 * set.
 */
using UnityEngine;
using System;

public class BoneAnimationElvatoManager : MonoBehaviour 
{
	BoneAnimationElvatoData bajAllData;
	
	string BAJDataPrefabPath = "Prefab/09Role_Ani/Role_Ani/bajData";

	#region 单例对象
	static BoneAnimationElvatoManager instance = null;
	/// <summary>
	/// AddComponent runs Awake right away, which assigns instance and loads the data, so the
	/// component returned here is ready to use.
	/// </summary>
	public static BoneAnimationElvatoManager Instance(){
		if( null == instance){
			GameObject GO = new GameObject("BAJManager");
			instance = GO.AddComponent<BoneAnimationElvatoManager>();
		}
		return instance;
	}
	#endregion
	
	void Awake(){
		instance = this;
		
		GameObject dataPrefab = ResourceLoader.GetPrefab(Consts.RES_NAME_BAJDATA);
		if (dataPrefab == null){
			dataPrefab = Resources.Load(BAJDataPrefabPath) as GameObject;
		}
		
		// The prefab is instantiated so that BoneAnimationElvatoData.Awake runs and fills its
		// lookup.
		GameObject dataGO = (GameObject)GameObject.Instantiate(dataPrefab) as GameObject;
		bajAllData = dataGO.GetComponent<BoneAnimationElvatoData>();
	}
	
	// 根据名字获取数据集，然后创建一个特效实例
	public GameObject CreateNewAnimGO(string name){
		BAJDataSet ds = bajAllData.GetDataSet(name);
		if (ds == null){
			return null;
		}
		
		GameObject newGO = new GameObject(name);
		BoneAnimationElvato2 ba = newGO.AddComponent<BoneAnimationElvato2>();
		ba.InitWithDS(ds);
		
		return newGO;
	}
	
	// 根据资源路径获取
	public GameObject CreateNewAnimGOByPath(string path){
		// 获取文件夹名
		int lastIndex = Mathf.Max(path.LastIndexOf('/'), path.LastIndexOf('\\'));
		string foldName = string.Empty;
		// Max picks whichever separator occurs last, even in mixed paths; -1 means neither occurs.
		if (lastIndex < 0){
			foldName = path;
		}else{
			// For example, with "Effects/Fire" the '/' is at 7, so the start becomes 8, len is 4,
			// and the name is "Fire".
			lastIndex = lastIndex + 1;
			int len = path.Length - lastIndex;
			foldName = path.Substring(lastIndex, len);
		}
		return CreateNewAnimGO(foldName);
	}
	
	// 根据资源名获取
	public GameObject CreateNewAnimGOByResourceName(string resourceName){
		ResourceConfig rc = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Resource) as ResourceConfig;
		ResourceTemplate resT = rc.GetResourceByName(resourceName);
		if (resT == null){
			Debug.LogError("Resource name not found!");
			return null;
		}
		
		return CreateNewAnimGOByPath(resT.path);
	}
}
