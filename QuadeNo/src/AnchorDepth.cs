/*
 * Unity component that stores one integer starting depth, editable in the inspector.
 */
using UnityEngine;

public class AnchorDepth : MonoBehaviour {
	public int anchorDepthStart = 0;
}
