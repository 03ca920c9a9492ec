/*
 * Lets a dynamic grid list TransferPanel's entries by forwarding each provider call to that panel.
 */
using UnityEngine;

public class TransferSwallowedWarriorProvider : IUIGridDynContentProvider
{
	TransferPanel transferPanel;

	public TransferSwallowedWarriorProvider(TransferPanel _transferPanel)
	{
		transferPanel = _transferPanel;	
	}
	
	public override GameObject FetchGameObject(int index)
	{
		return transferPanel.FetchObj(index);
	}
	
	public override int GetContentCount()
	{
		return transferPanel.GetCount();
	}
	
	public override void InitGameObject(int index)
	{
		transferPanel.InitObj(index);
	}
	
	public override void ReleaseGameObject(int index, GameObject go)
	{
		// The index is dropped; only the object goes back to the panel.
		transferPanel.ReleaseObj(go);
	}
}
