// Stand-in for the UC and PP channel SDK wrappers (UCInit, PPInit): creating the instance starts
// the SDK with a signed-in test user; user centers show nothing; payments are never made, so
// every order stays unpaid.
using UnityEngine;

public class UCInit
{
    private static UCInit instance;
    private bool signedIn;

    public static UCInit Instance()
    {
        if (instance == null)
        {
            instance = new UCInit();
            instance.signedIn = true;
        }
        return instance;
    }

    public void ShowUCCenter()
    {
    }

    public void UCLogout()
    {
        signedIn = false;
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
