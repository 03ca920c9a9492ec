/*
 * Declares an empty component; its Start and Update do nothing.
 */
using UnityEngine;

public class Reset : MonoBehaviour {

	void Start () {
	
	}

	void Update () {
	
	}
}
