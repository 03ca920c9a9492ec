/*
 * Loads a Lua formula script during login and lets C# call it for calculations. CheckLuaScriptZip
 * asks the server for the script version and URL, and the version coroutine compares them with the
 * version saved in PlayerPrefs. It then loads the scripts already unpacked, unpacks the zip copied
 * from Resources, or downloads the zip. Both the copy and the download end in
 * OnCopyScriptZipFileEnd, which unzips, saves the version and calls LoadScript. LoadScript keeps a
 * registry reference to the script's CalcWithFormula function, which the calc methods then call,
 * and most failures while loading open a retry dialog.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UniLua;

public class LuaScriptWrapper : MonoBehaviour
{
    /// <summary>
    /// PlayerPrefs key for the version of the last package that unzipped successfully; the default
    /// of -1 means nothing was ever stored.
    /// </summary>
    private const string LUA_SCRIPT_ZIP_VERSION = "luaScriptZipVersion";
    private const string SCRIPT_FOLDER_NAME = "script";
    /// <summary>
    /// Combined as SCRIPT_ZIP_FILE_NAME + 35 + ".zip", giving "script.35.zip", which names both the
    /// Resources copy and the downloaded file.
    /// </summary>
    private const string SCRIPT_ZIP_FILE_NAME = "script.";

    /// <summary>
    /// Shared by the version request and the zip download; each new request overwrites it.
    /// </summary>
    private WWW wwwReq;
    /// <summary>
    /// Version written to PlayerPrefs only after a successful unzip; the version check sets it
    /// before a copy or download starts.
    /// </summary>
    private int shouldStoreVersion;
    /// <summary>
    /// Kept from the version response so that a failed Resources copy can fall back to downloading.
    /// </summary>
    private string scriptZipUrl = string.Empty;

    /// <summary>
    /// Null until LoadScript runs; while it is null the calc methods return an empty map.
    /// </summary>
    private ILuaState Lua;
    private string LuaScriptFile = "formula.lua";
    /// <summary>
    /// Registry reference to the script table's CalcWithFormula function, set by StoreMethod.
    /// </summary>
    private int FormulaRef;

    private static LuaScriptWrapper instance = null;
    /// <summary>
    /// Created lazily only while the application is playing; otherwise the current field is
    /// returned and may be null. The created GameObject is named LuaScriptWrapper and survives
    /// scene loads, and ShowLoadScriptFailure relies on gameObject.name to route the dialog reply
    /// back here.
    /// </summary>
    public static LuaScriptWrapper Instance
    {
        get
        {
            if (null == instance && Application.isPlaying)
            {
                GameObject go = new GameObject("LuaScriptWrapper");
                instance = go.AddComponent<LuaScriptWrapper>();
                DontDestroyOnLoad(go);
            }
            return instance;
        }
    }

    /// <summary>
    /// Starts the load chain and is run again by the dialog's OK button. The query is appended by
    /// plain concatenation, so clientConfigUrl must already end where a parameter can follow.
    /// </summary>
    public void CheckLuaScriptZip()
    {
        string loginServerUrl = ServerManager.Instance().NowServerInfo.clientConfigUrl;
        string reqUrl = loginServerUrl + "api=scriptVersion";
        wwwReq = new WWW(reqUrl);
        StartCoroutine(WaitForRequestLuaScriptVersion(wwwReq));
    }

    IEnumerator WaitForRequestLuaScriptVersion(WWW www)
    {
        yield return www;

        if (www != null && www.error == null)
        {
            // An HTML page in the reply is not the expected JSON, so it is treated as a failure.
            if (www.text.IndexOf("<html>") != -1)
            {
                Debug.LogWarning("Check Lua script recv html. WWW Text: " + www.text);
                ShowLoadScriptFailure();
            }
            else
            {
                try
                {
                    IDictionary ret = MiniJSON.jsonDecode(www.text.Trim()) as IDictionary;
                    // ErrCode must be the string "0"; any other value ends in the failure dialog,
                    // including a non-string value that makes the cast throw into the catch below.
                    if ((string)ret["ErrCode"] != "0")
                    {
                        Debug.LogError("Check lua version error occurred." + www.text);
                        ShowLoadScriptFailure();
                        yield break;
                    }
                    else
                    {
                        if (!ret.Contains("version"))
                        {
                            Debug.LogError("lua version not got!" + www.text);
                            ShowLoadScriptFailure();
                            yield break;
                        }
                        if (!ret.Contains("url"))
                        {
                            Debug.LogError("lua url not got!" + www.text);
                            ShowLoadScriptFailure();
                            yield break;
                        }

                        // int.Parse throws on a non-numeric version, and the catch below handles
                        // it.
                        int netVer = int.Parse(ret["version"].ToString());
                        scriptZipUrl = ret["url"].ToString();

                        // Compares the server version netVer with the stored storeVer, using 35 as
                        // the bundled package version. Examples: storeVer -1 and netVer 40
                        // downloads and will store 40; storeVer 38 and netVer 40 downloads;
                        // storeVer 40 and netVer 40 with the script folder present just loads;
                        // netVer 30 or 35 with storeVer 20 unpacks the bundled zip and stores 35.
                        int storeVer = PlayerPrefs.GetInt(LUA_SCRIPT_ZIP_VERSION, -1);

                        if (storeVer == -1) // Never store anything.
                        {
                            if (35 >= netVer)
                            {
                                shouldStoreVersion = 35;
                                ConstructScriptFromLocal();
                            }
                            else
                            {
                                shouldStoreVersion = netVer;
                                ConstructScriptFromNet(scriptZipUrl);
                            }
                        }
                        else if (netVer == 35)
                        {
                            if (storeVer >= 35)
                            {
                                // Only the folder's existence is tested; when the folder is gone
                                // the package is rebuilt even though the stored version is
                                // current.
                                if (CheckScriptExists())
                                {
                                    LoadScript();
                                }
                                else
                                {
                                    shouldStoreVersion = netVer;
                                    ConstructScriptFromLocal();
                                }
                            }
                            else
                            {
                                shouldStoreVersion = 35;
                                ConstructScriptFromLocal();
                            }
                        }
                        else if (35 > netVer)
                        {
                            // A server version below 35 never starts a download; the bundled
                            // package is used instead.
                            if (storeVer >= 35)
                            {
                                if (CheckScriptExists())
                                {
                                    LoadScript();
                                }
                                else
                                {
                                    shouldStoreVersion = 35;
                                    ConstructScriptFromLocal();
                                }
                            }
                            else
                            {
                                shouldStoreVersion = 35;
                                ConstructScriptFromLocal();
                            }
                        }
                        else if (35 < netVer)
                        {
                            if (storeVer >= netVer)
                            {
                                if (CheckScriptExists())
                                {
                                    LoadScript();
                                }
                                else
                                {
                                    shouldStoreVersion = netVer;
                                    ConstructScriptFromNet(scriptZipUrl);
                                }
                            }
                            else
                            {
                                shouldStoreVersion = netVer;
                                ConstructScriptFromNet(scriptZipUrl);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // Catches decoding, cast and parse failures; this path also ends in the retry
                    // dialog.
                    Debug.LogError("Got www text:" + www.text + ". Exception accurred: " + e.ToString());
                    ShowLoadScriptFailure();
                    yield break;
                }
            }
        }
        else
        {
            // A null request ends with no dialog.
            if (www != null)
            {
                Debug.LogWarning("WWW request version failed");
                ShowLoadScriptFailure();
            }
        }
    }

    /// <summary>
    /// Tests only that the unpacked script root folder exists under the data path; the files inside
    /// are not checked.
    /// </summary>
    private bool CheckScriptExists()
    {
        string path = Utility.GetDataPath() + LuaFile.LUA_ROOT_FOLDER;
        if (!Directory.Exists(path))
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Sets the version to store to 35 whatever the caller set. The bundled zip is copied from
    /// Resources into the data path, and OnCopyScriptZipFileEnd continues asynchronously.
    /// </summary>
    private void ConstructScriptFromLocal()
    {
        shouldStoreVersion = 35;
        string filename = SCRIPT_ZIP_FILE_NAME + 35 + ".zip";
        StartCoroutine(Utility.CopyFileFromResourceToDocument(filename, filename, OnCopyScriptZipFileEnd));
    }

    /// <summary>
    /// Shared finish step for the Resources copy and the download. It unzips script.35.zip from the
    /// data path into that same directory. The version is saved only after a successful unzip, so a
    /// failed unzip keeps the old value and the next check repeats the work.
    /// </summary>
    private void OnCopyScriptZipFileEnd(bool bSuccess)
    {
        if (bSuccess)
        {
            string docDir = Utility.GetDataPath();
            string zipFile = Utility.GetDataPath() + SCRIPT_ZIP_FILE_NAME + 35 + ".zip";
            string err = string.Empty;
            if (!ZipFileUtils.UnZipFile(zipFile, docDir, out err))
            {
                Debug.LogError("UnZip file failed, err: " + err);
                ShowLoadScriptFailure();
            }
            else
            {
                Debug.Log("UnZip file successfully! dir: " + docDir);
                PlayerPrefs.SetInt(LUA_SCRIPT_ZIP_VERSION, shouldStoreVersion);
                LoadScript();
            }
        }
        else
        {
            Debug.LogError("Copy script.zip failed!");
            // A failed Resources copy falls back to downloading from the URL kept by the version
            // check.
            ConstructScriptFromNet(scriptZipUrl);
        }
    }

    private void ConstructScriptFromNet(string url)
    {
        StartCoroutine(WaitForDownloadScriptZip(url));
    }

    IEnumerator WaitForDownloadScriptZip(string url)
    {
        LoginSceneController.Instance.SetProgressText(LanguageManager.Instance.GetTextById("serverConfig.static.loadingScriptZip"));
        wwwReq = new WWW(url);
        yield return wwwReq;
        // The download is saved under the same name as the bundled zip, so OnCopyScriptZipFileEnd
        // unzips it without knowing where it came from.
        string filename = SCRIPT_ZIP_FILE_NAME + 35 + ".zip";

        string scriptZipPath = Utility.GetDataPath() + filename;
        if (wwwReq.error == null)
        {
            // Overwrites any existing file of that name before unzipping.
            File.WriteAllBytes(scriptZipPath, wwwReq.bytes);
            if (wwwReq != null)
            {
                wwwReq.Dispose();
                wwwReq = null;
            }

            OnCopyScriptZipFileEnd(true);
        }
        else
        {
            Debug.LogWarning("Get file: " + wwwReq.url + ". WWW Error: " + wwwReq.error);

            if (wwwReq != null)
            {
                wwwReq.Dispose();
                wwwReq = null;
            }

            ShowLoadScriptFailure();
        }

    }

    /// <summary>
    /// formula.lua must return a table that holds a CalcWithFormula function. A failed DoFile or a
    /// non-table result returns before SwitchState, while an exception is logged and still reaches
    /// SwitchState.
    /// </summary>
    private void LoadScript()
    {
        try
        {
            Lua = LuaAPI.NewState();
            Lua.L_OpenLibs();
            ThreadStatus ret = Lua.L_DoFile(LuaScriptFile);
            if (ThreadStatus.LUA_OK != ret)
            {
                Debug.LogError("Do file failed, status: " + ret + "info:" + Lua.L_ToString(-1));
                return;
            }
            
            if (!Lua.IsTable(-1))
            {
                Debug.LogError("framework main's return value is not a table");
                return;
            }
            // StoreMethod pushes the field, and L_Ref pops it into the registry, which leaves the
            // script table on top for the Pop below.
            FormulaRef = StoreMethod("CalcWithFormula");
            Lua.Pop(1); 
        }
        catch (Exception e)
        {
            Debug.LogError("Exception occurred: " + e);
        }
        LoginSceneController.Instance.SwitchState();
    }

    /// <summary>
    /// Calls the stored Lua function as CalcWithFormula(funcName, p) and copies the returned table
    /// into a new dictionary. It returns an empty map when no script is loaded, when the call
    /// fails, when the result is not a table, or on an exception, so callers see only missing keys.
    /// The non-exception paths reset the stack to its starting height.
    /// </summary>
    public Dictionary<string, float> CalcWithFormula(string funcName, Dictionary<string, float> p)
    {
        Dictionary<string, float> resMap = new Dictionary<string, float>();
        try
        {
            if (Lua == null)
            {
                return resMap;
            }
            int stackTop = Lua.GetTop();
            Lua.RawGetI(LuaDef.LUA_REGISTRYINDEX, FormulaRef); // f
            int index = Lua.GetTop();
            // Traceback is inserted under the function so that PCall can use it at index as the
            // message handler, which adds a stack trace to errors.
            Lua.PushCSharpFunction(Traceback); // trace, f
            Lua.Insert(index); // f, trace
            Lua.PushString(funcName); // funcName, f, trace
            Lua.NewTable(); // p, funcName, f, trace
            foreach (var pair in p)
            {
                // Keys become string fields of the argument table, and values are pushed as Lua
                // numbers.
                Lua.PushNumber(pair.Value);
                Lua.SetField(-2, pair.Key);
            }
            // Two arguments (the name and the table) and one result; on success the handler slot
            // is removed, which leaves the result on top.
            ThreadStatus ret = Lua.PCall(2, 1, index);
            if (ret != ThreadStatus.LUA_OK)
            {
                Debug.LogError("Call function failed: " + ret + Lua.L_ToString(-1));
                Lua.SetTop(stackTop);
                return resMap;
            }
            Lua.Remove(index);
            if (!Lua.IsTable(-1))
            {
                Debug.LogError("framework main's return value is not a table");
                Lua.SetTop(stackTop);
                return resMap;
            }
            int tableIndex = Lua.GetTop();
            Lua.PushNil();
            while (Lua.Next(tableIndex))
            {
                float value = (float)Lua.ToNumber(-1);
                string key = Lua.L_ToString(-2);
                resMap[key] = value;
                Lua.Pop(2);
            }
            Lua.Pop(1);
            Lua.SetTop(stackTop);
        }
        catch (Exception e)
        {
            Debug.LogError("Exception occurred: " + e);
            return resMap;
        }

        return resMap;
    }

    /// <summary>
    /// Same call as the float overload, except that the inputs come from ints and the results are
    /// cast back to int.
    /// </summary>
    public Dictionary<string, int> CalcWithFormula(string funcName, Dictionary<string, int> p)
    {
        Dictionary<string, int> resMap = new Dictionary<string, int>();
        try
        {
            if (Lua == null)
            {
                return resMap;
            }
            int stackTop = Lua.GetTop();
            Lua.RawGetI(LuaDef.LUA_REGISTRYINDEX, FormulaRef); // f
            int index = Lua.GetTop();
            Lua.PushCSharpFunction(Traceback); // trace, f
            Lua.Insert(index); // f, trace
            Lua.PushString(funcName); // funcName, f, trace
            Lua.NewTable(); // p, funcName, f, trace
            foreach (var pair in p)
            {
                Lua.PushNumber(pair.Value);
                Lua.SetField(-2, pair.Key);
            }
            ThreadStatus ret = Lua.PCall(2, 1, index);
            if (ret != ThreadStatus.LUA_OK)
            {
                Debug.LogError("Call function failed: " + ret + Lua.L_ToString(-1));
                Lua.SetTop(stackTop);
                return resMap;
            }
            Lua.Remove(index);
            if (!Lua.IsTable(-1))
            {
                Debug.LogError("framework main's return value is not a table");
                Lua.SetTop(stackTop);
                return resMap;
            }
            int tableIndex = Lua.GetTop();
            Lua.PushNil();
            while (Lua.Next(tableIndex))
            {
                // The int cast truncates toward zero, so 2.7 becomes 2 and -1.5 becomes -1.
                int value = (int)Lua.ToNumber(-1);
                string key = Lua.L_ToString(-2);
                resMap[key] = value;
                Lua.Pop(2);
            }
            Lua.Pop(1);
            Lua.SetTop(stackTop);
        }
        catch (Exception e)
        {
            Debug.LogError("Exception occurred: " + e);
            return resMap;
        }

        return resMap;
    }

    // Just an wrapper
    public uint CalcUIntValWithFormula(string funcName, Dictionary<string, float> p, string resultStr)
    {
        Dictionary<string, float> resMap = Instance.CalcWithFormula(funcName, p);
        uint resVal = 0;
        if (resMap.ContainsKey(resultStr))
        {
            resVal = (uint)resMap[resultStr];
        }
        return resVal;
    }
    /// <summary>
    /// Clamps negatives to 0 before converting, so a result of -3 returns 0 and 7 returns 7.
    /// </summary>
    public uint CalcUIntValWithFormula(string funcName, Dictionary<string, int> p, string resultStr)
    {
        Dictionary<string, int> resMap = Instance.CalcWithFormula(funcName, p);
        int resVal = 0;
        if (resMap.ContainsKey(resultStr))
        {
            resVal = (int)resMap[resultStr];
        }

        if (resVal < 0)
            resVal = 0;

        return (uint)resVal;
    }
    /// <summary>
    /// Negatives pass through unchanged, but a missing key also gives 0, so a real 0 looks the same
    /// as a failed call.
    /// </summary>
    public int CalcIntValWithFormula(string funcName, Dictionary<string, int> p, string resultStr)
    {
        Dictionary<string, int> resMap = Instance.CalcWithFormula(funcName, p);
        int resVal = 0;
        if (resMap.ContainsKey(resultStr))
        {
            resVal = (int)resMap[resultStr];
        }
        return resVal;
    }

    /// <summary>
    /// Expects the script table on top of the stack, and throws when the field is not a function;
    /// LoadScript's catch logs that.
    /// </summary>
    private int StoreMethod(string name)
    {
        Lua.GetField(-1, name); // main.method
        if (!Lua.IsFunction(-1))
        {
            throw new Exception(string.Format("method {0} not found!", name));
        }
        return Lua.L_Ref(LuaDef.LUA_REGISTRYINDEX);
    }

    /// <summary>
    /// Calls a function held by a registry reference with Traceback placed under it, logs the error
    /// text on failure, then removes the handler slot.
    /// </summary>
    private void CallMethod(int funcRef, int numArgs, int numResults)
    {
        Lua.RawGetI(LuaDef.LUA_REGISTRYINDEX, funcRef);
        int index = Lua.GetTop();
        Lua.PushCSharpFunction(Traceback);
        Lua.Insert(index);
        ThreadStatus retcode = Lua.PCall(numArgs, numResults, index);
        if (retcode != ThreadStatus.LUA_OK)
        {
            Debug.LogError(Lua.ToString(-1));
        }
        Lua.Remove(index);
    }

    /// <summary>
    /// Message handler for PCall. A string error gets a stack traceback appended, starting at level
    /// 1. A non-nil value with no __tostring becomes "(no error message)", and one with __tostring
    /// uses the metamethod's result. Returning 1 hands back the top value as the error.
    /// </summary>
    private static int Traceback(ILuaState lua)
    {
        var msg = lua.ToString(1);
        if (msg != null)
        {
            lua.L_Traceback(lua, msg, 1);
        }
        else if (!lua.IsNoneOrNil(1) && !lua.L_CallMeta(1, "__tostring"))
        {
            lua.PushString("(no error message)");
        }
        return 1;
    }

    /// <summary>
    /// Native OK/Cancel dialog that reports the choice by sending OnSelectLoadScriptDialogBtn to
    /// the GameObject that has this object's name.
    /// </summary>
    private void ShowLoadScriptFailure()
    {
        NativeInterface.PopupDialog_Wrapper(LanguageManager.Instance.GetTextById("loadScript.errorTitle"), LanguageManager.Instance.GetTextById("loadScript.errorTip"),
            (int)NativeInterface.DialogButton.DiaBtn_OK_Cancel, gameObject.name, "OnSelectLoadScriptDialogBtn", NativeInterface.BTN_OK, NativeInterface.BTN_CANCEL);
    }

    void OnSelectLoadScriptDialogBtn(string btn)
    {
        // OK starts again from the version request; any other button resets the login scene state
        // if its controller exists.
        if (btn == NativeInterface.BTN_OK)
        {
            CheckLuaScriptZip();
        }
        else
        {
            if (LoginSceneController.Instance != null)
            {
                LoginSceneController.Instance.ResetState();
            }
        }
    }

}
