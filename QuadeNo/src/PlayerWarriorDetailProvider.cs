/*
 * Adapts PlayerWarriorDetailPanel to the grid content provider interface by forwarding each fetch,
 * count, init and release call to that panel.
 */
using UnityEngine;

public class PlayerWarriorDetailProvider : IUIGridDynContentProvider
{
	private PlayerWarriorDetailPanel m_WarriorController;

	public PlayerWarriorDetailProvider(PlayerWarriorDetailPanel _WarriorController)
	{
		m_WarriorController = _WarriorController;
	}

	public override GameObject FetchGameObject(int index)
	{
		return m_WarriorController.FetchObj(index);
	}

	public override int GetContentCount()
	{
		return m_WarriorController.GetCount();
	}

	public override void InitGameObject(int index)
	{
		m_WarriorController.InitObj(index);
	}

	/// <summary>
	/// Release passes on only the object; the index is not forwarded.
	/// </summary>
	public override void ReleaseGameObject(int index, GameObject go)
	{
		m_WarriorController.ReleaseObj(go);
	}
}
