/*
 * Base component whose virtual map hooks do nothing unless overridden; SetParams keeps the
 * caller's object array in mParams for subclasses to read.
 */
using UnityEngine;

public class IMapControlExtend : MonoBehaviour
{
	protected object[] mParams;
	public void SetParams(object[] objs)
	{
		this.mParams = objs;
	}
	public virtual Vector3 GetInitMapPos()
	{
		return Vector3.zero;
	}
	public virtual void OnLoadMapData()
	{
	}
	public virtual void OnDrawMap()
	{
	}
	public virtual void OnInitMapCharactors()
	{
	}
	public virtual void OnHeroMoveToTarget(MapCharactorBase oneChar)
	{
	}
	public virtual void OnLoadMapCompleted()
	{
	}
}
