/*
 * Downloads the server list as JSON, saves the raw reply on disk and turns it into DistrictSetting
 * entries that the other members read by position. GetServerList starts WaitForRequestServerList
 * and blocks the UI. That coroutine saves a good reply and then parses it, or falls back to the
 * cached file after a network error or exception; failures show a dialog that leads back into
 * GetServerList. LoadServerByConfig rebuilds serverList, lifts the block and advances
 * LoginSceneController. ConnectOneServer then sets nowIndex, which the IP, port and URL getters
 * read, copies the chosen entry's URLs into StoredData and records the last two servers used in
 * PlayerPrefs.
 */
using UnityEngine;
using System.Collections;
using System;
using System.IO;
using System.Collections.Generic;
using data;
using QuadeNo;

public class ServerManager : MonoBehaviour
{
    private bool gotServerList = false;
    private int getServerListTimes = 0;
    private WWW wwwReq;
    private ArrayList serverList = new ArrayList();
    private int nowIndex = 0;
    private uint lastLoginID = 0;
    private uint frontLastLoginID = 0;

    /// <summary>
    /// The setter swaps the whole list that the index-based getters below read, without touching
    /// nowIndex.
    /// </summary>
    private static ServerManager instance = null;   public ArrayList ServerList { get { return serverList; } set { serverList = value; } }
    /// <summary>
    /// Creates a persistent GameObject on first use. AddComponent runs Awake, which also assigns
    /// instance, and DontDestroyOnLoad keeps the manager and its list across scene loads.
    /// </summary>
    public static ServerManager Instance()
    {
        if(null == instance)
        {
            GameObject obj = new GameObject("ServerManager");
            instance = obj.AddComponent<ServerManager>();

            DontDestroyOnLoad(obj);
        }

        return instance;
    }

    public static void Dereference()
    {
        instance = null;
    }

    void Awake()
    {
        // Any newly awakened ServerManager replaces the static reference, so the latest one wins.
        instance = this;
    }

    void OnDestroy()
    {
        // Clearing the reference on destroy makes the next Instance() call build a fresh object
        // with an empty list.
        Dereference();
    }

    public string ServerIP
    {
        get
        {
            // nowIndex starts at 0, so before a list is loaded the check is Count 0 <= 0. The
            // getters then return empty, 0 or null instead of indexing.
            if (serverList.Count <= nowIndex)
                return string.Empty;

            return (serverList[nowIndex] as DistrictSetting).serverIP;
        }
    }

    public int ServerPort
    {
        get
        {
            if (serverList.Count <= nowIndex)
                return 0;

            return (serverList[nowIndex] as DistrictSetting).serverPort;
        }
    }

    public string ClientConfigUrl
    {
        get
        {
            if (serverList.Count <= nowIndex)
                return string.Empty;

            return (serverList[nowIndex] as DistrictSetting).clientConfigUrl;
        }
    }

    public DistrictSetting NowServerInfo
    {
        get
        {
            if (serverList.Count <= nowIndex)
                return null;

            return serverList[nowIndex] as DistrictSetting;
        }
    }

    public void GetServerList()
    {
		// The parameters are appended with no separator, so Consts.ServerListUrl has to end with
		// the character that lets 'api=' start a query parameter.
		string url = Consts.ServerListUrl + "api=serverList&clientType=" + ((int)Consts.CLIENTTYPE) + "&clientVersion=" + NativeInterface.GetNowVersion_Wrapper();
		Debug.Log (url);
        // Only one request is held; an earlier one is disposed before the field is replaced.
        if (null != wwwReq)
            wwwReq.Dispose();

        wwwReq = new WWW(url);

        string savedPath = Utility.GetDataPath() + Consts.ConfigPath + Consts.ServerFile;

        StartCoroutine(WaitForRequestServerList(wwwReq, savedPath));

        // Only LoadServerByConfig lifts this block, after it builds a list. The paths that end in
        // ShowFailure leave the block up and show the retry dialog instead.
        BlockManager.Instance().Block(LanguageManager.Instance.GetTextById("static.loadingServerList"), false);
    }

    private IEnumerator WaitForRequestServerList(WWW www, string file)
    {
        // Resumes once the download has finished, whether or not it succeeded.
        yield return www;

        try
        {
            // check for errors
            if (www.error == null)
            {
                // A reply containing '<html>' fails at once and, unlike a network error, does not
                // fall back to the cached file.
                if (www.text.IndexOf("<html>") != -1)
                {
                    Debug.LogWarning("Load server list recv html. WWW Text: " + www.text);
                    this.ShowFailure();
                    yield break;
                }

                // A null decode result or a non-string ErrCode throws here, and the catch below
                // then tries the cached file. A string other than "0" fails without using the
                // cache.
                IDictionary ret = (IDictionary)MiniJSON.jsonDecode(www.text.Trim());
                if ((string)ret["ErrCode"] != "0")
                {
                    Debug.LogError("Load server list error occurred." + www.text);
                    this.ShowFailure();
                    yield break;
                }

                // The reply is cached before it is parsed. The file therefore holds the latest
                // reply that passed the ErrCode check, even if its entries later fail to parse.
                this.WriteIntoFile(www.text, file);

                this.LoadServerListFromText(www.text);
            }
            else
            { // bad connection or www err
                Debug.LogError("Get server list failed. " + www.error);

                if (!File.Exists(file))
                { // dont have
                    this.ShowFailure();
                    yield break;
                }

                // The cached reply is parsed in place of the one that could not be fetched.
                this.LoadServerListFromFile(file);
            }
        }
        catch (Exception e)
        {
            // Exceptions from decoding, writing the cache or reading entries land here. The cached
            // file is read inside its own try, so its errors end in the dialog rather than
            // escaping the coroutine.
            Debug.LogError("Load serverlist error: " + e.ToString());

            if (!File.Exists(file))
            {
                this.ShowFailure();
            }
            else
            {
                try
                {
                    this.LoadServerListFromFile(file);
                }
                catch (Exception fileEx)
                {
                    Debug.LogError("Load cached serverlist error: " + fileEx.ToString());
                    this.ShowFailure();
                }
            }
        }
    }

    /// <summary>
    /// Passes this object's name and GetServerList as the dialog's callback target, so the dialog
    /// leads back into a full fetch.
    /// </summary>
    void ShowFailure()
    {
        Debug.LogError("Load server list failed!");
        NativeInterface.PopupDialog_Wrapper(LanguageManager.Instance.GetTextById("static.serverListError"),
                LanguageManager.Instance.GetTextById("static.serverListErrorTip"), 0, gameObject.name, "GetServerList");
    }

    /// <summary>
    /// FileMode.Create truncates an existing file, so the cache holds only the latest reply,
    /// followed by the newline that WriteLine adds.
    /// </summary>
    void WriteIntoFile(string text, string file)
    {
        if (!Directory.Exists(Utility.GetDataPath() + Consts.ConfigPath))
        {
            Directory.CreateDirectory(Utility.GetDataPath() + Consts.ConfigPath);
        }

        FileStream stream = new FileStream(file, FileMode.Create);
        StreamWriter write = new StreamWriter(stream);

        //****定位到文件尾部
        write.BaseStream.Seek(0, SeekOrigin.End);
        write.WriteLine(text);
        write.Close();
        stream.Close();
    }

    void LoadServerListFromFile(string file)
    {
        LoadServerByConfig(file, ConfigLoadType.ConfigLoad_FromFile);
    }

    void LoadServerListFromText(string text)
    {
        LoadServerByConfig(text, ConfigLoadType.ConfigLoad_FromString);
    }


    /// <summary>
    /// Returns null when the file does not exist; otherwise it returns the whole contents.
    /// </summary>
    string LoadStringFromFile(string fileName)
    {
        FileInfo fi = null; ;
        StreamReader sr = null;
        string line = string.Empty;

        fi = new FileInfo(fileName);
        if (null != fi && fi.Exists)
        {
            sr = fi.OpenText();
        }
        if (null == sr)
        {
            return null;
        }

        line = sr.ReadToEnd();
        sr.Close();

        return line;
    }

    /// <summary>
    /// str is a file path or JSON text depending on loadType. Decode errors are logged and leave
    /// dic null, which leads to the failure dialog. The list is cleared only after serverList is
    /// found, so a rejected reply keeps the previous entries.
    /// </summary>
    public void LoadServerByConfig(string str, ConfigLoadType loadType)
    {
        IDictionary dic = null;
        try
        {
            if (loadType == ConfigLoadType.ConfigLoad_FromFile)
            {
                string s = LoadStringFromFile(str);

                dic = (IDictionary)MiniJSON.jsonDecode(s);
            }
            else
                dic = (IDictionary)MiniJSON.jsonDecode(str);
        }
        catch (Exception e)
        {
            Debug.LogError("Json decode error! Exception: " + e.ToString());
        }

        ArrayList lists = null;
        if (null != dic && dic.Contains("serverList"))
        {
            lists = dic["serverList"] as ArrayList;
        }
        else
        {
            this.ShowFailure();
            return;
        }

        if (null == lists)
        {
            this.ShowFailure();
            return;
        }

        // An exception while reading an entry below is not caught here. It leaves the list partly
        // filled and propagates to the caller.
        serverList.Clear();

        for( int i = 0; i < lists.Count; ++i )
        {
            IDictionary server = lists[i] as IDictionary;

            DistrictSetting setting = new DistrictSetting();
            setting.index = i; setting.serverName = Utility.GetStringFromUnicode(server["name"].ToString());
            // url_info holds its own JSON text inside the entry and is decoded a second time.
            IDictionary url_info = (IDictionary)MiniJSON.jsonDecode(server["url_info"].ToString());
            setting.clientConfigUrl = url_info["clientConfigUrl"].ToString();
            setting.webAuthenUrl = url_info["webAuthenUrl"].ToString();
            setting.uploadImageUrl = url_info["uploadImageUrl"].ToString();
            setting.createOrderUrl = url_info["createOrderUrl"].ToString();
            setting.payOrderUrl = url_info["payOrderUrl"].ToString();
            setting.feedbackUrl = url_info["feedbackUrl"].ToString();
            setting.assetBundleUrl = url_info["assetBundleUrl"].ToString();
			// The voice URL comes from the key clientVoiceUrl.
			setting.voiceUrl = url_info["clientVoiceUrl"].ToString();
            setting.serverType = (ServerType)Int32.Parse(server["server_type"].ToString());
            // Any non-zero recommend_flag counts as recommended, for example 2 as well as 1.
            setting.recommended = Int32.Parse(server["recommend_flag"].ToString()) == 0 ? false : true;
            setting.serverIP = server["ip"].ToString();
            setting.serverPort = Int32.Parse(server["port"].ToString());
            setting.serverID = UInt32.Parse(server["id"].ToString());

            serverList.Add(setting);
        }

        // Pairs with the Block call in GetServerList. The scene controller is advanced only if one
        // exists.
        BlockManager.Instance().Unblock();

        if (null != LoginSceneController.Instance)
            LoginSceneController.Instance.SwitchState();
    }

    /// <summary>
    /// A linear scan that returns the first entry with that ID, or null if none matches.
    /// </summary>
    public DistrictSetting GetDistrictSettingById(uint Id)
    {
        foreach (DistrictSetting setting in serverList)
        {
            if (setting.serverID == Id)
                return setting;
        }

        return null;
    }

    /// <summary>
    /// Falls back to the first entry when none is flagged, and returns null only for an empty list.
    /// </summary>
    public DistrictSetting GetRecommendedDistrictSetting()
    {
        foreach ( DistrictSetting setting in serverList )
        {
            if (setting.recommended)
                return setting;
        }

        if (serverList.Count > 0)
        {
            return serverList[0] as DistrictSetting;
        }

        return null;
    }

    public DistrictSetting GetLastLoginDistrictSetting()
    {
        // lastLoginID keeps its previous value (0 at start) when the key is missing or empty, and
        // a non-numeric stored value makes uint.Parse throw. For example, stored "12" returns the
        // entry with serverID 12 if it is listed, otherwise the recommended one.
        if (!string.IsNullOrEmpty(PlayerPrefs.GetString("lastLoginID")))
        {
            lastLoginID = uint.Parse(PlayerPrefs.GetString("lastLoginID"));
        }

        for (int i = 0; i < serverList.Count; ++i )
        {
            if (lastLoginID == (serverList[i] as DistrictSetting).serverID)
            {
                return serverList[i] as DistrictSetting;
            }
        }

        return GetRecommendedDistrictSetting();
    }

    public DistrictSetting GetFrontLastLoginDistrictSetting()
    {
        // frontLoginID holds the server used before the last one, as recorded by ConnectOneServer.
        // Lookup and fallback work as in GetLastLoginDistrictSetting.
        if (!string.IsNullOrEmpty(PlayerPrefs.GetString("frontLoginID")))
        {
            frontLastLoginID = uint.Parse(PlayerPrefs.GetString("frontLoginID"));
        }

        for (int i = 0; i < serverList.Count; ++i)
        {
            if (frontLastLoginID == (serverList[i] as DistrictSetting).serverID)
            {
                return serverList[i] as DistrictSetting;
            }
        }

        return GetRecommendedDistrictSetting();
    }
    public void ConnectOneServer(int index)
    {
        // nowIndex is set before the range check. After an out-of-range index, the getters return
        // empty, 0 or null until a valid index is chosen.
        nowIndex = index;

        if (serverList.Count <= nowIndex)
        {
            Debug.LogError("Wrong district index: " + nowIndex);
            return;
        }

        DistrictSetting setting = serverList[nowIndex] as DistrictSetting;
        // These copies make the chosen server's ID, name and URLs reachable through StoredData and
        // ConfigInstance.
        StoredData.Instance().NowServerId = setting.serverID;
        StoredData.Instance().NowServerName = setting.serverName;
        StoredData.Instance().StoreKeyValue(Consts.Store_ClientConfigUrl, setting.clientConfigUrl);
        StoredData.Instance().StoreKeyValue(Consts.Store_WebAuthenUrl, setting.webAuthenUrl);
        StoredData.Instance().StoreKeyValue(Consts.Store_UploadImageUrl, setting.uploadImageUrl);
        StoredData.Instance().StoreKeyValue(Consts.Store_CreateOrderUrl, setting.createOrderUrl);
        StoredData.Instance().StoreKeyValue(Consts.Store_PayOrderUrl, setting.payOrderUrl);
        StoredData.Instance().StoreKeyValue(Consts.Store_FeedbackUrl, setting.feedbackUrl);
        StoredData.Instance().StoreKeyValue(Consts.Store_AssetBundleUrl, setting.assetBundleUrl);
		StoredData.Instance().StoreKeyValue(Consts.Store_VoiceUrl, setting.voiceUrl);

        ConfigInstance.ClientConfigUrl = setting.clientConfigUrl;

        // The previous server moves to frontLoginID only when it differs from the new one.
        // Example: with last 3, connecting to 5 gives front 3 and last 5; connecting to 5 again
        // leaves front at 3.
        if (!string.IsNullOrEmpty(PlayerPrefs.GetString("lastLoginID")))
        {
            if (setting.serverID != uint.Parse(PlayerPrefs.GetString("lastLoginID")))
            {
                PlayerPrefs.SetString("frontLoginID", PlayerPrefs.GetString("lastLoginID"));
            }
        }

        PlayerPrefs.SetString("lastLoginID", setting.serverID.ToString());
    }
}
