/*
 * Adapts a RefineBag to the dynamic grid's content-provider calls, forwarding fetch, count, init
 * and release; release passes only the object and drops the index.
 */
using UnityEngine;

public class RefineBagContentProvider : IUIGridDynContentProvider {

	private RefineBag _content;

	public RefineBagContentProvider(RefineBag content) {
		_content = content;
	}

	public override GameObject FetchGameObject(int index){
		return _content.FetchObj(index);
	}
	
	public override int GetContentCount() { 
		return _content.GetContentCount(); 
	} 
	
	public override void InitGameObject(int index) { 		
		_content.InitObj(index); 
	}
	
	public override void ReleaseGameObject(int index, GameObject go) { 	
		_content.ReleaseObj(go); 
	}
}
