/*
 * Inspector-editable pairs: map type with objects to hide, new-info kind with a transform.
 */
using System;
using UnityEngine;

[System.Serializable]
public class MapHideGOs
{
	public EMapType mapType;
	public GameObject[] hideGOs;
}

[System.Serializable]
public class NewInfoTrans
{
	public MainMenu.EN_ShowNewInfo type;
	public Transform trans;
}
