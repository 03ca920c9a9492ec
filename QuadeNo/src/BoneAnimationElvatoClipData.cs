/*
 * Component holding a serialized list of per-clip animation data.
 */
using UnityEngine;
using System.Collections.Generic;

public class BoneAnimationElvatoClipData : MonoBehaviour 
{

	[SerializeField]
	public List<BAJOneClipDataSet> allData = new List<BAJOneClipDataSet>();
}
