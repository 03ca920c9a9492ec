// Stand-in for the Downjoy channel SDK (DownjoySDK): login signs in a test user and reports it,
// as the SDK does, to the DJMsgHandler object (dj_notification_login_result with the user's
// JSON); logout reports dj_notification_logout_result; a payment is never made and reports a
// failed result.
using UnityEngine;

public static class DownjoySDK
{
    private const string HANDLER = "DJMsgHandler";
    private const string TEST_USER = "{\"userName\":\"djtest\",\"nickName\":\"djtest\",\"token\":\"djtest-token\",\"mid\":\"10001\"}";

    private static string appId;
    private static string appKey;
    private static string merchantId;
    private static string serverId;

    public static void StartDJNotificationDeamon()
    {
    }

    public static void DJPlatform_setAppId(string id)
    {
        appId = id;
    }

    public static void DJPlatform_setAppKey(string key)
    {
        appKey = key;
    }

    public static void DJPlatform_setMerchantId(string id)
    {
        merchantId = id;
    }

    public static void DJPlatform_setServerId(string id)
    {
        serverId = id;
    }

    public static void setDJScreenOrientation(int orientation)
    {
    }

    public static void DJLogin()
    {
        NativeInterface.SendToObject(HANDLER, "dj_notification_login_result", TEST_USER);
    }

    public static void DJLogout()
    {
        NativeInterface.SendToObject(HANDLER, "dj_notification_logout_result", string.Empty);
    }

    public static void DJPayment(float money, string productName, string billno)
    {
        Debug.Log("[Downjoy] order " + billno + " not paid");
        NativeInterface.SendToObject(HANDLER, "dj_notification_payment_result", "{\"errorMsg\":\"not paid\"}");
    }

    public static void appearDJMemberCenter()
    {
    }
}
