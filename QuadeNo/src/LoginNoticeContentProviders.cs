/*
 * Two adapters let a dynamic grid pull its entries from a LoginNoticePanel, one for the notice
 * buttons and one for the details. Each forwards the count, fetch, init and release calls to the
 * panel's matching Btn or Detail method. Release passes only the object, not its index.
 */
using UnityEngine;


using data;
using protocol;


/// <summary>
/// Holds no state beyond the panel reference and forwards every grid call to the panel's button
/// methods.
/// </summary>
public class LoginNoticeBtnContentProvider : IUIGridDynContentProvider {
    private LoginNoticePanel _content;

    public LoginNoticeBtnContentProvider(LoginNoticePanel content) {
        _content = content;
    }

    #region IUIGridDynContentProvider Interface

    public override GameObject FetchGameObject(int index) {
        return _content.FetchBtnGO(index);
    }

    public override int GetContentCount() {
        return _content.GetBtnCount();
    }

    public override void InitGameObject(int index) {
        _content.InitBtnGO(index);
    }

    public override void ReleaseGameObject(int index, GameObject go) {
        _content.ReleaseBtnGO(go);
    }

    #endregion
}


/// <summary>
/// Forwards the same calls as the button provider, but to the panel's detail methods.
/// </summary>
public class LoginNoticeDetailContentProvider : IUIGridDynContentProvider {
    private LoginNoticePanel _content;

    public LoginNoticeDetailContentProvider(LoginNoticePanel content) {
        _content = content;
    }

    #region IUIGridDynContentProvider interface

    public override GameObject FetchGameObject(int index) {
        return _content.FetchDetailGO(index);
    }

    public override int GetContentCount() {
        return _content.GetDetailCount();
    }

    public override void InitGameObject(int index) {
        _content.InitDetailGO(index);
    }

    public override void ReleaseGameObject(int index, GameObject go) {
        _content.ReleaseDetailGO(go);
    }

    #endregion
}
