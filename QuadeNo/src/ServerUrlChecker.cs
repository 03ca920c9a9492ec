/*
 * Finds a reachable server-list URL before login continues. StartCheckUrl requests the built-in
 * URL, and on success the login scene advances. On failure it downloads a list of alternate URLs
 * and requests them one at a time until one answers. The last URL tried stays in ServerUrl, so it
 * holds the reachable one when the scene advances. Every request goes through the single wwwReq
 * field, and each new request disposes the one before it.
 */
using UnityEngine;
using System.Collections;
using System;
using data;

//***ServerList需要动态获取，地址放在资源中提供，某台服务器挂掉后可继续从资源服务器获取地址列表

public class ServerUrlChecker : MonoBehaviour
{
    static ServerUrlChecker instance;
    /// <summary>
    /// Returns null before Awake runs and after the component is destroyed.
    /// </summary>
    public static ServerUrlChecker Instance
    {
        get
        {
            return instance;
        }
    }

    public string ServerUrl
    {
        get
        {
            return serverUrl;
        }
    }

    private WWW wwwReq;
    private string[] listOfServerList;
    /// <summary>
    /// Position of the next alternate URL to try in listOfServerList.
    /// </summary>
    private int nowIndex = 0;

    /// <summary>
    /// Empty until StartCheckUrl runs. UpdateChecker builds its request on this value.
    /// </summary>
    private string serverUrl = string.Empty;
    void Awake()
    {
        instance = this;
    }

    void OnDestroy()
    {
        instance = null;
    }

    /// <summary>
    /// Tries the built-in list URL first and only fetches alternates if it fails.
    /// </summary>
    public void StartCheckUrl()
    {
        serverUrl = Consts.ServerListUrl;

        if (null != wwwReq)
            wwwReq.Dispose();

        wwwReq = new WWW(serverUrl);

        StartCoroutine(WaitForCheckDefaultUrl(wwwReq));
    }

    IEnumerator WaitForCheckDefaultUrl(WWW www)
    {
        yield return www;

        if (null == www)
            yield break;

        if (www.error == null)
        {
            // serverUrl still holds the default URL here, so later requests use that URL.
            LoginSceneController.Instance.SwitchState();
        }
        else
        {
            Debug.LogWarning("Default Server Url is not available: " + Consts.ServerListUrl);
            FetchUrlList();
        }

        yield break;
    }

    void FetchUrlList()
    {
        Debug.Log("Need fetch url list!");

        if (null != wwwReq)
            wwwReq.Dispose();

        wwwReq = new WWW(Consts.ListOfServerList);

        StartCoroutine(WaitForGetListOfServerList(wwwReq));
    }

    /// <summary>
    /// Expects one URL per line; blank lines are dropped.
    /// </summary>
    IEnumerator WaitForGetListOfServerList(WWW www)
    {
        yield return www;

        if (null == www)
            yield break;

        if (www.error == null)
        {
            if (www.text.IndexOf("<html>") != -1)
            {
                Debug.LogWarning("Check list of serverlist recv html. WWW Text: " + www.text);
            }
            else
            {
                listOfServerList = www.text.Split(new string[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
                if (null == listOfServerList || listOfServerList.Length <= 0)
                {
                    Debug.LogWarning("Check list of serverlist recv html. WWW Text: " + www.text);
                    yield break;
                }

                StartCheckOneUrl();
            }
        }
        else
        { // bad connection or wipdataccess
            // The format puts the URL in slot {1} and the error in {0}, so the message shows the
            // URL first.
            Debug.LogWarning(string.Format("Cant get list of serverlist, url: {1}. Error: {0}", www.error, Consts.ListOfServerList));
        }

        yield break;
    }

    /// <summary>
    /// Tries the alternates in order, one per failed request; nowIndex is never reset.
    /// </summary>
    void StartCheckOneUrl()
    {
        if (nowIndex >= listOfServerList.Length)
        {
            Debug.LogWarning("No fetched server url is available.");
            return;
        }

        // The URL is read before nowIndex advances, so index 0 is tried first. With three entries,
        // the first three calls use indices 0, 1 and 2, and the fourth call stops at the bounds
        // check.
        serverUrl = listOfServerList[nowIndex];
        nowIndex++;

        if (null != wwwReq)
            wwwReq.Dispose();

        wwwReq = new WWW(serverUrl);

        StartCoroutine(WaitForCheckFetchedUrl(wwwReq));
    }

    IEnumerator WaitForCheckFetchedUrl(WWW www)
    {
        yield return www;

        if (null == www)
            yield break;

        if (www.error == null)
        {
            LoginSceneController.Instance.SwitchState();
        }
        else
        {
            Debug.LogWarning("Fetched Server Url is not available: " + www.url);
            // Once every fetched URL has failed, nowIndex reaches the array length and
            // StartCheckOneUrl logs a warning and stops.
            StartCheckOneUrl();
        }

        yield break;
    }
}
