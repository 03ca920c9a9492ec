/*
 * Fetches update information, stores the share and comment URLs it contains, and compares the
 * client's three-part version against every listed version to decide whether to offer an update.
 * StartCheckUpdate starts WaitForCheckUpdate, which validates the reply and hands updateInfo to
 * ParseUpdateInfo. That method either advances LoginSceneController or opens an update dialog. The
 * updateUrl field carries the download address from ParseUpdateInfo to OnSelectDialogBtn. Request
 * and parse failures show a dialog whose callback runs StartCheckUpdate again, while malformed
 * version strings only log and return.
 */
using UnityEngine;
using System.Collections;
using System;
using data;
using System.Collections.Generic;
using System.Text.RegularExpressions;

public class UpdateChecker : MonoBehaviour
{
    /// <summary>
    /// One entry of infoArray. force holds the forceUpdate flag, where any non-zero value means
    /// forced.
    /// </summary>
    public class UpdateContent
    {
        public int force = 0;
        public string version = String.Empty;
        public string desc = String.Empty;
    }

    static UpdateChecker instance;
    /// <summary>
    /// Set in Awake and cleared in OnDestroy, never created on demand, so it is null until an
    /// UpdateChecker exists.
    /// </summary>
    public static UpdateChecker Instance
    {
        get
        {
            return instance;
        }
    }

    private WWW wwwReq;
    private string updateUrl = String.Empty;

    void Awake()
    {
        instance = this;
    }

    void OnDestroy()
    {
        instance = null;
    }

    public void StartCheckUpdate()
    {
        // Uses ServerUrlChecker's URL rather than the server-list base that the other managers
        // use.
        string url = ServerUrlChecker.Instance.ServerUrl + "api=checkUpdate&clientType=" + ((int)Consts.CLIENTTYPE);
        
        if (null != wwwReq)
            wwwReq.Dispose();

        wwwReq = new WWW(url);

        StartCoroutine(WaitForCheckUpdate(wwwReq));
    }

    IEnumerator WaitForCheckUpdate(WWW www)
    {
        yield return www;

        if (null == www)
            yield break;

        if (www.error == null)
        {
            if (www.text.IndexOf("<html>") != -1)
            {
                Debug.LogWarning("Check update recv html. WWW Text: " + www.text);
                this.ShowFailure();
            }
            else
            {
                try
                {
                    IDictionary ret = (IDictionary)MiniJSON.jsonDecode(www.text.Trim());
                    if ((string)ret["ErrCode"] != "0")
                    {
                        Debug.LogError("Check update error occurred." + www.text);
                        this.ShowFailure();

                        yield break;
                    }

                    // With no updateInfo there is nothing to offer, so login continues.
                    if (!ret.Contains("updateInfo") || ret["updateInfo"] == null)
                    {
                        LoginSceneController.Instance.SwitchState();
                        yield break;
                    }

                    // In the editor the check ends here, before the share and comment URLs are
                    // stored.
                    if (Application.isEditor)
                    {
                        LoginSceneController.Instance.SwitchState();
                        yield break;
                    }

                    IDictionary updateInfo = ret["updateInfo"] as IDictionary;
                    // Exceptions from ParseUpdateInfo, such as a missing key or a non-numeric
                    // version part, are caught below and end in the retry dialog.
                    this.ParseUpdateInfo(updateInfo);
                }
                catch (Exception ex)
                {
                    Debug.LogError("Got www text:" + www.text + ". Exception accurred: " + ex.ToString());
                    this.ShowFailure();
                    yield break;
                }
            }
        }
        else
        { // bad connection or wipdataccess
            Debug.LogWarning("WWW request version failed, url:" + www.url);

            this.ShowFailure();
            yield break;
        }

        yield break;
    }

    private void ParseUpdateInfo(IDictionary updateInfo)
    {
        // Share and comment URLs are stored before the url check, so they are kept even when no
        // update follows.
        if (updateInfo.Contains("share_url"))
        {
            StoredData.Instance().StoreKeyValue(Consts.SHARE_URL, updateInfo["share_url"].ToString());
        }
        if (updateInfo.Contains("comment_url"))
        {
            StoredData.Instance().StoreKeyValue(Consts.COMMENT_URL, updateInfo["comment_url"].ToString());
        }

        if (!updateInfo.Contains("url"))
        {
            LoginSceneController.Instance.SwitchState();
            return;
        }

        updateUrl = updateInfo["url"].ToString();

        if (!updateInfo.Contains("infoArray"))
        {
            LoginSceneController.Instance.SwitchState();
            return;
        }

        // Each entry must carry version, forceUpdate and desc; a missing one throws back into
        // WaitForCheckUpdate.
        ArrayList infoArray = updateInfo["infoArray"] as ArrayList;

        List<UpdateContent> contents = new List<UpdateContent>();

        for (int i = 0; i < infoArray.Count; ++i )
        {
            IDictionary oneInfo = infoArray[i] as IDictionary;

            UpdateContent content = new UpdateContent();
            content.version = oneInfo["version"].ToString();

            content.force = Int32.Parse(oneInfo["forceUpdate"].ToString());
            content.desc = Utility.GetStringFromUnicode(oneInfo["desc"].ToString());

            contents.Add(content);
        }

        string nowVersion = string.Empty;
        // Editor, Windows and Android builds compare against the constant; other platforms ask the
        // native side.
        if (Application.isEditor || Application.platform == RuntimePlatform.WindowsPlayer)
        {
            nowVersion = Consts.CURRENT_VERSION;
        }
        else if (Application.platform == RuntimePlatform.Android)
        {
            Debug.LogWarning("Temprory use Consts.CURRENT_VERSION");
            nowVersion = Consts.CURRENT_VERSION;
        }
        else
        {
            nowVersion = NativeInterface.GetNowVersion_Wrapper();
        }

        int[] now = new int[3];
        // The lazy \w*? skips a prefix such as a letter, and the unescaped dots match any
        // character. So "v1.2.3" yields 1.2.3, while "1-2-3" is captured whole and then fails the
        // three-part split below.
        Regex reg = new Regex(@"\w*?(\d+.\d+.\d+)");
        if (reg.IsMatch(nowVersion))
        {
            Match match = reg.Match(nowVersion);
            if (match.Groups.Count != 2)
            {
                Debug.LogError("Version Error: " + nowVersion);
                return;
            }

            nowVersion = match.Groups[1].Value;
            Debug.Log("Now version:" + nowVersion);
        }
        else
        {         
            // Like the other version errors in this method, this returns without a dialog or
            // SwitchState, so the login flow is not advanced.
            Debug.LogError("Version Error: " + nowVersion);
            return;
        }

        string[] items = nowVersion.Split('.');
               
        if ( items.Length != 3 )
        {
            Debug.LogError("Version incorrect:" + nowVersion);
            return;
        }

        for ( int i = 0; i < items.Length; ++i )
        {
            now[i] = Int32.Parse(items[i]);
        }

        // max starts at 0.0.0, so the first listed version becomes the maximum unless it is 0.0.0
        // itself.
        int[] target = new int[3];
        int[] max = new int[3];
        bool force = false;
        bool needUpdate = false;
        int maxIndex = 0;
        for (int i = 0; i < contents.Count; ++i)
        {
            UpdateContent content = contents[i];

            items = content.version.Split('.');

            if (items.Length != 3)
            {
                Debug.LogError("updateInfo Version incorrect: " + content.version);
                return;
            }

            for (int it = 0; it < items.Length; ++it)
            {
                target[it] = Int32.Parse(items[it]);
            }

            bool find = false;
            // Checks whether now is older than target at the first differing part. With now 1.2.3,
            // target 1.3.0 sets find, while 1.1.9 stops at part 1 with no update.
            for (int newIndex = 0; newIndex < now.Length; ++newIndex)
            {
                if (now[newIndex] < target[newIndex])
                {
                    find = true;
                    needUpdate = true;
                    break;
                }
                else if (now[newIndex] > target[newIndex])
                {
                    break;
                }
            }

            // Lexicographic comparison: target becomes the new max when it is larger at the first
            // differing part. For example, max 1.5.0 is replaced by 2.0.0 at part 0, but not by
            // 1.4.9, because part 1 is smaller.
            for (int j = 0; j < target.Length; ++j )
            {
                if (max[j] < target[j])
                {
                    for (int k = 0; k < target.Length; ++k)
                    {
                        max[k] = target[k];
                    }
                    maxIndex = i;
                    break;
                }
                else if (max[j] > target[j])
                {
                    break;
                }
            }

            // force turns true if any newer entry is forced, and then stays true; forced flags on
            // versions not newer than the client are ignored. Example: client 1.2.0 with entries
            // 1.2.5 forced and 1.3.0 not forced gives a forced dialog.
            if (find && !force)
            {
                force = content.force == 0 ? false : true;
            }
        }

        if (needUpdate)
        {
            // The dialog shows the highest listed version's text. In that example this is 1.3.0's
            // text, even though 1.2.5 made the update forced.
            UpdateContent content = contents[maxIndex];

            Debug.Log("New version force or not: " + force + ". Version: " + content.version);

            string desc = content.desc + "\n";
            if (force)
            {
                desc += LanguageManager.Instance.GetTextById("update.forceUpdate");
            }

            // A forced update offers only OK, with the callback UpdateNew; otherwise OK and Cancel
            // go to OnSelectDialogBtn.
            if (force)
            {
                NativeInterface.PopupDialog_Wrapper(LanguageManager.Instance.GetTextById("updateCheck.updateTitle"),
                    desc, 0, gameObject.name, "UpdateNew", NativeInterface.BTN_OK, string.Empty);
            }
            else
            {
                NativeInterface.PopupDialog_Wrapper(LanguageManager.Instance.GetTextById("updateCheck.updateTitle"),
                    desc, 1, gameObject.name, "OnSelectDialogBtn", NativeInterface.BTN_OK, NativeInterface.BTN_CANCEL);
            }
        }
        else
        {
            LoginSceneController.Instance.SwitchState();
        }
    }

    void OnSelectDialogBtn(string btn)
    {
        // Any reply other than BTN_OK, including cancel, continues the login flow.
        if (btn == NativeInterface.BTN_OK)
        {
            // do update
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                string appStoreUrl = String.Format(Consts.APPSTORE_UPDATE_URL, NativeInterface.GetAppID_Wrapper());
                if (Consts.CLIENTTYPE == EClientType.ClientType_AppStore_CH || Consts.CLIENTTYPE == EClientType.ClientType_AppStore_CH || Consts.CLIENTTYPE == EClientType.ClientType_AppStore_TW)
                {
                    NativeInterface.OpenURL_Wrapper(String.Format("itms-apps://{0}", appStoreUrl));
                }
                else if (Consts.CLIENTTYPE == EClientType.ClientType_AppStore_CH || Consts.CLIENTTYPE == EClientType.ClientType_25PP_IOS)
                {
                    string url = String.Format(Consts.JAILBREAD_UPDATE_URL, updateUrl);
                    NativeInterface.OpenURL_Wrapper(url);

                    Application.Quit();
                }
            }
            else if (Application.platform == RuntimePlatform.Android)
            {
                // Only the ClientType_Android build hands updateUrl to the current Java activity's
                // updateNewVersion method. On other platforms or client types, OK does nothing
                // further and the login flow is not advanced.
                if (Consts.CLIENTTYPE == EClientType.ClientType_Android)
                {
                    AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
                    AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"); 
                    jo.Call("updateNewVersion", updateUrl);
                }
            }
        }
        else
        {
            LoginSceneController.Instance.SwitchState();
        }
    }

    /// <summary>
    /// A one-button dialog whose callback runs StartCheckUpdate again.
    /// </summary>
    void ShowFailure()
    {
        NativeInterface.PopupDialog_Wrapper(LanguageManager.Instance.GetTextById("updateCheck.errorTitle"),
                LanguageManager.Instance.GetTextById("updateCheck.errorTip"), 0, gameObject.name, "StartCheckUpdate");
    }
}
