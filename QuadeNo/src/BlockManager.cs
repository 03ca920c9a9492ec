using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Blocks input while something the player waits for is out: a Block call until its Unblock, and
/// each sent request until its reply arrives. The blocker is the current scene's
/// (ISceneController). Also shows the loading screen, which stays up across scene loads until
/// HideLoading.
/// </summary>
public class BlockManager : MonoBehaviour
{
    private static BlockManager instance = null;

    /// <summary>
    /// Set from Block to Unblock. Blocks are not counted: one Unblock ends them all.
    /// </summary>
    private bool blocked = false;

    /// <summary>
    /// Names of the replies still awaited, one per request sent.
    /// </summary>
    private List<string> awaitedReplies = new List<string>();

    private GameObject loadingGO;

    /// <summary>
    /// Creates a persistent host object on first use.
    /// </summary>
    public static BlockManager Instance()
    {
        if (null == instance)
        {
            GameObject obj = new GameObject("BlockManager");
            instance = obj.AddComponent<BlockManager>();

            DontDestroyOnLoad(obj);
        }

        return instance;
    }

    void OnDestroy()
    {
        instance = null;
    }

    /// <summary>
    /// Blocks input until Unblock. With showContent the blocker also shows text (or only its
    /// waiting content when text is empty); without it the block is invisible.
    /// </summary>
    public void Block(string text, bool showContent = true)
    {
        blocked = true;

        if (null == ISceneController.Instance)
            return;

        ISceneController.Instance.ShowBlockWithoutAnim();
        if (showContent)
        {
            ISceneController.Instance.ShowBlockContent(text);
        }
    }

    /// <summary>
    /// Ends the Block; the blocker stays while a request still awaits its reply.
    /// </summary>
    public void Unblock()
    {
        blocked = false;
        Refresh();
    }

    /// <summary>
    /// A request "protocol.CGxxxReq" blocks until "protocol.GCxxxAck" arrives. A request with no
    /// such reply message blocks nothing, since nothing would end its block.
    /// </summary>
    public void BlockNetData(string msgName)
    {
        const string reqPrefix = "protocol.CG";
        const string reqSuffix = "Req";
        if (!msgName.StartsWith(reqPrefix) || !msgName.EndsWith(reqSuffix))
            return;

        string reply = "protocol.GC" + msgName.Substring(reqPrefix.Length, msgName.Length - reqPrefix.Length - reqSuffix.Length) + "Ack";
        if (!TypeRef.TpRef.Contains(reply))
            return;

        awaitedReplies.Add(reply);
        if (null != ISceneController.Instance)
        {
            ISceneController.Instance.ShowBlockWithoutAnim();
        }
    }

    /// <summary>
    /// Ends the block of the request this message answers; other messages change nothing.
    /// </summary>
    public void OnNetDataRecv(string msgName)
    {
        if (awaitedReplies.Remove(msgName))
        {
            Refresh();
        }
    }

    /// <summary>
    /// True while a request sent awaits its reply.
    /// </summary>
    public bool IsAwaitingReply()
    {
        return awaitedReplies.Count > 0;
    }

    /// <summary>
    /// Hides the blocker when neither a Block nor a request holds it.
    /// </summary>
    private void Refresh()
    {
        if (blocked || awaitedReplies.Count > 0)
            return;

        if (null != ISceneController.Instance)
        {
            ISceneController.Instance.HideBlock();
        }
    }

    /// <summary>
    /// Shows the loading screen over everything; it is kept on this persistent object, so it
    /// stays through a scene load.
    /// </summary>
    public void ShowLoading()
    {
        if (null == loadingGO)
        {
            loadingGO = NGUITools.AddChild(gameObject, Resources.Load(Consts.LoginPrefabPath + Consts.LG_05LoadMapAni) as GameObject);
        }
        loadingGO.SetActive(true);
    }

    public void HideLoading()
    {
        if (null != loadingGO)
        {
            loadingGO.SetActive(false);
        }
    }
}
