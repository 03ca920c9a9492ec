/*
 * Adapts SignInGiftController to the grid's IUIGridDynContentProvider interface by forwarding each
 * fetch, init, count and release call to it; the release index is dropped because the controller
 * needs only the object.
 */
using UnityEngine;

public class SignInContentProvider : IUIGridDynContentProvider
{
	private SignInGiftController _content;

	public SignInContentProvider(SignInGiftController content)
	{
		this._content = content;
	}

	public override GameObject FetchGameObject(int index)
	{
		return this._content.FetchGameObject(index);
	}

	public override void InitGameObject(int index)
	{
		this._content.InitGameObject(index);
	}

	public override int GetContentCount()
	{
		return this._content.GetContentCount();
	}

	public override void ReleaseGameObject(int index, GameObject go)
	{
		this._content.ReleaseGameObject(go);
	}
}
