// Stand-in for the UC and PP channel SDK wrappers (UCInit, PPInit): creating the instance starts
// the SDK with a signed-in test user (for UC, this device's); the UC user centre shows that user
// on the typed screen as a native dialog; a UC logout ends in the game's own logout, back to the
// login screen; the PP user center shows nothing; payments are never made, so every order stays
// unpaid.
using System;
using UnityEngine;

public class UCInit
{
    private static UCInit instance;

    public static UCInit Instance()
    {
        if (instance == null)
        {
            instance = new UCInit();
        }
        return instance;
    }

    public void ShowUCCenter()
    {
        StandInDialog dialog = new StandInDialog();
        dialog.Title = "UC user centre";
        dialog.Message = "Signed in: " + NativeInterface.GetDeviceUDID_Wrapper();
        dialog.Buttons = new string[] { "close" };
        StandInHost.Dialogs.Add(dialog);
    }

    // The SDK signs the user out and the game's listener runs the game's own logout, as the
    // Downjoy wrapper does (DownjoySDKInit.LogOutDJ).
    public void UCLogout()
    {
        Type.GetType("UIHelper, Assembly-CSharp").GetMethod("LogOutHandleEvents").Invoke(null, null);
    }

    public void UCPay(float price, string billno)
    {
        Debug.Log("[UC] order " + billno + " not paid");
    }

    public void UCSubmitGameExtendData()
    {
    }
}

public class PPInit
{
    private static PPInit instance;
    private bool signedIn;

    public static PPInit Instance()
    {
        if (instance == null)
        {
            instance = new PPInit();
            instance.signedIn = true;
        }
        return instance;
    }

    public void ShowPPCenter()
    {
    }

    public void PPLogout()
    {
        signedIn = false;
    }

    public void ExchangeGoodsWithPP(float price, string billno, string name)
    {
        Debug.Log("[PP] order " + billno + " not paid");
    }
}
