/*
 * Serializable grouping of a toggle with its container object and container.
 */
using System;

[Serializable]
public class RadioButtonController
{
	public UIToggle radioBtn;

	public UnityEngine.GameObject containerObj;

	public IContainer container;
}
