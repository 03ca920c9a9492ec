/*
 * Runs a two-tab feedback panel: one tab sends a typed message, the other lists past messages and
 * their replies. Both requests are posted to a URL read from StoredData as one "api" field of
 * JSON, signed by hashing the key string built in MakeKey. Each request blocks the UI before it
 * starts, and its coroutine unblocks on the exit paths it handles. Reply rows are shown in a
 * dynamic grid whose content provider is built with this controller, using the public count,
 * fetch, setup and release methods.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using data;
using LitJson;

public class FeedBackController : MonoBehaviour {
	private SpriteLink spriteLink;
	private UIInput content;
	private ScrollList m_ScrollCtr;
	
	private int fid =0;

	public readonly List<IDictionary> m_StringToShow = new List<IDictionary>();
	
	/// <summary>
	/// Counts makeKeyInner calls during one MakeKey run to cap how deep or large the signing walk
	/// can get.
	/// </summary>
	private int joins_counter;

	/// <summary>
	/// True once a reply fetch has started, so switching tabs does not refetch; a successful send
	/// resets it so the next visit shows the new message.
	/// </summary>
	private bool  hasEntered = false;

	#region Interface
	private static FeedBackController instance = null;
	public static FeedBackController Instance {
		get {
			if (instance == null)
				return null;
			return instance;
		}
	}
	#endregion


	void Awake(){
		instance = this;
	}

	void Start () {
		spriteLink = gameObject.GetComponent<SpriteLink>();
		UIToggle toggle1 = spriteLink.GetCheckBox("feedback");
		// The toggle data values 1 and 2 tell OnToggleChange which tab raised the event.
		toggle1.data = 1;
		
		EventDelegate.Add(toggle1.onChange, OnToggleChange);

		UIToggle toggle2 = spriteLink.GetCheckBox("reply");
		toggle2.data = 2;
		EventDelegate.Add(toggle2.onChange, OnToggleChange);

		UIButton closeBtn = spriteLink.GetButton("close");
		UIButtonMessage uiMsg = closeBtn.gameObject.AddComponent<UIButtonMessage>();
		uiMsg.target = gameObject;
		uiMsg.functionName = "OnClickClose";
	}

	void OnClickClose() {
		GameSceneController.Instance.DestroyGO(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, (int)GameSceneController.GameModule.GM_038_FEEDBACK);
	}

	void OnToggleChange (object obj)
	{
		// Unchecking a toggle also raises onChange; only the newly checked tab acts.
		bool isCheck = (bool)obj;
		if(isCheck)
		{
			Transform feedback = spriteLink.GetTransform("feedback");
			Transform reply = spriteLink.GetTransform("reply");
			UIToggle toggle = UIToggle.current;
			int type = (int)toggle.data;
			if(type == 1)
			{
				feedback.gameObject.SetActive(true);
				reply.gameObject.SetActive(false);
				InitFeedBack();
			}
			else
			{
				feedback.gameObject.SetActive(false);
				reply.gameObject.SetActive(true);
				InitReply();
			}
		}
	}

	void InitFeedBack()
	{
		content = spriteLink.GetTextField("content");
		LanguageManager.Instance.SetSpriteText(content.label, string.Empty);

		GameObject contactInfo = spriteLink.GetButton("send").gameObject;
		// An existing UIButtonMessage is reused, so switching back to this tab several times does
		// not stack extra handlers on the send button.
		UIButtonMessage sendMsg = contactInfo.GetComponent<UIButtonMessage>() == null ? contactInfo.AddComponent<UIButtonMessage>() : contactInfo.GetComponent<UIButtonMessage>();
		sendMsg.target = gameObject;
		sendMsg.functionName = "OnClickSend";
	}
	
	void OnClickSend () {
		// Same conditions that Update uses to enable the send button.
		if (content == null) {
			return;
		}
		
		if (string.IsNullOrEmpty (content.value)) {
			return;
		}
		
		string UrlOfFeedBack = StoredData.Instance().GetValueByKey(Consts.Store_FeedbackUrl);
		if(String.IsNullOrEmpty(UrlOfFeedBack)){
			Debug.LogWarning("Feedback Url is empty");
			return;
		}

		// The block is lifted by ReportFeedback once the request finishes.
		BlockManager.Instance().Block(string.Empty);
		
		StartCoroutine (ReportFeedback());
	}
	
	IEnumerator ReportFeedback() {
		if (content == null) {
			yield break;
		}
		
		string mtKey = Utility.GetRandomStr();


		var jsonData = new Hashtable();
		jsonData["method"] = "Feedback.sendFeedback";
		jsonData["mid"]=string.Empty + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_RoleId);
		jsonData["username"]=Utility.GetStringFromUnicode(HeroData.Instance.GetHeroStringProp(EWarriorStringProps.WarriorStringProps_Nick));
		jsonData["mtkey"]=mtKey;
		jsonData["time"]=string.Empty + LocalServerTimeManager.Instance.GetNowTime();
		 
		var param = new Hashtable();
		if (Consts.CLIENTTYPE == EClientType.ClientType_91Android)
		{
			var channelbase = NdInterface.Instance();
			param["appid"]=channelbase.NowChannelBase.clientType;
		}
		else
		{
			// Outside the 91Android build, appid is a uint, so MakeKey's walk adds only "B" for it
			// rather than its value.
			param["appid"]=(uint)Consts.CLIENTTYPE;
		}
		param["fcontact"]=string.Empty;
		param["ftype"]="1";
		param["title"]=content.value;
		if (ServerManager.Instance() != null)
		{
			param["serverId"]=ServerManager.Instance().NowServerInfo.serverID;
			param["serverName"]=ServerManager.Instance().NowServerInfo.serverName;
		}
		param["fwords"]=string.Empty;
		param["game"]=string.Empty;
		jsonData["param"]=param;
		
		// Only the param table is signed; method, mid, mtkey and time are sent unsigned next to
		// it.
		string tobeSigned = MakeKey(param, mtKey);
		string sign ="";
		sign = Utility.MD5Encrypt(tobeSigned);
		jsonData["sig"]=sign;
		
		WWWForm postForm = new WWWForm();
		postForm.AddField("api", MiniJSON.jsonEncode(jsonData));
		

		string feedbackUrl = StoredData.Instance().GetValueByKey(Consts.Store_FeedbackUrl);
		WWW upload = new WWW(feedbackUrl, postForm);

		yield return upload;
		if (upload.error == null) {
			// Any response without an HTTP error clears the input and resets hasEntered, before
			// the body is checked.
			content.value = string.Empty;
			hasEntered = false;
			if (string.IsNullOrEmpty(upload.text)) {
				BlockManager.Instance().Unblock();
				yield break;
			}
				IDictionary res = null;
				try {
					res = (IDictionary)MiniJSON.jsonDecode(upload.text);
				} catch (Exception exc) {
					Debug.LogError("Error return str: " + upload.text + ". Exception: " + exc.ToString());
					BlockManager.Instance().Unblock();
					yield break;
				}
			if(res == null)
			{
				Debug.LogError("res is null!");
				BlockManager.Instance().Unblock();
				yield break;
			}
			if (!res.Contains ("ret")) {
				BlockManager.Instance().Unblock();
				yield break;
			}
		
				
			IDictionary ret = (IDictionary)res["ret" ];
			if(ret == null)
			{
				BlockManager.Instance().Unblock();
				yield break;
			}
			if(!ret.Contains("fid"))
			{
				BlockManager.Instance().Unblock();
				yield break;
			}
			// A non-zero fid shows a success dialog whose button only closes it; zero is only
			// logged.
			fid =  int.Parse(ret["fid"].ToString() );

			if (fid == 0) {
				Debug.Log("Feedback failed, fid is returned as 0");
			} else {
				GameSceneController.Instance.ShowModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, false, LanguageManager.Instance.GetTextById("model.succeed"), string.Empty,LanguageManager.Instance.GetTextById("static.ok"), OnClickBtn, string.Empty);
			}
		} else {
			Debug.Log("upload fail: " + upload.error);
		}
		BlockManager.Instance().Unblock();
	}


	void OnClickBtn( GameSceneController.ANCHOR_LAYER anchorLayer , ENModalButtonIndex  btnIdx)
	{
			GameSceneController.Instance.CloseModalDialog(anchorLayer);
	}


	public string MakeKey(object obj, string mtKey) {

		// The counter is reset here so that every signature starts with a fresh limit of 500
		// calls.
		joins_counter = 0;
		return makeKeyInner(obj, mtKey);
	}
	
	private string makeKeyInner(object obj, string mtKey) {
		// Each value starts with "B"; a string adds "T", mtKey and the string, and a Hashtable
		// adds its keys in sorted order, each followed by "=" and its own encoding. For param
		// {appid:"5", game:""} and mtKey "k" the result is "Bappid=BTk5game=BTk". Values of any
		// other type add only "B".
		string res = "B";

			
		if(++joins_counter > 500) {
			Debug.LogError("Makebe deep recursion attack!");
			// Once the limit is passed, the subtree being encoded contributes an empty string.
			return string.Empty;
		}
		if (obj.GetType() == typeof(string)) {
			res += "T" + mtKey + (string)obj;
		} else if (obj.GetType() == typeof(Hashtable)) {
			ArrayList keys = new ArrayList (((Hashtable)obj).Keys);
			keys.Sort ();
			// Keys are cast to string, which the tables built in this class all use.
			foreach (string k in keys) {
				res += k.ToString() + "=" + makeKeyInner(((Hashtable)obj)[k], mtKey);
			}
		}
		return res;
	}

	void InitReply()
	{
		// hasEntered keeps a tab switch from sending the request again while the list is already
		// loaded.
		if(!hasEntered)
		{
			string UrlOfFeedBack = StoredData.Instance().GetValueByKey(Consts.Store_FeedbackUrl);
			if(String.IsNullOrEmpty(UrlOfFeedBack)){
				Debug.LogWarning("Feedback Url is empty");
				return;
			}
			BlockManager.Instance().Block(string.Empty);
				
			StartCoroutine (GetFeedbackReply());
			hasEntered = true;
		}
	}

	IEnumerator GetFeedbackReply ()
	{
	
		
		string mtKey = Utility.GetRandomStr();
		
		
		var jsonData = new Hashtable();
		jsonData["method"] = "Feedback.mGetFeedback";
		jsonData["mid"]=string.Empty + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_RoleId);
		jsonData["mtkey"]=mtKey;
		jsonData["time"]=string.Empty+LocalServerTimeManager.Instance.GetNowTime();
		
		var param = new Hashtable();
		if (Consts.CLIENTTYPE == EClientType.ClientType_91Android)
		{
			
			param["appid"]=string.Empty + NdInterface.Instance().NowChannelBase.clientType;
		}
		else
		{
			
			// Here appid is turned into a string, so its text enters the signature.
			param["appid"]=string.Empty + Consts.CLIENTTYPE;
		}

		param["game"]=string.Empty;

		jsonData["param"]=param;
		
		string tobeSigned = MakeKey(param, mtKey);
		string sign ="";
		sign = Utility.MD5Encrypt(tobeSigned);
		jsonData["sig"]=sign;
		
		WWWForm postForm = new WWWForm();
		postForm.AddField("api", MiniJSON.jsonEncode(jsonData));
		
		string feedbackUrl = StoredData.Instance().GetValueByKey(Consts.Store_FeedbackUrl);
		WWW upload = new WWW(feedbackUrl, postForm);
		
		yield return upload;
		if (upload.error == null) {
			if (string.IsNullOrEmpty(upload.text)) {
				BlockManager.Instance().Unblock();
				yield break;
			}
				IDictionary res = null;
				try {
					res = (IDictionary)MiniJSON.jsonDecode(upload.text);
				} catch (Exception exc) {
					Debug.LogError("Error return str: " + upload.text + ". Exception: " + exc.ToString());
					BlockManager.Instance().Unblock();
					yield break;
				}
			if (res == null || !res.Contains ("ret")) {
				BlockManager.Instance().Unblock();
				yield break;
			}
			
			
			// A reply response carries a list of dictionaries, one per past message, each read
			// later by InitReplyGO.
			ArrayList ret = (ArrayList)res["ret" ];
			
			
			if(ret == null)
			{
				BlockManager.Instance().Unblock();
				yield break;
			}
			// The list is replaced as a whole, so a refetch does not duplicate rows.
			m_StringToShow.Clear();


			foreach(IDictionary dic in ret)
			{
				m_StringToShow.Add(dic);
			}
			
			// The provider is set only on the first load; later loads reset it so the grid rereads
			// the new count.
			if (m_ScrollCtr == null) {

				m_ScrollCtr = spriteLink.GetScroll("reply");
				m_ScrollCtr.gridDyn.SetContentProvider(new FeedBackContentProvider(this));
			} else {
				m_ScrollCtr.gridDyn.ResetContentProvider();
			}
				
			
		} else {
			Debug.Log("upload fail: " + upload.error);
		}
		BlockManager.Instance().Unblock();
	}

	//ScrollView DynGrid 相关
	public int GetContentCount(){
		// Gives the number of grid rows, one per entry in the reply list.
		return m_StringToShow.Count;
	}
	public GameObject FetchGameObject(int idx){
		GameObject res = PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_038Feedback_Res);
		
		return res;
	}

	public void InitReplyGO(int index){
		// Indexes past the list, or rows the grid has no object for, are skipped.
		if (index >= m_StringToShow.Count) {
			return ;
		}
		GameObject go = m_ScrollCtr.gridDyn.GetGOByIndex (index);
		if (go == null) {
			return ;
		}
		IDictionary dic = m_StringToShow[index];
		if(go != null){
			SpriteLink link = go.GetComponent<SpriteLink>();
			UILabel content = link.GetSpriteText("content");
			UILabel title = link.GetSpriteText("title");
			
			LanguageManager.Instance.SetSpriteText(content,Utility.GetStringFromUnicode(dic["msgtitle"].ToString()));
			LanguageManager.Instance.SetSpriteText(title,HeroData.Instance.GetHeroStringProp(EWarriorStringProps.WarriorStringProps_Nick));

			Transform gmReply = link.GetTransform("gmReply");
			// The GM reply block is placed directly under the player's message by moving it down
			// by the message label's height.
			gmReply.localPosition = new Vector3(0,content.transform.localPosition.y - content.height,0);

			LanguageManager.Instance.SetSpriteTextWithStringId(link.GetSpriteText("gmtitle"),"feedback.gmnick");
			UILabel gmContent = link.GetSpriteText("gmcontent");
			
			// An empty reply text shows the localized placeholder instead.
			if(string.IsNullOrEmpty(dic["rptitle"].ToString())){
				LanguageManager.Instance.SetSpriteTextWithStringId(gmContent,"feedback.gmprimitext");
			}
			else{
				string text = dic["rptitle"].ToString();
				LanguageManager.Instance.SetSpriteText(link.GetSpriteText("gmcontent"),Utility.GetStringFromUnicode(text));
			}

			BoxCollider collider = go.GetComponent<BoxCollider>();
			if(collider == null){
				collider = go.AddComponent<BoxCollider>();
			}
			
			// The collider spans from the title's top down to the bottom of the GM text, with that
			// text's y offset by gmReply's y. For a title at y 0 with height 30, and GM text at y
			// -20 with height 40 under gmReply at y -60, the edges are 30 and -120, so the center
			// is -45 and the height 150.
			Vector3 titlePos = title.transform.localPosition + new Vector3(0,title.height,0);
			Vector3 gmContenrPos = gmContent.transform.localPosition - new Vector3(0,gmContent.height - gmReply.localPosition.y,0);
			collider.center = new Vector3(0,( titlePos.y + gmContenrPos.y)/2f,0);
			// Width comes from the z of the scroll panel's base clip region.
			collider.size = new Vector3(m_ScrollCtr.panel.panel.baseClipRegion.z,titlePos.y - gmContenrPos.y,0);
		}

	}
	public void ReleaseGameObject(GameObject go){
		if (go != null) {
			PoolManager.Instance().ReleaseObj(go);
		}
	}

	void Update(){
		// The send button is enabled only while there is text to send, matching OnClickSend's
		// checks.
		if (content != null && !string.IsNullOrEmpty(content.value)) {
			spriteLink.GetButton("send").isEnabled = true; 
		} else {
			spriteLink.GetButton("send").isEnabled = false;
		}
	}

}
