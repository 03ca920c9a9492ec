/*
 * Component holding serialized effect data sets. Awake builds a lookup of them keyed by animName,
 * and GetDataSet returns null for unknown names or if called before Awake.
 */
using UnityEngine;
using System.Collections.Generic;

// 每一个对象都存储了一套特效数据
public class BoneAnimationElvatoData : MonoBehaviour 
{
	[SerializeField]
	public List<BAJDataSet> allData = new List<BAJDataSet>();
	
	Dictionary<string, BAJDataSet> allDataDict = new Dictionary<string, BAJDataSet>();
	
	void Awake()
	{
		for(var i=0; i < allData.Count; ++i){
			allDataDict[allData[i].animName] = allData[i];
		}
	}
	
	public BAJDataSet GetDataSet(string name){
		if (allDataDict.ContainsKey(name)){
			return allDataDict[name];
		}
		return null;
	}
}
