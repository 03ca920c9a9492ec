/*
 * Adapts a RankingListPanel to the grid content-provider interface, forwarding each request to the
 * panel, which supplies the count and row GameObjects.
 */
using UnityEngine;

public class RankingListProvider : IUIGridDynContentProvider
{
	
	private RankingListPanel rankingListController;

	public RankingListProvider(RankingListPanel _rankingListController)
	{
		rankingListController = _rankingListController;
	} 

	public override void InitGameObject(int index)
	{
		rankingListController.InitGameObject(index);
	}
	
	public override int GetContentCount()
	{
		return rankingListController.GetContentCount();
	}
	
	public override GameObject FetchGameObject(int index)
	{ 
		return rankingListController.FetchGO(index);
	}
	
	public override void ReleaseGameObject(int index, GameObject go)
	{
		// The index is dropped, so the panel releases by GameObject alone.
		rankingListController.ReleaseGO(go);
	}
}
