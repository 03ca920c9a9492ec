// Stand-in for the native plugin bridge of the device and channel SDKs (NativeInterface): a test
// device's ids and version; native dialogs are put on the typed screen (StandInHost.Dialogs),
// answered with the `dialog` command and reported back, as the native side does, by
// SendMessage(method, button) to the object the caller names; the device has one photo, which a
// picker writes where the caller asks and reports as picked ("1"); voice, local push, analytics,
// user centers, logouts and role reports do nothing; purchases are never paid.
using UnityEngine;

public class NativeInterface
{
    // Also the values the dialog reports back for its two buttons.
    public const string BTN_OK = "ok";
    public const string BTN_CANCEL = "cancel";

    public enum DialogButton
    {
        DiaBtn_OK_Cancel = 1,
    }

    public enum NatIntDef
    {
        DIALOG_2BTN = 1,
    }

    // ---- device --------------------------------------------------------------------------

    public static string GetDeviceUDID_Wrapper()
    {
        return "standin-device-0001";
    }

    public static string GetDeviceType_Wrapper()
    {
        return "StandInDevice";
    }

    public static string GetMacAddr_Wrapper()
    {
        return "02:00:00:00:00:01";
    }

    public static string GetIMEI_Wrapper()
    {
        return "000000000000001";
    }

    public static string GetIMSI_Wrapper()
    {
        return "000000000000001";
    }

    public static string GetTC_Wrapper()
    {
        return "StandInCarrier";
    }

    public static string GetNetWork_Wrapper()
    {
        return "WIFI";
    }

    public static bool IsReachForLocalWiFi_Wrapper()
    {
        return true;
    }

    public static string GetNowVersion_Wrapper()
    {
        return "1.0.0";
    }

    public static string GetAppID_Wrapper()
    {
        return "0";
    }

    public static void OpenURL_Wrapper(string url)
    {
        Debug.Log("[native] open URL: " + url);
    }

    public static void ExitProgram_Wrapper()
    {
        Application.Quit();
    }

    // ---- dialogs -------------------------------------------------------------------------

    // dialogType 0 shows one button (OK), any other two (OK, Cancel). The pressed button's text
    // goes to method on the object named objName.
    public static void PopupDialog_Wrapper(string title, string message, int dialogType, string objName, string method,
        string okButton = BTN_OK, string cancelButton = BTN_CANCEL)
    {
        string[] buttons;
        if (dialogType == 0)
        {
            buttons = new string[] { string.IsNullOrEmpty(okButton) ? BTN_OK : okButton };
        }
        else
        {
            buttons = new string[] { string.IsNullOrEmpty(okButton) ? BTN_OK : okButton, string.IsNullOrEmpty(cancelButton) ? BTN_CANCEL : cancelButton };
        }
        StandInDialog dialog = new StandInDialog();
        dialog.Title = title;
        dialog.Message = message;
        dialog.Buttons = buttons;
        dialog.Answer = index => SendToObject(objName, method, buttons[index]);
        StandInHost.Dialogs.Add(dialog);
    }

    // ---- photo pickers: the device's one photo, a small grey PNG ---------------------------

    private const string PHOTO_PNG = "iVBORw0KGgoAAAANSUhEUgAAAAQAAAAECAIAAAAmkwkpAAAADklEQVR42mNoQAIMxHEAcFIYAZ6uvm8AAAAASUVORK5CYII=";

    public static void OpenPhotoPickerView_Wrapper(string path, string fileName, string objName, string method)
    {
        PickPhoto(path, fileName, objName, method);
    }

    public static void OpenCameraPickerView_Wrapper(string path, string fileName, string objName, string method)
    {
        PickPhoto(path, fileName, objName, method);
    }

    // The picked photo is saved as path + fileName; "1" tells the caller a photo was picked.
    private static void PickPhoto(string path, string fileName, string objName, string method)
    {
        System.IO.File.WriteAllBytes(path + fileName, System.Convert.FromBase64String(PHOTO_PNG));
        SendToObject(objName, method, "1");
    }

    // ---- voice ---------------------------------------------------------------------------

    public static void AVAudioRecorderIphone_Wrapper(string folder, string fileName)
    {
    }

    public static void AVAudioRecorderStop_Wrapper(int roleId)
    {
    }

    public static void AVAudioRecorderSend_Wrapper(int roleId, int type)
    {
    }

    public static void AVAudioRecorderPlay_Wrapper(string path)
    {
    }

    // ---- local push ----------------------------------------------------------------------

    public static void LaunchLocalPush_Wrapper(int tag, int time, string text)
    {
    }

    public static void CancelAllLocalPush_Wrapper()
    {
    }

    // ---- analytics and sharing -----------------------------------------------------------

    public static void UMengEvent_Wrapper(string eventId)
    {
    }

    public static void UMengEndPage_Wrapper(string page)
    {
    }

    public static void ShareWeChat_Wrapper(string text, string title, string imageUrl, string url)
    {
    }

    // ---- channel user centers, logouts, role reports, notices ----------------------------

    public static void EnterUserCenter_Wrapper()
    {
    }

    public static void EnterKYUserCenter_Wrapper()
    {
    }

    public static void EnterUMIUserCenter_Wrapper()
    {
    }

    public static void EnterItoolsUserCenter_Wrapper()
    {
    }

    public static void EnterI4UserCenter_Wrapper()
    {
    }

    public static void EnterXYUserCenter_Wrapper()
    {
    }

    public static void EnterYmAppStoreUserCenter_Wrapper()
    {
    }

    public static void EnterYmAndroidUserCenter_Wrapper()
    {
    }

    public static void EnterAnZhiAndroidUserCenter_Wrapper()
    {
    }

    public static void Logout91_Wrapper()
    {
    }

    public static void LogOutTB_Wrapper()
    {
    }

    public static void LogOutKY_Wrapper()
    {
    }

    public static void LogoutDJ_Wrapper()
    {
    }

    public static void Logout360_Wrapper()
    {
    }

    public static void LogOutItools_Wrapper()
    {
    }

    public static void LogOutI4_Wrapper()
    {
    }

    public static void LogOutXY_Wrapper()
    {
    }

    public static void LogOutYmAppStore_Wrapper()
    {
    }

    public static void LogOutYmAndroid_Wrapper()
    {
    }

    public static void LogOut4399_Wrapper()
    {
    }

    public static void LogOutVivoAndroid_Wrapper()
    {
    }

    public static void LogOutMeiZuAndroid_Wrapper()
    {
    }

    public static void LogOut37Android_Wrapper()
    {
    }

    public static void LogOutAnZhiAndroid_Wrapper()
    {
    }

    public static void ReportRoleInfoWithYmAndroid_Wrapper(int type)
    {
    }

    public static void ReportRoleInfoWithOPPOAndroid_Wrapper()
    {
    }

    public static void SubmitRoleInfoWithMeiZuAndroid_Wrapper()
    {
    }

    public static void SubmitRoleInfoWith37Android_Wrapper()
    {
    }

    public static void ShowAntiTipsWithYmAndroid_Wrapper(string text)
    {
    }

    // ---- purchases: the stand-in store never takes a payment, so every order stays unpaid --

    public static void BuyAsync_Wrapper(string billno, string payId, string name, float price, float originalPrice, int count)
    {
        NotPaid(billno);
    }

    public static void AppStoreBuy_Wrapper(string productId, string billno)
    {
        NotPaid(billno);
    }

    public static void BuyGoodsWithTBCoins_Wrapper(string billno, int price)
    {
        NotPaid(billno);
    }

    public static void BuyGoodsWithKY_Wrapper(string billno, string price, string name)
    {
        NotPaid(billno);
    }

    public static void PayDJ_Wrapper(string price, string name, string billno)
    {
        NotPaid(billno);
    }

    public static void PayWithRK_Wrapper(string billno, float price, string name)
    {
        NotPaid(billno);
    }

    // Takes the client's QihooPayTemplate.
    public static void PayForGoods360_Wrapper(object payInfo)
    {
        NotPaid(string.Empty);
    }

    public static void BuyGoodsWithI4_Wrapper(int price, string billno, string name, string userId)
    {
        NotPaid(billno);
    }

    public static void PayWithItools_Wrapper(string billno, float price, string name)
    {
        NotPaid(billno);
    }

    public static void PayWithHM_Wrapper(int price, string billno)
    {
        NotPaid(billno);
    }

    public static void BuyGoodsWithXY_Wrapper(float price, string payId, string content, string name, string billno)
    {
        NotPaid(billno);
    }

    public static void BuyGoodsWithYmAppStore_Wrapper(float price, string productId, string content, string name, string billno)
    {
        NotPaid(billno);
    }

    public static void BuyGoodsWithYmAndroid_Wrapper(int price, string content, string name, string billno)
    {
        NotPaid(billno);
    }

    public static void BuyGoodsWithBaiduAndroid_Wrapper(int price, string content, string name, string billno)
    {
        NotPaid(billno);
    }

    public static void BuyGoodsWithOPPOAndroid_Wrapper(int price, int gold, string content, string name, string billno)
    {
        NotPaid(billno);
    }

    public static void BuyGoodsWith4399Android_Wrapper(int price, string billno)
    {
        NotPaid(billno);
    }

    public static void BuyGoodsWithHuaWeiAndroid_Wrapper(string price, string name, string content, string billno)
    {
        NotPaid(billno);
    }

    public static void BuyGoodsWithJinLiAndroid_Wrapper(string billno)
    {
        NotPaid(billno);
    }

    public static void BuyGoodsWithVivoAndroid_Wrapper(string price, string name, string content, string billno)
    {
        NotPaid(billno);
    }

    public static void BuyGoodsWithMeiZuAndroid_Wrapper(int price, string name, string billno)
    {
        NotPaid(billno);
    }

    public static void BuyGoodsWith37Android_Wrapper(int price, string name, string billno)
    {
        NotPaid(billno);
    }

    public static void BuyGoodsWithKuPaiAndroid_Wrapper(int price, string billno, int productId)
    {
        NotPaid(billno);
    }

    public static void BuyGoodsWithLianXiangAndroid_Wrapper(int price, string billno, int productId)
    {
        NotPaid(billno);
    }

    public static void BuyGoodsWithAnZhiAndroid_Wrapper(string price, string name, string billno)
    {
        NotPaid(billno);
    }

    // ---- helpers ---------------------------------------------------------------------------

    private static void NotPaid(string billno)
    {
        Debug.Log("[native] order " + billno + " not paid");
    }

    // As the native side's message to the engine: to the object of that name, if there is one.
    internal static void SendToObject(string objName, string method, string value)
    {
        GameObject go = StandInHost.Find(objName);
        if (go != null)
        {
            go.SendMessage(method, value);
        }
    }
}
