/*
 * Inspector-editable pairing of an item type with GameObjects to hide.
 */
using System;
using UnityEngine;
using data;

[Serializable]
public class ItemTest
{
	public EItemType mapType;
	public GameObject[] hideGOs;
}
