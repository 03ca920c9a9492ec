/*
 * Adapts the dynamic grid's content callbacks to an AssistantSubDailyTarget panel, forwarding
 * count, fetch, init and release; with a null panel the count is 0, fetch returns null and the
 * rest do nothing.
 */
using UnityEngine;
public class DailyTargetProvider : IUIGridDynContentProvider
{
	private AssistantSubDailyTarget panel;
	public DailyTargetProvider(AssistantSubDailyTarget inputPanel)
	{
		this.panel = inputPanel;
	}
   public override int GetContentCount()
	{
		if(this.panel != null)
		{
			return panel.GetContentCount ();
		}
		return 0;
	}
	public override GameObject FetchGameObject( int index )
	{
		if(this.panel != null)
		{
			return panel.FetchGO(index);
		}
		return null;

	}
	public override void InitGameObject( int index )
	{
		if(this.panel != null)
		{
			panel.InitGO(index);
		}
	}
	public override void ReleaseGameObject( int index, GameObject go )
	{
		if(this.panel != null)
		{
			// Only the object is forwarded; the index is dropped.
			panel.ReleaseGO(go);
		}
	}
}
