/*
 * Asks the server-list endpoint for the state of the server currently chosen in ServerManager, and
 * decides whether the login flow may go on. StartCheckServerState builds the request from
 * NowServerInfo and starts WaitForCheckServerState. State 0 advances LoginSceneController, and
 * state 1 shows a maintenance dialog whose callback runs the check again. Network errors, HTML
 * replies, a non-zero ErrCode, a missing state and exceptions also advance the flow; an unknown
 * state value only logs.
 */
using UnityEngine;
using System.Collections;
using System;
using data;

public class ServerStateChecker : MonoBehaviour
{
    private enum ENServerState
    {
        State_Normal = 0,
        State_Fixing = 1,
    };

    private static ServerStateChecker instance = null;

    private WWW wwwReq;

    /// <summary>
    /// Does not create an object; it returns null until an instance has run Awake.
    /// </summary>
    public static ServerStateChecker Instance()
    {
        return instance;
    }

    public static void Dereference()
    {
        instance = null;
    }

    void Awake()
    {
        // The first instance to wake keeps the static reference, and later ones do not replace it.
        if (null != instance)
            return;

        instance = this;
    }

    void OnDestroy()
    {
        Dereference();
    }

    public void StartCheckServerState()
    {
        DistrictSetting setting = ServerManager.Instance().NowServerInfo;
        // NowServerInfo is null when the list is no longer than the selected index. In that case
        // no request is sent and nothing advances.
        if (null == setting)
        {
            Debug.LogError("Server not found!");
            return;
        }

        string url = Consts.ServerListUrl+ "api=serverState&serverID="+ setting.serverID;
        
        // A pending earlier request is disposed before the new one replaces it.
        if (null != wwwReq)
            wwwReq.Dispose();

        Debug.Log(url);
        wwwReq = new WWW(url);

        StartCoroutine(WaitForCheckServerState(wwwReq));
    }

    IEnumerator WaitForCheckServerState(WWW www)
    {
        yield return www;

        if (null == www)
            yield break;

        if (www.error == null)
        {
            if (www.text.IndexOf("<html>") != -1)
            {
                Debug.LogWarning("Check server state recv html. WWW Text: " + www.text);
                LoginSceneController.Instance.SwitchState();
            }
            else
            {
                try
                {
                    IDictionary ret = (IDictionary)MiniJSON.jsonDecode(www.text.Trim());
                    if ((string)ret["ErrCode"] != "0")
                    {
                        Debug.LogError("Check update error occurred." + www.text);
                        LoginSceneController.Instance.SwitchState();

                        yield break;
                    }

                    if (!ret.Contains("state"))
                    {
                        LoginSceneController.Instance.SwitchState();

                        yield break;
                    }

                    // Parsed from the value's text. A non-numeric value throws, and the catch
                    // below advances the flow.
                    int state = Int32.Parse(ret["state"].ToString());

                    if (state == (int)ENServerState.State_Normal)
                    {
                        LoginSceneController.Instance.SwitchState();
                    }
                    else if (state == (int)ENServerState.State_Fixing)
                    {
                        System.String title = LanguageManager.Instance.GetTextById("serverStateCheck.title");
                        System.String tip = LanguageManager.Instance.GetTextById("serverStateCheck.tip");

                        // A server-supplied title or tip replaces the localized default only when
                        // it is present and non-empty. A null value throws and ends in the catch
                        // below.
                        if (ret.Contains("title") && !String.IsNullOrEmpty(ret["title"].ToString()))
                        {
                            title = Utility.GetStringFromUnicode(ret["title"].ToString());
                        }

                        if (ret.Contains("tip") && !String.IsNullOrEmpty(ret["tip"].ToString()))
                        {
                            tip = Utility.GetStringFromUnicode(ret["tip"].ToString());
                        }

                        Debug.LogWarning("Server fixing!!!");
                        // The callback is StartCheckServerState, so the dialog leads to another
                        // check and keeps returning while the server reports state 1.
                        NativeInterface.PopupDialog_Wrapper(title, tip, 0, gameObject.name, "StartCheckServerState");
                    }
                    else
                    {
                        Debug.LogError("Wrong state: " + state);
                    }
                }
                catch (Exception ex)
                {
                    Debug.LogError("Got www text:" + www.text + ". Exception accurred: " + ex.ToString());
                    LoginSceneController.Instance.SwitchState();
                    yield break;
                }
            }
        }
        else
        { // bad connection or wipdataccess
            Debug.LogWarning("WWW request version failed");
            LoginSceneController.Instance.SwitchState();
        }

        yield break;
    }

}
