/*
 * Drives the world chat panel: it lists world-channel messages, sends typed messages, records
 * voice clips through native calls and plays received ones. The list takes its rows from two
 * sources. Older messages are read from the chat database one index at a time, and the newest
 * batch plus live messages sit in an in-memory list. GetContentCount must run first, because it
 * does the one-time preload and sets the index split that GetMessageData relies on. FetchGO builds
 * a pooled row from the message itself; InitGO then fills in player details, either at once or
 * when an asynchronous lookup answers. SingleChatContentProvider exposes a SingleChatPanel's
 * GetContentCount, FetchGO, InitGO and ReleaseGO to a dynamic grid through the same callback
 * shape.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using data;
using protocol;
using UnityEngine;
using Object = UnityEngine.Object;

public class MessageSubWorld : IPanelBase
{
	private SpriteLink spriteLink;

	private ScrollList chatList;
	private UIInput inputField;
	private UIButton sendBtn;
	private UIButton voiceBtn;
	private UIButton changeBtn;

	private UILabel voiceText;
	private Transform textTran;
	private Transform voiceTran;

	/// <summary>
	/// Number of database messages left outside the preloaded batch; list indices below this value
	/// are read from the database, and indices at or above it come from memoryStoredList.
	/// </summary>
	private int dbMsgCount;

	/// <summary>
	/// The preloaded messages, oldest first, followed by messages appended by OnRecvMessage.
	/// </summary>
	private List<MessageData> memoryStoredList = new List<MessageData>();
	/// <summary>
	/// Cache from list index to message, so repeated fetches skip the database query; nothing in
	/// this class clears it, so an index keeps the first message found for it.
	/// </summary>
	private Dictionary<int, MessageData> tempMsgData = new Dictionary<int, MessageData>();

	private uint speakerItemId;
	private uint chatConsumptionId;
	private uint selfRoleId;

	private bool isRecording;

	/// <summary>
	/// Name colours are applied in SetInfoWithMessageData and content colours in FetchGO, chosen by
	/// whether the sender is the current role.
	/// </summary>
	private Color OTHER_NAME = new Color(100 / 255f, 1, 0);
	private Color SELF_NAME = new Color(1, 100 / 255f, 0);

	private Color OTHER_CONTENT = new Color(0 / 255f, 0 / 255f, 0 / 255f);
	private Color SELF_CONTENT = new Color(0 / 255f, 10 / 255f, 208 / 255f);

	/// <summary>
	/// Guards the one-time preload in GetContentCount.
	/// </summary>
	private bool isDBMsgPreloaded;

	private const int PRELOAD_NUM = 30;

	/// <summary>
	/// Blocks a second playback from starting until WaitAndDealRecorder resets it.
	/// </summary>
	private bool isPlaying;

	private bool isTextInputType = true;

	/// <summary>
	/// Set in Awake and cleared in OnDestroyCallBack, so it is null while no panel exists.
	/// </summary>
	private static MessageSubWorld instance = null;
	public static MessageSubWorld Instance
	{
		get
		{
			return instance;
		}
	}

	void Awake()
	{
		instance = this;
		// If the consumption config or its first item is missing, the early returns below skip all
		// UI wiring, including selfRoleId, the button handlers and the input length limit.
		chatConsumptionId = ConfigInstance.Instance().SCGetConstantValueById(1400);

		ConsumptionTemplate consumptionTemp = ConfigInstance.Instance().GetConsumption(chatConsumptionId);
		if (consumptionTemp == null)
		{
			return;
		}

		PBUIntPair p = consumptionTemp.GetFirstConsumptionItem();
		if (p == null)
		{
			return;
		}

		speakerItemId = p.first;

		selfRoleId = HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_RoleId);

		spriteLink = gameObject.GetComponent<SpriteLink>();

		UIButton emotionBtn = spriteLink.GetButton("emotion");
		emotionBtn.gameObject.SetActive(false);

		sendBtn = spriteLink.GetButton("send");
		UIButtonMessage bm = UIButtonMessage.AttachUIButtonMessageForGO(sendBtn.gameObject);
		bm.functionName = "OnClickPublicSend";
		bm.target = gameObject;

		// Starts disabled; OnInputValueChange enables it once the input holds any text.
		sendBtn.isEnabled = false;

		voiceBtn = spriteLink.GetButton("voiceBtn");

		UIEventListener ul = UIEventListener.Get(voiceBtn.gameObject);
		ul.onPress = OnPressVoiceBtn;
		voiceBtn.gameObject.SetActive(false);

		changeBtn = spriteLink.GetButton("changeBtn");
		bm = UIButtonMessage.AttachUIButtonMessageForGO(changeBtn.gameObject);
		bm.functionName = "OnClickChangeBtn";
		bm.target = gameObject;

		textTran = spriteLink.GetTransform("text");
		// This initial layout matches the text-input branch of OnClickChangeBtn, which agrees with
		// isTextInputType starting as true.
		textTran.gameObject.SetActive(false);

		voiceTran = spriteLink.GetTransform("voice");
		voiceTran.gameObject.SetActive(true);

		voiceText = spriteLink.GetSpriteText("voiceText");
		LanguageManager.Instance.SetSpriteTextWithStringId(voiceText, "static.sign.voiceBtn");

		inputField = spriteLink.GetTextField("input");

		int chatLenLimit = (int)ConfigInstance.Instance().SCGetConstantValueById(10007);
		// A zero or negative configured limit falls back to the default; for example 0 gives
		// Consts.CHAT_LEN_DEFAULT, while 60 stays 60.
		chatLenLimit = chatLenLimit <= 0 ? Consts.CHAT_LEN_DEFAULT : chatLenLimit;
		inputField.characterLimit = chatLenLimit;

		EventDelegate.Set(inputField.onChange, OnInputValueChange);

		Refresh();
	}

	protected override void OnStart()
	{
		base.OnStart();

		// The list is looked up here rather than in Awake, so InitGO, OnPlayerBaseInfoGot and
		// OnRecvMessage need OnStart to have run.
		chatList = spriteLink.GetScroll("list");

		chatList.gridDyn.SetContentProvider(new WorldChatContentProvider(this));

		// Scrolls to the end, where the newest messages are placed.
		chatList.panel.SetPositionToEnd();
	}

	protected override void OnDestroyCallBack()
	{
		base.OnDestroyCallBack();

		instance = null;
	}

	public override void Refresh()
	{
		base.Refresh();
	}

	public override void RefreshSpec()
	{
		base.RefreshSpec();

		// Clears the world channel's unread count and lets the parent MessagePanel refresh, if it
		// exists.
		ChatDataManager.Instance.ResetNotViewedMsgCount(EMessageType.MT_World);

		if (MessagePanel.Instance != null)
		{
			MessagePanel.Instance.RefreshSpec();
		}
	}

	private void OnInputValueChange(object obj)
	{
		string str = (string)obj;

		if (null != sendBtn)
		{
			if (string.IsNullOrEmpty(str))
			{
				sendBtn.isEnabled = false;
			}
			else
			{
				sendBtn.isEnabled = true;
			}
		}
	}

	private void OnClickPublicSend()
	{
		string chatMsg = inputField.value;
		if (string.IsNullOrEmpty(chatMsg))
		{
			return;
		}

		// The level gate reads constant 101 as a float and truncates it to uint; with a limit of
		// 10 and hero level 9, the error is shown and the typed text stays in the input.
		uint lv_limit = (uint)ConfigInstance.Instance().GetConstantFloatValue(101);

		if (lv_limit > HeroData.Instance.HeroLevel)
		{
			GameSceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextByIdWithArgs("worldchat.levellimit", new object[] { lv_limit }), string.Empty);
			return;
		}

		List<string> lstFilter = ConfigInstance.Instance().GetAllFilter();
		// Every occurrence of each filter word becomes "**", whatever the word's length; the
		// IndexOf check only skips Replace when the word is absent.
		foreach (string s in lstFilter)
		{
			if (chatMsg.IndexOf(s) > -1)
			{
				chatMsg = chatMsg.Replace(s, "**");
			}
		}

		// Keys read by ChatDataManager.SendMsg; a world message carries target 0 and no equipment,
		// warrior or template attachment.
		Hashtable chatlocalNum = new Hashtable();
		chatlocalNum.Add("msg", chatMsg);
		chatlocalNum.Add("msgtype", EMessageType.MT_World);
		chatlocalNum.Add("target", 0);
		chatlocalNum.Add("equip", null);
		chatlocalNum.Add("warrior", null);
		chatlocalNum.Add("tem", null);

		ChatDataManager.Instance.SendMsg(chatlocalNum);

		inputField.value = string.Empty;
	}

	private void OnClickSpeaker(GameObject go)
	{
	}

	private void OnClickChangeBtn(GameObject go)
	{
		// Both branches set the same four objects to opposite states and flip the mode flag.
		if (isTextInputType)
		{
			isTextInputType = false;
			textTran.gameObject.SetActive(true);
			voiceTran.gameObject.SetActive(false);
			voiceBtn.gameObject.SetActive(true);
			inputField.gameObject.SetActive(false);
		}
		else
		{
			isTextInputType = true;
			textTran.gameObject.SetActive(false);
			voiceTran.gameObject.SetActive(true);
			voiceBtn.gameObject.SetActive(false);
			inputField.gameObject.SetActive(true);
		}
	}

	protected void OnPressVoiceBtn(GameObject go, bool isPressed)
	{
		if (isPressed)
		{
			StartRecord();
		}
		else
		{
			// Release does not stop at once: recording runs 0.5 s longer before StopRecord is
			// called.
			StartCoroutine(WaitAndStopRecord(0.5f));
		}
	}

	private IEnumerator WaitAndStopRecord(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);

		StopRecord();
	}

	private void StartRecord()
	{
		// The flag makes repeated presses no-ops until StopRecord clears it.
		if (!isRecording)
		{
			isRecording = true;

			LanguageManager.Instance.SetSpriteTextWithStringId(voiceText, "static.sign.loosen");

			GameSceneController.Instance.ShowAnim(Consts.GamePrefabPath + Consts.GM_054Record_Ani);

			// Per-role audio folder under the data path; PlayOneRecord, StartPlayWorldChatVoice
			// and WaitAndDealRecorder build the same path.
			string dir = Utility.GetDataPath() + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_RoleId) + "/AV";
			if (!Directory.Exists(dir))
			{
				Directory.CreateDirectory(dir);
			}

			string fileName = Consts.AU_TemporaryFile;
			string pathName = dir + "/" + fileName;

			// iPhone and Android call the same recorder wrapper; other platforms start no
			// recorder, but the flag, label and animation still change.
			switch (Application.platform)
			{
				case RuntimePlatform.IPhonePlayer:

					NativeInterface.AVAudioRecorderIphone_Wrapper(dir, fileName);

					break;

				case RuntimePlatform.Android:

					NativeInterface.AVAudioRecorderIphone_Wrapper(dir, fileName);

					break;
			}
		}
	}

	private void StopRecord()
	{
		if (isRecording)
		{
			isRecording = false;

			LanguageManager.Instance.SetSpriteTextWithStringId(voiceText, "static.sign.voiceBtn");

			GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_ANIM);

			// The clip is stopped before it is sent; both calls take the current role id.
			NativeInterface.AVAudioRecorderStop_Wrapper(
				(int)HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_RoleId));
			NativeInterface.AVAudioRecorderSend_Wrapper(
				(int)HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_RoleId), 5);
		}
	}

	private void ShowLackOfSpeaker()
	{
		// Builds a confirm dialog naming the item given by special item id 102; its buttons are
		// handled by OnClickGotoStore.
		uint itemid = ConfigInstance.Instance().GetSpecialItemID(102);
		ItemBase itemBase = ConfigInstance.Instance().GetItem(itemid);

		GameSceneController.Instance.ShowModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE, true,
			LanguageManager.Instance.GetTextByIdWithArgs("msg.world.lackOfSpeaker", new object[] { itemBase.m_ItemName }),
			LanguageManager.Instance.GetTextById("static.cancel"),
			LanguageManager.Instance.GetTextById("static.sure"),
			OnClickGotoStore);
	}

	private void OnClickGotoStore(GameSceneController.ANCHOR_LAYER anchorlayer, ENModalButtonIndex idx)
	{
		// Only the right button opens the store, at tab 0; the dialog closes in both cases.
		if (idx == ENModalButtonIndex.RIGHT)
		{
			GameObject storeGO = GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MAIN,
				Consts.GamePrefabPath + Consts.GM_022ShangCheng);
			ITogglePanelBase pb = storeGO.GetComponent<ITogglePanelBase>();
			pb.StartPanelIndex = 0;
		}

		GameSceneController.Instance.CloseModalDialog(anchorlayer);
	}

	//==================

	public int GetContentCount()
	{
		if (!isDBMsgPreloaded)
		{
			memoryStoredList.Clear();

			// The batch is walked from last to first below, so a newest-first batch ends up
			// oldest-first in memoryStoredList.
			List<MessageData> lst = ChatDataManager.Instance.SelectMessageDesc(EMessageType.MT_World, PRELOAD_NUM);

			dbMsgCount = ChatDataManager.Instance.GetMessageCount(EMessageType.MT_World);

			// Example: 100 stored messages and a full batch of 30 give dbMsgCount 70.
			dbMsgCount -= lst.Count;

			int cnt = lst.Count;
			Client_ConstantsConfig cfg = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Client_Constants)
				as Client_ConstantsConfig;

			for (int i = cnt - 1; i >= 0; --i)
			{
				// Batch messages older than constant 1001 (current time minus timestamp) are
				// dropped. With 5 dropped from the example above, the count becomes 70 + 25 = 95.
				if (LocalServerTimeManager.Instance.GetNowTime() - lst[i].msg.timestamp <= cfg.GetConstantFloatValueById(1001))
				{
					memoryStoredList.Add(lst[i]);
				}
			}

			isDBMsgPreloaded = true;
		}

		// Later calls skip the preload; the total grows as OnRecvMessage appends to
		// memoryStoredList.
		return dbMsgCount + memoryStoredList.Count;
	}

	private MessageData GetMessageData(int index)
	{
		// Cached rows return first; otherwise, with dbMsgCount 70, index 10 is one database row at
		// offset 10 and index 72 is memoryStoredList[2].
		if (tempMsgData.ContainsKey(index))
		{
			return tempMsgData[index];
		}

		MessageData ret = null;

		if (index < dbMsgCount)
		{
			List<MessageData> lst = ChatDataManager.Instance.SelectMessageRange(EMessageType.MT_World, index, 1);

			if (lst.Count == 1)
			{
				ret = lst[0];
			}
		}
		else
		{
			if (index - dbMsgCount < memoryStoredList.Count)
			{
				ret = memoryStoredList[index - dbMsgCount];
			}
		}

		// A miss is logged and not cached, so the same index is retried on the next fetch.
		if (ret == null)
		{
			Debug.LogError(string.Format("Message data not got, index: {0}, dbMsgCount: {1}", index, dbMsgCount));
		}
		else
		{
			tempMsgData[index] = ret;
		}

		return ret;
	}

	public GameObject FetchGO(int index)
	{
		MessageData md = GetMessageData(index);

		if (md == null)
		{
			return null;
		}

		GameObject ret = null;

		bool isSelf = md.msg.sender == HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_RoleId);

		// Rows come from a pool, so every field below is set on each fetch, including resetting
		// the handler and the voice button left by a previous use.
		ret = (PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_021XiaoXi_SiLiao_Res));
		ret.name = "wc " + index;

		SpriteLink link = ret.GetComponent<SpriteLink>();

		link.GetButton("voice").gameObject.SetActive(false);

		UIButton b = link.GetButton("infoBtn");
		UIButtonMessage bm = UIButtonMessage.AttachUIButtonMessageForGO(b.gameObject);
		// Only other players' rows open player info; the boxed sender id becomes bm.data for
		// OnClickInfoBtn.
		if (!isSelf)
		{
			bm.functionName = "OnClickInfoBtn";
			bm.target = gameObject;
			bm.data = md.msg.sender;
		}
		else
		{
			bm.functionName = string.Empty;
			bm.target = null;
			bm.data = null;
		}

		UILabel label = link.GetSpriteText("content");
		if (isSelf)
		{
			label.color = SELF_CONTENT;
		}
		else
		{
			label.color = OTHER_CONTENT;
		}

        // Empty add_info means a plain text message; otherwise add_info is JSON describing a voice
        // message.
        if (string.IsNullOrEmpty(md.msg.message.add_info))
		{
			LanguageManager.Instance.SetSpriteText(label, ChatDataManager.ProccessMessageData(md.msg.message));
		}
		else
		{
			link.GetButton("voice").gameObject.SetActive(true);

			label.text = string.Empty;

			IDictionary jsonObj = (IDictionary)MiniJSON.jsonDecode(md.msg.message.add_info);

			if (jsonObj == null)
			{
				Debug.LogWarning("Authen failed. Json data returns null. Maybe format error.");
				return null;
			}

			// voiceText, voiceFile, voiceTime and voiceType must be present; fightType is optional
			// and defaults to 0. GetFileName keeps only the file name, which is later joined to
			// the local audio folder.
			string voiceText = jsonObj["voiceText"].ToString();
			string voiceFile = Path.GetFileName(jsonObj["voiceFile"].ToString());
			uint voiceTime = uint.Parse(jsonObj["voiceTime"].ToString());
			uint voiceType = uint.Parse(jsonObj["voiceType"].ToString());

			uint fightType = 0;
			if(jsonObj.Contains("fightType")){
				fightType = uint.Parse(jsonObj["fightType"].ToString());
			}

			GameObject go = null;
			// Content Part
			if (string.IsNullOrEmpty(voiceText))
			{
				link.GetButton("voice").transform.localPosition = new Vector3(-260f, -50, 0);
			}
			else
			{
				LanguageManager.Instance.SetSpriteTextWithStringId(label, voiceText);

				link.GetButton("voice").transform.localPosition = new Vector3(200, -50f, 0);
			}

			// The unread tip shows only on other players' voice messages that are not yet played.
			if (md.isRead || isSelf)
			{
				link.GetTransform("tip").gameObject.SetActive(false);
			}
			else
			{
				link.GetTransform("tip").gameObject.SetActive(true);
			}

			// Duration label; for example, a voiceTime of 7 shows 7".
			link.GetSpriteText("time").text = string.Empty + voiceTime + "\"";

			link.GetTransform("anim").GetComponent<UISpriteAnimation>().enabled = false;

			UIButton voiceBtn = link.GetButton("voice");
			bm = UIButtonMessage.AttachUIButtonMessageForGO(voiceBtn.gameObject);
			bm.functionName = "PlayOneRecord";
			bm.target = gameObject;
			// PlayOneRecord and StartPlayWorldChatVoice read this array by position (file, boxed
			// uint time, row link, message), so the order and types must stay in step.
			bm.data = new object[] { voiceFile, voiceTime, link, md };
		}

		label = link.GetSpriteText("name");

		uint vip_lv = md.msg.vip;
		// The VIP tag needs constant 36 to be nonzero and a VIP level above 0; level 3 gives "
		// [ff0000](V3)[-]", red text in the label markup.
		bool vip_show = ((int)ConfigInstance.Instance().GetConstantFloatValue(36) == 0) ? false : true;
		string vip_str = string.Empty;
		if (vip_lv > 0 && vip_show)
		{
			vip_str = " [ff0000](V" + md.msg.vip + ")[-]";
		}

		// Provisional name from the message; SetInfoWithMessageData overwrites it once player info
		// arrives.
		LanguageManager.Instance.SetSpriteText(label, Utility.GetStringFromUnicode(md.msg.nick) + vip_str + " :");

		label = link.GetSpriteText("timestamp");
		LanguageManager.Instance.SetSpriteText(label, Utility.UTCToTimeString((int)md.msg.timestamp));

		return ret;
	}

	private void PlayOneRecord(GameObject go)
	{
		object[] objs = go.GetComponent<UIButtonMessage>().data as object[];
		string voiceFile = objs[0].ToString();
		SpriteLink link = objs[2] as SpriteLink;
		MessageData md = objs[3] as MessageData;

		// The message is marked read even when another clip is playing and this click is ignored.
		md.isRead = true;

		if (isPlaying)
		{
			return;
		}
		else
		{
			isPlaying = true;
		}

		// isPlaying is already set here, and only WaitAndDealRecorder clears it again.
		string dir = Utility.GetDataPath() + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_RoleId) + "/AV";
		string pathName = dir + "/" + voiceFile;

		// A clip that is missing locally is downloaded with the same argument array; a local clip
		// plays at once.
		if (!File.Exists(pathName))
		{
			NdInterface.Instance().DownloadAmrFileFromWeb(voiceFile, 5, objs);
		}
		else
		{
			StartPlayWorldChatVoice(objs);
		}
	}

	public void StartPlayWorldChatVoice(object[] o)
	{
		string voiceFile = o[0].ToString();
		// Unboxing needs the boxed uint that FetchGO stored.
		uint voiceTime = (uint)o[1];
		SpriteLink link = o[2] as SpriteLink;
		MessageData md = o[3] as MessageData;

		link.GetTransform("anim").GetComponent<UISpriteAnimation>().enabled = true;

		string dir = Utility.GetDataPath() + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_RoleId) + "/AV";
		string pathName = dir + "/" + voiceFile;

		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			NativeInterface.AVAudioRecorderPlay_Wrapper(pathName);
		}

		// The read flag is stored by message id, so it is kept beyond the in-memory isRead set in
		// PlayOneRecord.
		ChatDataManager.Instance.UpdateWorldChatVoiceReadStatus(md.id);

		StartCoroutine(WaitAndDealRecorder(voiceTime, link, pathName));
	}

    private IEnumerator WaitAndDealRecorder(uint waitTime, SpriteLink oneLink, string voiceFile)
    {
		// Waits the clip's stated length in whole seconds before cleaning up.
		float duration = waitTime;
		yield return new WaitForSeconds(duration);

		SoundManager.Instance().SetMusicVolume(SoundManager.MUSIC_VOLUME, true);

		isPlaying = false;

		UISpriteAnimation sa = oneLink.GetTransform("anim").GetComponent<UISpriteAnimation>();
		// Parks the animation on its last frame and stops it.
		sa.Reset(sa.frames - 1, true);
		sa.enabled = false;

		oneLink.GetTransform("tip").gameObject.SetActive(false);

		// The played file and every .wav in the folder are deleted, so the next play of the same
		// message takes the download path again.
		if (File.Exists(voiceFile))
		{
			File.Delete(voiceFile);
		}

		string amrFilePath = Utility.GetDataPath() + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_RoleId) + "/AV";
		DirectoryInfo di = new DirectoryInfo(amrFilePath);
		FileInfo[] fi = di.GetFiles();
		if (fi.Length != 0)
		{
			foreach (FileInfo file in fi)
			{
				if (file.Extension == ".wav")
				{
					file.Delete();
				}
			}
		}

		SoundManager.Instance().SetMusicVolume(SoundManager.MUSIC_VOLUME, true);
	}

	public void InitGO(int index)
	{
		MessageData md = GetMessageData(index);

		if (md == null)
		{
			return;
		}

		// Cached player info is applied at once; otherwise the row index is stored on the message
		// so the asynchronous callback can find the row.
		if (md.isGotPlayerInfo)
		{
			GameObject go = chatList.gridDyn.GetGOByIndex(index);
			SetInfoWithMessageData(go, md);
		}
		else
		{
			md.indexInList = index;
			LocalCacheInfoController.Instance.GetPlayerBaseInfo(md.msg.sender, OnPlayerBaseInfoGot, md);
		}
	}

	public void OnPlayerBaseInfoGot(PlayerBaseInfo info, object obj)
	{
		if (info == null)
		{
			return;
		}

		// A null info returns before isGotPlayerInfo is set, so the next InitGO for that row asks
		// again.
		if (obj == null)
		{
			Debug.LogError("Obj is null.");
			return;
		}

		MessageData md = obj as MessageData;

		md.playerBaseInfo = info;
		md.isGotPlayerInfo = true;

		// The row may have scrolled out and been released by now; then only the message keeps the
		// info.
		GameObject go = chatList.gridDyn.GetGOByIndex(md.indexInList);

		if (go != null)
		{
			SetInfoWithMessageData(go, md);
		}
	}

	private void SetInfoWithMessageData(GameObject go, MessageData md)
	{
		if (go == null || md == null)
		{
			return;
		}

		if (!md.isGotPlayerInfo)
		{
			return;
		}

		SpriteLink link = go.GetComponent<SpriteLink>();

		// Self is decided here by the looked-up role id, not by the message sender as in FetchGO.
		bool isSelf = false;
		if (HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_RoleId) == md.playerBaseInfo.baseInfo.role_id)
		{
			isSelf = true;
		}

		UILabel label = link.GetSpriteText("name");
		uint vip_lv = md.playerBaseInfo.baseInfo.vip_level;
		bool vip_show = ((int)ConfigInstance.Instance().GetConstantFloatValue(36) == 0) ? false : true;
		string vip_str = string.Empty;
		if (vip_lv > 0 && vip_show)
		{
			vip_str = " [ff0000](V" + md.playerBaseInfo.baseInfo.vip_level + ")[-]";
		}
		LanguageManager.Instance.SetSpriteText(label, Utility.GetStringFromUnicode(md.playerBaseInfo.baseInfo.nick) + vip_str + " :");
		if (isSelf)
		{
			label.color = SELF_NAME;
		}
		else
		{
			label.color = OTHER_NAME;
		}

		label = link.GetSpriteText("lv");
		label.text = string.Empty + md.playerBaseInfo.baseInfo.level;

		RoleBase rb = ConfigInstance.Instance().GetRole(ConfigInstance.Instance().GetRoleImageId(
			md.playerBaseInfo.baseInfo.job, md.playerBaseInfo.baseInfo.gender, md.playerBaseInfo.baseInfo.level));
		// Without a matching role image, the icon keeps its old sprite and no custom image is
		// requested.
		if (rb == null)
		{
			return;
		}

		UISprite icon = link.GetPackedSprite("icon");
		IconDynAtlasManager.Instance.SetSprite(icon, rb.iconAtlasPath, rb.iconSpriteName);

		string imgUrl = md.playerBaseInfo.baseInfo.icon;
		if (!string.IsNullOrEmpty(imgUrl))
		{
			// A custom avatar replaces the role icon when it loads; the sprite travels as the
			// callback state for OnImageLoaded.
			ImageManager.Instance.GetTexture(imgUrl, OnImageLoaded, icon);
		}
	}

	private void OnImageLoaded(UIAtlasDyn atlas, string spriteName, object obj)
	{
		UISprite sprite = (UISprite)obj;

		sprite.atlas = atlas;
		sprite.spriteName = spriteName;
	}

	public void ReleaseGO(GameObject go)
	{
		PoolManager.Instance().ReleaseObj(go);
	}

	private void OnClickInfoBtn(GameObject go)
	{
		UIButtonMessage bm = go.GetComponent<UIButtonMessage>();
		// Unboxes the sender id that FetchGO stored; only other players' rows carry this handler.
		uint id = (uint)bm.data;

		PBHero hero = new PBHero();
		hero.id = id;
		// The hero request is also passed as callback state, so DetateHero can hand it on to the
		// info dialog.
		hero.type = (uint)(EBagGridType.GT_ROLE);

		LocalCacheInfoController.Instance.GetAllPlayerInfo(hero, DetateHero, hero);
	}

	private void DetateHero(PlayerAllInfo info, object obj)
	{
		if (info == null)
		{
			return;
		}

		// Builds a new player-info view in a modal layer and fills it with the fetched data and
		// the original request.
		GameObject go = (GameObject)Object.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_053ChaKanTaRenXinXi));
		GameSceneController.Instance.ShowCustomModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE_2, go);
		CheckPlayerInfoController cpic = go.GetComponent<CheckPlayerInfoController>();
		cpic.SetInfo(info, (PBHero)obj);
	}

	public void OnRecvMessage(MessageData md, bool isLocal)
	{
		bool isAtBottom = chatList.gridDyn.IsAtMostBottom();
		bool isAtTop = chatList.gridDyn.IsAtMostTop();

		// The player's own messages are added only when isLocal is true; other players' messages
		// are always added.
		bool isSelf = md.msg.sender == selfRoleId;
		if (isLocal || !isSelf)
		{
			memoryStoredList.Add(md);
		}

		// The grid rebuilds only when scrolled to the bottom, so a player reading older messages
		// is not moved; new rows still count through GetContentCount.
		if (isAtBottom)
		{
			chatList.gridDyn.ReInitAllShowedItems();
		}
	}
}

/// <summary>
/// Every call forwards to the panel; with no panel the count is 0, fetch returns null, and init and
/// release do nothing.
/// </summary>
public class SingleChatContentProvider : IUIGridDynContentProvider
{
	private SingleChatPanel panel;

	public SingleChatContentProvider(SingleChatPanel inputPanel)
	{
		panel = inputPanel;
	}

	public override int GetContentCount()
	{
		if (panel != null)
		{
			return panel.GetContentCount();
		}
		else
		{
			return 0;
		}
	}

	public override GameObject FetchGameObject(int index)
	{
		if (panel != null)
		{
			return panel.FetchGO(index);
		}
		else
		{
			return null;
		}
	}

	public override void InitGameObject(int index)
	{
		if (panel != null)
		{
			panel.InitGO(index);
		}
	}

	public override void ReleaseGameObject(int index, GameObject go)
	{
		if (panel != null)
		{
			panel.ReleaseGO(go);
		}
	}
}
