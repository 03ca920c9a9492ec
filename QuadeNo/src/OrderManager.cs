using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using data;
using protocol;

using Object = UnityEngine.Object;
using Random = UnityEngine.Random;

/// <summary>
/// Persists pending payment bill ids per role in PlayerPrefs and keeps querying the server about
/// them. Status-check entries (bill id to "time#count#") are sent as CGGetOtherBillStatusReq, and
/// order ids are sent as CGGetRechargeResultReq. OnRecvStatusAck moves an id from the status-check
/// queue to the order queue, and OnRecvOrderAck drops it. After Init, Update fires every five
/// seconds: it resends all pending order requests and retries status checks with a growing delay.
/// </summary>
public class OrderManager:MonoBehaviour {

	private class OrderInfo
	{
		public string orderId = null;
		public uint timeStamp = 0;
	}

	private const string ORDER_CACHE_KEY = "OrderCache";
	private const string STATUS_CHECK_CACHE_KEY = "StatusCheckCache";
	private const float CHECK_TIME = 5.0f;
	private static OrderManager instance = null;	
	private bool isInited = false;
	/// <summary>
	/// Both storage keys are prefixed with the role id in Init, so each role keeps separate caches.
	/// </summary>
	private string ORDER_KEY = string.Empty;
	private string STATUS_CHECK_KEY = string.Empty;
	private Dictionary<string, string> statusCheckCache = new Dictionary<string, string>();
	/// <summary>
	/// Holds string bill ids, saved as one comma-separated PlayerPrefs string.
	/// </summary>
	private ArrayList orderCache = new ArrayList();
	private float m_Elapse = 0;

	public static OrderManager Instance()
	{
		if (instance == null)
		{
			if (GSNetManager.Instance == null)
			{
				// Returns null while GSNetManager is not ready, so callers must handle a null
				// instance.
				return instance;
			}

			GameObject go = new GameObject( "OrderManager" );
			instance = go.AddComponent< OrderManager >();	
			instance.Init();		
		}

		return instance;
	}

	// Use this for initialization
	void Start () 
	{
	
	}

	void OnDestroy()
	{
		instance = null;
	}

	public void Init()
	{
		if (isInited)
			return;
		
		isInited = true;
		// Init reads the role id from HeroData, so it must run after that data is loaded.
		uint rid = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_RoleId);
		ORDER_KEY = rid + "_" + ORDER_CACHE_KEY;
		STATUS_CHECK_KEY = rid + "_" + STATUS_CHECK_CACHE_KEY;
		LoadStatusCheck();
		LoadOrders();
	}

	private void LoadStatusCheck()
	{
		string statusCheckCacheStr = PlayerPrefs.GetString(STATUS_CHECK_KEY);
		if(string.IsNullOrEmpty(STATUS_CHECK_KEY) || string.IsNullOrEmpty(statusCheckCacheStr))
		{
			Debug.LogError("the statusCheckCache is null. the checkKey is :" + STATUS_CHECK_KEY);
			statusCheckCache.Clear();
			return;
		}

		try
		{
			// Decoded entries are merged in; any decode failure, including a non-dictionary result
			// that makes the foreach throw, clears the cache.
			IDictionary temp = MiniJSON.jsonDecode(statusCheckCacheStr) as IDictionary;
			foreach(DictionaryEntry v in temp)
			{
				statusCheckCache[v.Key.ToString()] = v.Value.ToString();
			}
		}
		catch(Exception e)
		{
			Debug.LogError("Json decode error. String: " + statusCheckCacheStr + ". Exception: " + e);
			statusCheckCache.Clear();
		}
	}

	private void AddStatusCheck(string orderId, string val = "")
	{
		// Stores the current server time and a zero retry count, e.g. "1000#0#"; re-adding an id
		// resets its count.
		string tVal = LocalServerTimeManager.Instance.GetNowTime().ToString() + "#0#";
		if(statusCheckCache == null)
			statusCheckCache = new Dictionary<string, string>();
		statusCheckCache[orderId] = tVal;
		SaveStatusCheck();
	}

	public void RemoveStatusCheck(string orderId)
	{
		if(statusCheckCache.ContainsKey(orderId))
		{
			statusCheckCache.Remove(orderId);
			SaveStatusCheck();
		}
	}

	private void SaveStatusCheck()
	{
		string statusCheckCacheStr = MiniJSON.jsonEncode(statusCheckCache);
		PlayerPrefs.SetString(STATUS_CHECK_KEY, statusCheckCacheStr);
	}

	public void SendStatusCheckReq(string orderId, string val = "")
	{
		AddStatusCheck(orderId, val);
		SendCGStatusCheckReq(orderId);
	}

	private void AddStatusCheckReqNum(string orderId)
	{
		if(!statusCheckCache.ContainsKey(orderId))
			return;
		try
		{
			string val = statusCheckCache[orderId].ToString();
			// The trailing '#' yields a third, empty element; only the first two are read.
			string[] temp = val.Split(new char[]{'#',});
			uint num = uint.Parse(temp[1]);
			uint time = uint.Parse(temp[0]);
			bool flag = false;
			// Counts 0 to 12 resend on every five-second tick. After that, a retry waits until now
			// ≥ time + 60 + 2^(count-12); e.g. count 13 needs 62 s and count 20 needs 316 s after
			// the stored time, which never changes.
			if(num <= 12)
			{
				flag = true;
			}
			else if((float)time + 60  + Math.Pow(2, num - 12) <= LocalServerTimeManager.Instance.GetNowTime())
			{
				flag = true;
			}
			if(flag)
			{
				num++;
				val = time.ToString() + "#" + num.ToString() + "#";
				statusCheckCache[orderId] = val;
				SaveStatusCheck();
				SendCGStatusCheckReq(orderId);
			}
		}
		catch(Exception)
		{
			// A malformed entry is dropped instead of being retried.
			Debug.LogError("there some error in AddStatusCheckReqNum");
			RemoveStatusCheck(orderId);
		}
	}

	private void SendCGStatusCheckReq(string orderId)
	{
		if(!statusCheckCache.ContainsKey(orderId))
			return;
		// Web clients never send this request, so their entries stay in the cache.
		if(Consts.CLIENTTYPE == EClientType.ClientType_Web)
			return;
		CGGetOtherBillStatusReq tReq = new CGGetOtherBillStatusReq();
		tReq.billno = orderId;
		GSNetManager.Instance.SendData("protocol.CGGetOtherBillStatusReq", tReq);
	}
	
	public void OnRecvStatusAck(string orderId)
	{
		RemoveStatusCheck(orderId);
		SendOrderReq(orderId);
	}

	private void LoadOrders()
	{
		string orders = PlayerPrefs.GetString(ORDER_KEY);

		// The trailing comma written by SaveOrders leaves an empty last element, which the check
		// below skips.
		string[] orderList = orders.Split(',');
		for (int i = 0; i < orderList.Length; ++i)
		{
			orderList[i] = orderList[i].Trim();
			if (orderList[i] != string.Empty)
			{
				orderCache.Add(orderList[i]);
			}
		}
	}

	private void SaveOrders()
	{
		string orders = string.Empty;
		foreach (string orderId in orderCache)
		{
			// Each id is followed by a comma, e.g. "a,b,".
			orders += orderId + ",";
		}

		PlayerPrefs.SetString(ORDER_KEY, orders);
	}

	private void AddOrder(string orderId)
	{
		if (!orderCache.Contains(orderId))
		{
			orderCache.Add(orderId);
			SaveOrders();
		}
	}

	private void RemoveOrder(string orderId)
	{
		if (orderCache.Contains(orderId))
		{
			orderCache.Remove(orderId);
			SaveOrders();
		}
	}

	public void SendOrderReq(string orderId)
	{
		AddOrder(orderId);
		SendCGGetRechargeResultReq(orderId);
	}

	private void SendCGGetRechargeResultReq(string orderId)
	{
		CGGetRechargeResultReq tReq = new CGGetRechargeResultReq();
		tReq.billno = orderId;
		GSNetManager.Instance.SendData("protocol.CGGetRechargeResultReq", tReq);
	}

	public void OnRecvOrderAck(string orderId)
	{
		RemoveOrder(orderId);
	}

	void Update()
	{
		if (!isInited)
			return;

		m_Elapse += Time.deltaTime;
		if (m_Elapse > CHECK_TIME)
		{
			// Subtracting, rather than resetting to zero, keeps the five-second cadence from
			// drifting.
			m_Elapse -= CHECK_TIME;
			if (orderCache.Count > 0)
			{
				// Iterates over a copy so the cache can change during the loop without breaking
				// enumeration.
				ArrayList orders = new ArrayList(this.orderCache);
				foreach (string orderId in orders)
				{
					SendCGGetRechargeResultReq(orderId);
				}
			}
			if(statusCheckCache != null)
			{
				// Keys are copied because AddStatusCheckReqNum rewrites or removes dictionary
				// entries.
				List<string> temp = new List<string>(statusCheckCache.Keys);
				for(int i = 0; i < temp.Count; i++)
				{
					AddStatusCheckReqNum(temp[i]);
				}
			}
		}
	}
}
