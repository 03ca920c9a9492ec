/*
 * Adapts NewSingleDungeonController to IUIGridDynContentProvider for a dynamic grid. Every
 * override passes its index, and the game object where there is one, to the controller's method of
 * the same name. The controller therefore owns item count, fetching, setup and release.
 */
using UnityEngine;

public class MonsterGridDynConteentProvider : IUIGridDynContentProvider {

	//The content I provide
	private NewSingleDungeonController _content;

	public MonsterGridDynConteentProvider(NewSingleDungeonController content):base() {
		this._content = content;
	}
	
	public override GameObject FetchGameObject (int index)
	{
		return this._content.FetchObj(index);
	}
	
	public override int GetContentCount ()
	{
	
		return this._content.GetContentCount();
	}
	
	public override void InitGameObject (int index)
	{
		this._content.InitGameObject(index);
	}

	public override void ReleaseGameObject (int index, GameObject go)
	{
		this._content.ReleaseGameObject(index, go);
	}
}
