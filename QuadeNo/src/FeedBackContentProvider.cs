/*
 * Adapts FeedBackController to the dynamic grid's provider interface by forwarding each call. The
 * release index is dropped because the controller releases by GameObject alone.
 */
using UnityEngine;
using data;
using protocol;

public class FeedBackContentProvider : IUIGridDynContentProvider
{
	private FeedBackController _content;

	public FeedBackContentProvider(FeedBackController content)
	{
		_content = content;
	}

	public override GameObject FetchGameObject(int index)
	{
		return _content.FetchGameObject(index);
	}
	
	public override void InitGameObject(int index)
	{
		_content.InitReplyGO(index);
	}

	public override int GetContentCount()
	{
		return _content.GetContentCount();
	}

	public override void ReleaseGameObject(int index, GameObject go)
	{
		_content.ReleaseGameObject(go);
	}
}
