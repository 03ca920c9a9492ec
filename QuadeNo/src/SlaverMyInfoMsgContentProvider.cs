/*
 * Connects SlaverMyInfo to the dynamic grid by passing each provider call straight to the matching
 * method on it.
 */
using UnityEngine;

public class SlaverMyInfoMsgContentProvider : IUIGridDynContentProvider {
    private SlaverMyInfo _content;

    public SlaverMyInfoMsgContentProvider (SlaverMyInfo content) { _content = content; }

    public override GameObject FetchGameObject (int index) {
        return _content.FetchObj(index);
    }

    public override int GetContentCount () {
        return _content.GetContentCount();
    }

    public override void InitGameObject (int index) {
        _content.InitObj(index);
    }

    public override void ReleaseGameObject (int index, GameObject go) {
        // Only the object is passed on; the index is not used.
        _content.ReleaseObj(go);
    }
}
