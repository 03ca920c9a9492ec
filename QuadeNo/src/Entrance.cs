/*
 * Splash scene controller that shows a logo under the first UIPanel in its children and, after a
 * delay, loads the login scene. OnStart picks the delay, 5 seconds for the YYB Android client and
 * 2 otherwise, and starts WaitShowLogin. For the YYB, UnionBaoPai and 4399 clients, WaitShowLogin
 * first swaps the logo sprite and then waits the same time again. ShowGO and DestroyGO do nothing
 * in this scene.
 */
using UnityEngine;
using System.Collections;
using data;

public class Entrance : ISceneController
{
    private GameObject logoUI;


    public Entrance():base()
    {
    }

    public override void OnAwake()
    {
    }

    protected override void OnStart()
    {
        ShowLogoUI();

        if (Consts.CLIENTTYPE == EClientType.ClientType_YYB_Android)
        {
            StartCoroutine(WaitShowLogin(5));
        }
        else
        {
            StartCoroutine(WaitShowLogin(2f));
        }
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();

    }

    public override void ShowGO(int cameraLayer, int anchorLayer, GameObject go)
    {

    }

    public override void DestroyGO(int cameraLayer, int anchorLayer)
    {

    }

    void ShowLogoUI()
    {
        logoUI = NGUITools.AddChild(gameObject.GetComponentInChildren<UIPanel>().gameObject, (GameObject)LanguageManager.Instance.ResourceLoad(Consts.LoginPrefabPath + Consts.LG_06Logo));
        if (logoUI != null)
        {
            if (Consts.CLIENTTYPE == EClientType.ClientType_YYB_Android ||
                Consts.CLIENTTYPE == EClientType.ClientType_YYB_Android ||
                Consts.CLIENTTYPE == EClientType.ClientType_UnionBaoPai ||
                Consts.CLIENTTYPE == EClientType.ClientType_4399_Android)
            {
                // These clients start on an alternate sprite, which WaitShowLogin replaces again
                // after the first wait.
                logoUI.transform.GetComponentInChildren<UISprite>().spriteName = "Default@s2x_01";
            }
        }
    }

    IEnumerator WaitShowLogin(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);

        if (logoUI != null)
        {
            if (Consts.CLIENTTYPE == EClientType.ClientType_YYB_Android ||
                Consts.CLIENTTYPE == EClientType.ClientType_UnionBaoPai ||
                Consts.CLIENTTYPE == EClientType.ClientType_4399_Android)
            {
                Debug.Log("Load other logo.");
                logoUI.transform.GetComponentInChildren<UISprite>().spriteName = "Default_Pad@2x";

                // The second wait doubles the splash time, giving 5 + 5 = 10 seconds for the YYB
                // client and 2 + 2 = 4 seconds for 4399 before loading.
                yield return new WaitForSeconds(waitTime);
                Debug.Log("Load Login Scene00");
                Application.LoadLevel(Consts.SCENE_LOGIN);
                yield break;
            }
        }

        // Other clients reach this point after a single wait, and so does any client whose logo
        // was not created.
        Debug.Log("Load Login Scene01");
        Application.LoadLevel(Consts.SCENE_LOGIN);
    }
}
