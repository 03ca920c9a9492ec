/*
 * Connects a native login and payment SDK to the game through a single persistent MonoBehaviour.
 * Awake configures the SDK, and public wrappers start login, logout, payment and the member
 * center. Private handlers named after SDK notifications receive results; nothing in this code
 * calls them directly. A login result is parsed into DJUserInfomation, the account and mid are
 * stored, and a CGLoginReq carrying mid and token goes to the game server. hasLoaded records
 * whether a login result has arrived, which decides what happens when the platform view closes.
 */
using System;
using UnityEngine;

using System.Collections;

using protocol;
using LitJson;

/// <summary>
/// Holds the login result as strings; any field whose key is absent from the JSON stays null.
/// </summary>
public class DJUserInfomation
{
	public string userName;
	
	public string nickName;
	
	public string token;
	
	public string mid;
	
	public string errorMsg;
	
	public string avatarUrl;
	
	public string level;
	
	public string gender;
	
	public string phoneNum;
	
	public string isBandNum;
	
	public string forumURLString;
	
	public string channelURLString;
	
	public DJUserInfomation(string json)
	{
		// Scans every token; on a PropertyName matching a field, the extra Read moves to its
		// value, which is stored with ToString. Names are matched at any nesting depth, and
		// unmatched keys are passed over.
		JsonReader reader = new JsonReader(json);
		while(reader.Read())
		{
			if((reader.Token).ToString() == "PropertyName")
			{
				if((reader.Value).ToString() == "userName")
				{
					reader.Read();
					userName = (reader.Value).ToString();
				}
				else if((reader.Value).ToString() == "nickName")
				{
					reader.Read();
					nickName = (reader.Value).ToString();
				}
				else if((reader.Value).ToString() == "token")
				{
					reader.Read();
					token = (reader.Value).ToString();
				}
				else if((reader.Value).ToString() == "mid")
				{
					reader.Read();			
					mid = (reader.Value).ToString();
				}
				else if((reader.Value).ToString() == "errorMsg")
				{
					reader.Read();
					errorMsg = (reader.Value).ToString();
				}
				else if((reader.Value).ToString() == "avatarUrl")
				{
					reader.Read();
					avatarUrl = (reader.Value).ToString();
				}
				else if((reader.Value).ToString() == "level")
				{
					reader.Read();
					level = (reader.Value).ToString();
				}
				else if((reader.Value).ToString() == "gender")
				{
					reader.Read();
					gender = (reader.Value).ToString();
				}
				else if((reader.Value).ToString() == "phoneNum")
				{
					reader.Read();
					phoneNum = (reader.Value).ToString();
				}
				else if((reader.Value).ToString() == "isBandNum")
				{
					reader.Read();
					isBandNum = (reader.Value).ToString();
				}
				else if((reader.Value).ToString() == "forumURLString")
				{
					reader.Read();
					forumURLString = (reader.Value).ToString();
				}
				else if((reader.Value).ToString() == "channelURLString")
				{
					reader.Read();
					channelURLString = (reader.Value).ToString();
				}
			}	
		}
	}
}

public class DownjoySDKInit : MonoBehaviour {
	
	/// <summary>
	/// Set when a login result arrives and cleared on logout; only the platform-close handler reads
	/// it.
	/// </summary>
	private bool hasLoaded = false;

	private static DownjoySDKInit instance=null;

	/// <summary>
	/// Creates the persistent handler object on first access, the same way CreateInstance does, so
	/// both paths share one instance.
	/// </summary>
	public static DownjoySDKInit Instance { get {
						if (null == instance)
						{
							GameObject go = new GameObject("DJMsgHandler");
							instance = go.AddComponent<DownjoySDKInit>();
							DontDestroyOnLoad(go);
						}
						return instance;
				}
		}
	
	public static void CreateInstance()
	{
		if(null == instance)
		{
			GameObject go = new GameObject("DJMsgHandler");
			instance = go.AddComponent<DownjoySDKInit>();
			DontDestroyOnLoad(go);
		}
	}
	
	void Awake()
	{
		// Keeps this receiver alive across scene loads so SDK notifications still have a target.
		DontDestroyOnLoad(this.gameObject);
		
		// The notification daemon starts first, then the app credentials, server id and screen
		// orientation are set.
		DownjoySDK.StartDJNotificationDeamon();
		
		DownjoySDK.DJPlatform_setAppId("YOUR_APP_ID");
		DownjoySDK.DJPlatform_setAppKey("YOUR_APP_KEY");
		DownjoySDK.DJPlatform_setMerchantId("YOUR_MERCHANT_ID");
		DownjoySDK.DJPlatform_setServerId("1");
		
		DownjoySDK.setDJScreenOrientation(8);
	}
	
	public void LoginDJ ()
	{	
		DownjoySDK.DJLogin();
	}	
	
	public void LogOutDJ ()
	{
		DownjoySDK.DJLogout();
		// Local logout handling runs at once, without waiting for the logout notification, which
		// runs it again.
		UIHelper.LogOutHandleEvents();
	}
	
	public void PayWithDJ (float money, string billno, string productName)
	{
		DownjoySDK.DJPayment(money, "DownJoy Goods For JiangHu", billno);
	}
	
	public void EnterDJCenter ()
	{
		DownjoySDK.appearDJMemberCenter();
	}
	
	private void dj_notification_login_result(string resultData)
	{	
		// Null or empty data leaves userInfo null, but hasLoaded is still set, so a later platform
		// close will not reset the login scene.
		DJUserInfomation userInfo = null;
		if(!String.IsNullOrEmpty(resultData)){
			userInfo = new DJUserInfomation(resultData);
		}

		hasLoaded = true;

		Debug.Log("[DownjoyLogin ret] Converting to json");
		
		if(userInfo == null){
			return;
		}
		
		string djMID = userInfo.mid;
		string djAccount = userInfo.userName;

		// The SDK user name is saved both as the stored account and as the nickname.
		PlayerPrefs.SetString(Consts.DJ_ACCOUNT, djAccount);
		StoredData.Instance().StoreKeyValue(Consts.Store_NickName, djAccount);

		StoredData.Instance().StoreKeyValue(Consts.Store_DJ_Uin, djMID);

		// These entries are JSON-encoded into req.info; the platform value 8 is also stored as the
		// string "8".
		Hashtable info_ht = new Hashtable();
		info_ht["Platform"] = 8u;
		info_ht["mid"] = djMID;
		info_ht["token"] = userInfo.token;
		info_ht["ClientType"] = (uint)Consts.CLIENTTYPE;		
		StoredData.Instance().StoreKeyValue(Consts.Store_PlatformType, "" + 8u);
		CGLoginReq req = new CGLoginReq();				
		req.info = MiniJSON.jsonEncode(info_ht);
		// Device, MAC, IMEI, IMSI, TC and network fields come from native wrappers.
		req.device = NativeInterface.GetDeviceType_Wrapper();
		req.mac = NativeInterface.GetMacAddr_Wrapper();
		req.imei = NativeInterface.GetIMEI_Wrapper();
		req.imsi = NativeInterface.GetIMSI_Wrapper();
		req.tc = NativeInterface.GetTC_Wrapper();
		req.network = NativeInterface.GetNetWork_Wrapper();
			
		LSNetManager.Instance.SendData("protocol.CGLoginReq", req, false);
	}
	
	private void dj_notification_register(string resultData)
	{
		// Clears the current session first, then handles non-empty registration data exactly like
		// a login result.
		UIHelper.LogOutHandleEvents();
		if(!String.IsNullOrEmpty(resultData)){
			dj_notification_login_result(resultData);
		}
	}
	
	private void dj_notification_logout_result(string resultData)
	{		
		Debug.Log("dj logout...");
		hasLoaded = false;
		
		UIHelper.LogOutHandleEvents();
	}
	
	private void dj_notification_payment_result(string resultData)
	{	
		
	}
	
	private void dj_notification_recharge_result(string resultData)
	{
		
	}
	
	private void dj_notification_platform_open(string resultData)
	{
	}
	
	private void dj_notification_platform_close(string resultData)
	{
		// Closing the platform view before any login result resets the login scene, if one exists.
		if(LoginSceneController.Instance != null && !hasLoaded) {
			LoginSceneController.Instance.ResetState();
		}
	}
	
	private void dj_notification_platform_error(string resultData)
	{		
		Debug.Log("dj_notification_platform_error");
	}
	
	private void dj_notification_alix_quick(string resultData)
	{
		Debug.Log("dj_notification_alix_quick");
	}
}
