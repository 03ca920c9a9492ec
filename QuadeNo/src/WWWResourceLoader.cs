/*
 * Downloads the asset bundle packs listed in the config during login and records each pack's
 * version in a local SQLite table. It then hands the loaded WWW objects to ResourceLoader by pack
 * name. StartCheckU3dPack compares config versions with stored ones; if any pack is new or
 * missing, it posts the file list to the server for a total size and may ask the user before
 * continuing. Packs then load one at a time, each finished coroutine starting the next, until the
 * queue is empty and the login scene moves on. state and wwwReq track the current step so
 * StopLoadResource can dispose a request in flight, and any failure offers a retry from the
 * version check.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class WWWResourceLoader : MonoBehaviour {

	private const string U3D_DB_NAME = "u3dVer";
	private const string U3D_PACK_VERSION_TABLE = "packVer";

    public static WWWResourceLoader m_Instance = null;
    /// <summary>
    /// Loaded packs by pack name, kept for the object's lifetime and read by GetWWW.
    /// </summary>
    private Dictionary<string, WWW> m_Resource = new Dictionary<string, WWW>();
	DbAccess u3dPackVerDB;
	
	private ENNowLoadingState state = ENNowLoadingState.State_None;
	private WWW wwwReq;
	
	/// <summary>
	/// Size in bytes above which a download without local WiFi asks the user first; 3145728 is 3 ×
	/// 1024 × 1024, so 3 in the units the prompt shows.
	/// </summary>
	private const int NEED_REMIND_SIZE = 3145728;
	/// <summary>
	/// Queue of packs to load, consumed from index 0 by the download chain.
	/// </summary>
	private List<U3dPack> netPackPath = new List<U3dPack>();
	
	/// <summary>
	/// Splits the progress bar: 0.4 is shown before a request, and the request's own progress fills
	/// the remaining 0.6, so a request at 50% shows 0.4 + 0.5 × 0.6 = 0.7.
	/// </summary>
	private const float WEB_PRE_PERCENT = 0.4f;
	private const float URL_DOWNLOAD_PERCENT = 0.6f;
	
	private const string DOWNLOAD_OK = "ok";
	private const string DOWNLOAD_CANCEL = "cancel";
	
	/// <summary>
	/// Queue length when loading started, used as the total in the (loaded/total) counter.
	/// </summary>
	private int needLoadFromNet;

	public static WWWResourceLoader Instance
    {
        get
        {
            if (m_Instance == null)
            {
                GameObject GO = new GameObject("WWWResourceLoader");
                m_Instance = GO.AddComponent<WWWResourceLoader>();
            }
            return m_Instance;
        }
    }
	
	void Awake()
	{
		DontDestroyOnLoad(gameObject);
		
		u3dPackVerDB = new DbAccess();
		string dataPath = Utility.GetDataPath() + U3D_DB_NAME;
		
		u3dPackVerDB.OpenDB("URI=file:" + dataPath + ".db");
		Mono.Data.Sqlite.SqliteDataReader reader = u3dPackVerDB.CreateTable(U3D_PACK_VERSION_TABLE, 
		                         new string[]{"U3DName","nowVer"},
		                         new string[]{"CHAR PRIMARY KEY", "int(10)"});
		if (reader == null)
		{
			Debug.LogError("Create table failed: " + U3D_PACK_VERSION_TABLE);
			return;
		}
		reader.Close();
		
	}
	
	void OnDestroy()
	{
		m_Instance = null;
	}
	
	public void StopLoadResource()
	{
		// Only a request in flight during the size query or pack loading is disposed; during the
		// version check nothing is stopped.
		switch(state)
		{
		case ENNowLoadingState.State_CheckShouldUpdatePack:
			break;
		case ENNowLoadingState.State_GetLoadPackSize:
			if (wwwReq != null)
			{
				wwwReq.Dispose();
				wwwReq = null;
			}
			break;
		case ENNowLoadingState.State_LoadToMemory:
			if (wwwReq != null)
			{
				wwwReq.Dispose();
				wwwReq = null;
			}
			break;
		}
	}
	
	public void StartCheckU3dPack()
	{
		state = ENNowLoadingState.State_CheckShouldUpdatePack;
		LoginSceneController.Instance.SetProgressText(LanguageManager.Instance.GetTextById("serverConfig.static.checkingU3d"));
		// A false return means the local version table could not be read; network failures are
		// reported later from the coroutines.
		if (!GetShouldUpdateU3d())
		{
		    Debug.LogError("Check u3d pack failed!");
            ShowLoadResourceFailure();
		}
	}
	
	private bool GetShouldUpdateU3d()
	{
		Dictionary<string, U3dPack> u3dPackDic = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_U3dPack) as U3dPackConfig).GetAllU3dPack();
		Mono.Data.Sqlite.SqliteDataReader reader = u3dPackVerDB.Command(string.Format("select * from {0}", U3D_PACK_VERSION_TABLE));
		if (reader == null)
		{
			Debug.LogError("Select u3d pack ver failed: " + U3D_PACK_VERSION_TABLE);
			return false;
		}
		Dictionary<string, int> localU3dPackVerDic = new Dictionary<string, int>();
		while (reader.Read())
		{
			string name = reader.GetString(reader.GetOrdinal("U3DName"));
			int ver = reader.GetInt32(reader.GetOrdinal("nowVer"));
			localU3dPackVerDic[name] = ver;
		}
		reader.Close();
		
		// Every pack with a positive version is queued for loading, not only the ones that
		// changed; the download list below only decides whether a size query and prompt are
		// needed.
		foreach(U3dPack up in u3dPackDic.Values)
		{
			if(up.version <= 0)
			{
				continue;
			}
			
			netPackPath.Add(up);
		}

        ArrayList downloadList = new ArrayList();
        foreach (U3dPack up in netPackPath)
        {
            if (!localU3dPackVerDic.ContainsKey(up.packName))
            {
                // The file path is chosen by platform: iPhone and the macOS editor use the iOS
                // path, Android and the Windows editor use the Android path, and any other
                // platform adds nothing.
                if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXEditor)
                {
                    downloadList.Add(up.iosPackFilePath);
                }
                else if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.WindowsEditor)
                {
                    downloadList.Add(up.androidPackFilePath);
                }
            }
            else if (up.version > localU3dPackVerDic[up.packName])
            {
                if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXEditor)
                {
                    downloadList.Add(up.iosPackFilePath);
                }
                else if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.WindowsEditor)
                {
                    downloadList.Add(up.androidPackFilePath);
                }
            }
        }

        // With nothing new, loading starts at once without asking the server for a size; the
        // queued packs are still loaded through LoadFromCacheOrDownload.
        if (downloadList.Count <= 0)
        {
            OnConfirmDownloadPack();
            return true;
        }

        string netUrl = ServerManager.Instance().ClientConfigUrl;
        // The pack list is sent as a JSON array in the packName form field, and the reply is
        // handled by WaitForGetPackSizeRequest.
        string url = netUrl + "api=u3dPackSize";
        WWWForm form = new WWWForm();
        string jsonEncodeList = MiniJSON.jsonEncode(downloadList);
        form.AddField("packName", jsonEncodeList);
        wwwReq = new WWW(url, form);
        state = ENNowLoadingState.State_GetLoadPackSize;
        StartCoroutine(WaitForGetPackSizeRequest(wwwReq));
		return true;
	}

    private IEnumerator WaitForGetPackSizeRequest(WWW www)
    {
        yield return www;
        if (www == null)
        {
            yield break;
        }

        if (www.error == null)
        {
            // An HTML body is treated as a failure rather than parsed as JSON.
            if (www.text.IndexOf("<html>") != -1)
            {
                Debug.LogWarning("Get pack size recv html. WWW Text: " + www.text);
                ShowLoadResourceFailure();
            }
            else
            {
                Debug.Log("Got u3dPackSize: " + www.text);
                IDictionary ret = (IDictionary)MiniJSON.jsonDecode(www.text.Trim());
                // The reply must be JSON whose ErrCode is the string "0" and whose Size holds the
                // total download size as an integer.
                if ((string)ret["ErrCode"] != "0")
                {
                    Debug.LogError("Check u3dPackSize error occurred." + www.text);
                    ShowLoadResourceFailure();
                    yield break;
                }

                int needDownloadSize = int.Parse(ret["Size"].ToString().Trim());
                // 如果使用了编辑器模式，无论如何都不检查下载大小
                if (Application.isEditor)
                {
                    OnConfirmDownloadPack();
                }
                else if (!NativeInterface.IsReachForLocalWiFi_Wrapper()
                    && needDownloadSize > NEED_REMIND_SIZE)
                {
                    NativeInterface.PopupDialog_Wrapper(LanguageManager.Instance.GetTextByIdWithArgs("static.remindDownload", needDownloadSize / 1024.0f / 1024.0f),
                        LanguageManager.Instance.GetTextByIdWithArgs("static.remindDownloadTip", null),
                        (int)NativeInterface.NatIntDef.DIALOG_2BTN,
                        gameObject.name,
                        "OnUserSelectDownload", NativeInterface.BTN_OK, NativeInterface.BTN_CANCEL);
                }
                else
                {
                    OnConfirmDownloadPack();
                }
            }
        }
        else if (www != null)
        {
            Debug.LogWarning("WWW request u3dPackSize failed");
            ShowLoadResourceFailure();
        }
    }

    /// <summary>
    /// "ok" starts loading and "cancel" exits the program; any other message does nothing.
    /// </summary>
    private void OnUserSelectDownload(string message)
    {
        if (message == DOWNLOAD_OK)
        {
            OnConfirmDownloadPack();
        }
        else if(message == DOWNLOAD_CANCEL)
        {
            NativeInterface.ExitProgram_Wrapper();
        }
    }

    private void OnConfirmDownloadPack()
    {
        state = ENNowLoadingState.State_LoadToMemory;
        needLoadFromNet = netPackPath.Count;
        DownloadOneU3dPack();
    }

    private void DownloadOneU3dPack()
    {
        if (netPackPath.Count <= 0)
        {
            OnDownloadComplete();
        }
        else
        {
            U3dPack up = netPackPath[0];
            LoginSceneController.Instance.ChangeProgress(WEB_PRE_PERCENT);
            // nowLoad counts the packs already taken off the queue: with 3 queued, the first pack
            // shows (0/3) and the third shows (2/3).
            int nowLoad = needLoadFromNet - netPackPath.Count;
            string loadedCntStr = string.Format("({0}/{1})", nowLoad, needLoadFromNet);
            LoginSceneController.Instance.SetProgressText(LanguageManager.Instance.GetTextById("serverConfig.static.loadingU3d") + loadedCntStr);

            StartCoroutine(DownLoadNetPack(up));
        }
    }

    /// <summary>
    /// Only a request in flight moves the bar, so it holds still between packs while wwwReq is
    /// null.
    /// </summary>
    void Update()
    {
        if (wwwReq != null)
        {
            LoginSceneController.Instance.ChangeProgress(WEB_PRE_PERCENT + wwwReq.progress * URL_DOWNLOAD_PERCENT);
        }
    }

	public IEnumerator DownLoadNetPack(U3dPack up)
	{
		// A pack that is already loaded is taken off the queue and skipped without a new request.
		if (m_Resource.ContainsKey(up.packName))
		{
			netPackPath.RemoveAt(0);
			DownloadOneU3dPack();
			yield break;
		}
		string assetsBundleUrl = StoredData.Instance().GetValueByKey(Consts.Store_AssetBundleUrl);
		string path = string.Empty;
		if(Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.OSXEditor)
		{
			path = assetsBundleUrl + up.iosPackFilePath + ".unity3d";
		}
		else if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.WindowsEditor)
		{
			path = assetsBundleUrl + up.androidPackFilePath + ".unity3d";
		}
        // Unity's cache is keyed by URL and version, so a pack whose version has not changed can
        // be served from the cache instead of being downloaded.
        wwwReq = WWW.LoadFromCacheOrDownload(path, up.version);
		yield return wwwReq;
		// If wwwReq was cleared during the wait, as StopLoadResource does, nothing is recorded and
		// the queue does not advance.
		if (wwwReq != null)
		{
		    // On error the queue stops where it is and the failure dialog offers a retry.
		    if (wwwReq.error != null)
		    {
		        Debug.LogError(wwwReq.error);
		        ShowLoadResourceFailure();
		        yield break;
		    }
		    m_Resource.Add(up.packName, wwwReq);
		    // The stored version is updated only after a successful load, so a failed pack counts
		    // as new again on retry.
		    u3dPackVerDB.Command(string.Format("REPLACE INTO `{0}` VALUES (\"{1}\", \"{2}\")", U3D_PACK_VERSION_TABLE, up.packName.Replace("\"", "\"\""), up.version));
		    netPackPath.RemoveAt(0);
		    // wwwReq is cleared before this recursion starts the next download, so the next
		    // request's progress is shown only after that coroutine reassigns wwwReq.
		    wwwReq = null;
		    DownloadOneU3dPack();
		    yield break;
		}
        wwwReq = null;
	}

    private void OnDownloadComplete()
    {
        LoginSceneController.Instance.HideProgress();
        LoginSceneController.Instance.SwitchState();
    }

    /// <summary>
    /// Returns null for a pack that has not been loaded, which makes ResourceLoader's bundle load
    /// return null as well.
    /// </summary>
    public WWW GetWWW(string u3dPackName)
    {
        if (m_Resource.ContainsKey(u3dPackName))
        {
            return m_Resource[u3dPackName];
        }
        return null;
    }

    public void UnloadAll()
    {
    }

    private void ShowLoadResourceFailure()
    {
        NativeInterface.PopupDialog_Wrapper(LanguageManager.Instance.GetTextById("loadResource.errorTitle"),
            LanguageManager.Instance.GetTextById("loadResource.errorTip"),
            (int)NativeInterface.NatIntDef.DIALOG_2BTN,
            gameObject.name,
            "OnSelectLoadResourceDialogBtn", NativeInterface.BTN_OK, NativeInterface.BTN_CANCEL);
    }

    /// <summary>
    /// OK restarts from the version check; any other button resets the login state when the login
    /// scene controller exists.
    /// </summary>
    private void OnSelectLoadResourceDialogBtn(string btn)
    {
        if (btn == NativeInterface.BTN_OK)
        {
            StartCheckU3dPack();
        }
        else if (LoginSceneController.Instance != null)
        {
			LoginSceneController.Instance.ResetState();
        }
    }

    /// <summary>
    /// Steps of the load flow, stored in state so StopLoadResource knows whether a request may be
    /// in flight.
    /// </summary>
    public enum ENNowLoadingState
    {
        State_None,// = 0
        State_CheckShouldUpdatePack,// = 1
        State_GetLoadPackSize,
        State_LoadToMemory,
    }
}
