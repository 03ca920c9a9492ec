/*
 * Shows one private chat with another player. Awake wires the send, voice, toggle and close
 * controls, and SetPlayerInfo sets the partner whose role id keys every query. OnStart gives the
 * scroll list's dynamic grid a provider built on this panel, and the grid then calls
 * GetContentCount, FetchGO and ReleaseGO. The count preloads up to 30 messages once, while lower
 * indexes are read from the database row by row and cached by index. Voice is recorded natively
 * while the button is held, played per item, and recorded .wav files are deleted afterwards.
 */
using System;
using System.IO;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ProtoBuf;
using data;
using protocol;

//该Panel负责聊天时的数据对象展示
public class SingleChatPanel : IPanelBase
{
    /// <summary>
    /// Upper bound on how many messages the one-time preload in GetContentCount puts into
    /// memoryStoredList; older ones stay in the database and are read per index.
    /// </summary>
    private const int PRELOAD_NUM = 30;
	//当前聊天页面实例，供外部调用
	private static SingleChatPanel instance;
	/// <summary>
	/// Set in Awake and cleared in OnDestroyCallBack, so it is null whenever no chat panel is alive
	/// and callers must check it.
	/// </summary>
	public static SingleChatPanel Instance
	{
		get
		{
			return instance;
		}
	}
	/// <summary>
	/// Role id of the chat partner set by SetPlayerInfo; it is 0 until that call, and the queries,
	/// sends and read resets in this class all use it.
	/// </summary>
	public uint RoleId
	{
		get
		{
			if (roleInfo == null)
			{
				return 0;
			}
			return roleInfo.baseInfo.role_id;
		}
	}
	#region Cache Var

	SpriteLink spriteLink;
	ScrollList chatList;	//聊天列表
	UIInput inputField;	//输入
	UIButton sendBtn;	//发送

	UIButton voiceBtn;	//语音发送按钮
	UIButton changeBtn;	//文字、语音转换按钮
	UILabel voiceText;

	Transform textTran;	//文本输入框体
	Transform voiceTran;	//声波输入
	#endregion
	/// <summary>
	/// Number of messages left in the database after the preload; list indexes below it are read
	/// from the database, indexes at or above it come from memoryStoredList.
	/// </summary>
	int dbMsgCount;
	PlayerBaseInfo roleInfo;
	uint selfRoleId;

	#region RecordVariables
	//录音相关
	private bool isTextInputType = true;
	private bool isRecording = false;

	/// <summary>
	/// Makes the database preload in GetContentCount run only once per panel; after that the count
	/// grows only through memoryStoredList.
	/// </summary>
	private bool isDBMsgPreloaded = false;
	/// <summary>
	/// Preloaded messages in the reverse of the order SelectMessageDesc returned them, followed by
	/// messages appended by OnRecvMessage; entry i is list index dbMsgCount + i.
	/// </summary>
	private List<MessageData> memoryStoredList = new List<MessageData>();
	#endregion

    // 自己的游戏昵称
    private string selfRoleName = string.Empty;
    // 聊天框中的名字颜色
    private Color OTHER_NAME = new Color(100f / 255f, 1f, 0, 1f);
    private Color SELF_NAME = new Color(1f, 100f / 255f, 0, 1f);
    //聊天框中现实内容颜色
    private Color OTHER_CONTENT = new Color(0f, 0f, 0f, 1f);
    private Color SELF_CONTENT = new Color(0f, 10f / 255f, 208f / 255f, 1f);

    /// <summary>
    /// Cache of resolved messages by list index, so a database row is queried once and the same
    /// MessageData object, with its isRead flag, is reused when the item is rebuilt.
    /// </summary>
    private Dictionary<int, MessageData> tempMsgData = new Dictionary<int, MessageData>();

	// Use this for initialization
	new void Awake()
	{
		instance = this;

		spriteLink = gameObject.GetComponent<SpriteLink>();
		sendBtn = spriteLink.GetButton("sendBtn");
		// The send button starts disabled; OnInputValueChange enables it once the input holds
		// text.
		UIButtonMessage ubmsg = sendBtn.gameObject.AddComponent<UIButtonMessage>();
		ubmsg.functionName = "OnClickPrivateSend";
		ubmsg.target = gameObject;
		sendBtn.isEnabled = false;

		//代录音相关
		voiceBtn = spriteLink.GetButton("voiceBtn");
		// onPress reports both press and release, which OnPressVoiceBtn uses to start and stop
		// recording.
		UIEventListener lister = UIEventListener.Get(voiceBtn.gameObject);
		lister.onPress = OnPressVoiceBtn;
		// Starts in the state that the else branch of OnClickChangeBtn restores: voice button and
		// text transform hidden, voice transform and input field shown.
		voiceBtn.gameObject.SetActive(false);

		changeBtn = spriteLink.GetButton( "changeBtn" );
		ubmsg = UIButtonMessage.AttachUIButtonMessageForGO( changeBtn.gameObject );
		ubmsg.functionName = "OnClickChangeBtn";
		ubmsg.target = gameObject;

		textTran = spriteLink.GetTransform("text");
        textTran.gameObject.SetActive(false);

		voiceTran = spriteLink.GetTransform("voice");
		voiceTran.gameObject.SetActive(true);

		voiceText = spriteLink.GetSpriteText("voiceText");
		LanguageManager.Instance.SetSpriteTextWithStringId(voiceText, "static.sign.voiceBtn");
		//代录音结束


		UIButton closeBtn = spriteLink.GetButton("closeBtn");
		ubmsg = UIButtonMessage.AttachUIButtonMessageForGO(closeBtn.gameObject);
		ubmsg.functionName = "OnClickClose";
		ubmsg.target = gameObject;

		// The emotion button is only hidden; the variable is then reused for the back button
		// lookup.
		closeBtn = spriteLink.GetButton("emotion");
		closeBtn.gameObject.SetActive(false);
		
		closeBtn = spriteLink.GetButton("backBtn");
		ubmsg = UIButtonMessage.AttachUIButtonMessageForGO(closeBtn.gameObject);
		ubmsg.functionName = "OnClickClose";
		ubmsg.target = gameObject;

		inputField = spriteLink.GetTextField("input");
        // The character limit comes from config constant 10007; a value of 0 or below falls back
        // to Consts.CHAT_LEN_DEFAULT.
        int charLimit = (int)ConfigInstance.Instance().SCGetConstantValueById(10007);
        charLimit = charLimit>0?charLimit:Consts.CHAT_LEN_DEFAULT;
		inputField.characterLimit = charLimit;
		EventDelegate.Set(inputField.onChange, OnInputValueChange);
	}

	protected override void OnStart()
	{
		base.OnStart();
		// Opening the chat clears this partner's unviewed private count and refreshes whichever
		// message panels exist; RoleId is 0 here unless SetPlayerInfo ran first.
		ChatDataManager.Instance.ResetNotViewedPrivateChat(RoleId);
		if (MessagePanel.Instance != null)
		{
			MessagePanel.Instance.RefreshSpec();
		}

		if (MessageSubPrivate.Instance != null)
		{
			MessageSubPrivate.Instance.RefreshSpec();
		}

		chatList = spriteLink.GetScroll("list");
		// The grid pulls its items through a provider built on this panel; SetPositionToEnd then
		// scrolls to the end of the list, where the highest indexes sit.
		chatList.gridDyn.SetContentProvider(new SingleChatContentProvider(this));
		chatList.panel.SetPositionToEnd();

	}

	protected override void OnDestroyCallBack()
	{
		base.OnDestroyCallBack();
		// Clearing the static reference keeps Instance from returning a destroyed panel.
		instance = null;
	}

	#region 界面输入文本内容检查
	private void OnInputValueChange(System.Object obj)
	{
		string value = (string)obj;
		// Null or empty text disables send; any other text enables it.
		if(null != sendBtn)
		{
			if(string.IsNullOrEmpty(value))
			{
				//提交按钮不可用
				sendBtn.isEnabled = false;
			}
			else
			{   //提交按钮可以用
				sendBtn.isEnabled = true;
			}
		}
	}
	#endregion

	#region 关闭界面
	private void OnClickClose(GameObject go)
	{
		GameSceneController.Instance.DestroyGO(0, 10);
	}
	
	#endregion

	#region 发送按钮，点击事件处理
	private void OnClickPrivateSend(GameObject go)
	{
		//点击之后，将输入发送给ChatDataManager
		string inputStr = inputField.value;
		
		//发送前文本提前处理
		if(string.IsNullOrEmpty(inputStr))
		{
			return;
		}
        List<string> filters = ConfigInstance.Instance().GetAllFilter();
        // Every configured filter word is replaced wherever it occurs, in list order; for example
        // "abcabc" with the filter "bc" becomes "a**a**".
        foreach(string fil in filters)
        {
            if (inputStr.IndexOf(fil) > -1)
            {
                inputStr = inputStr.Replace(fil, "**");
            }
        }
        // Sent as a private message to the current partner with no extra data; the list itself is
        // not updated here.
        ChatDataManager.Instance.SendMsg(EMessageType.MT_Private,
        RoleId, inputStr, null, null, null, string.Empty);

		inputField.value = string.Empty;
	}
	#endregion

	#region 界面上设置对方信息
	public void SetPlayerInfo(PlayerBaseInfo info)
	{
		// A null info is ignored and the previous partner stays in place.
		if(info == null)
		{
			return;
		}
		
		roleInfo = info;
		// The title is set only when Awake has already cached spriteLink; otherwise only roleInfo
		// is stored.
		if(spriteLink != null)
		{
			UILabel titleText = spriteLink.GetSpriteText("title");
			object[] args = { Utility.GetStringFromUnicode(info.baseInfo.nick) };
			LanguageManager.Instance.SetSpriteTextWithStringId(titleText, "chat.pri.talkWithTitle", args);
		}
	}
	#endregion

	private void OnClickChangeBtn( GameObject go )
	{
		// Each branch sets all four objects together, so the visible controls stay in step with
		// isTextInputType.
		if(isTextInputType)
		{
			isTextInputType = false;
			textTran.gameObject.SetActive( true );
			voiceTran.gameObject.SetActive( false );
			voiceBtn.gameObject.SetActive( true );
			inputField.gameObject.SetActive( false );
		}
		else
		{
			isTextInputType = true;
			textTran.gameObject.SetActive( false );
			voiceTran.gameObject.SetActive( true );
			voiceBtn.gameObject.SetActive( false );
			inputField.gameObject.SetActive( true );
		}
	}

	#region 语音消息发送
	//语音发送按钮长按事件
	protected void OnPressVoiceBtn(GameObject go, bool isPressed)
	{
		// Press starts recording; release stops it only after 0.5 seconds through
		// WaitAndStopRecord, so even a short tap records for that long.
		if(isPressed)	//长按开始录音
		{
			StartRecord();
		}
		else
		{
			//记录的最小时间为0.5秒
			StartCoroutine(WaitAndStopRecord(0.5f));
		}
	}

	/// <summary>
	/// Runs on this panel's coroutine; if the panel's object is destroyed first, the coroutine ends
	/// with it and StopRecord does not run.
	/// </summary>
	IEnumerator WaitAndStopRecord(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		StopRecord();
	}

	void StartRecord()
	{
		// isRecording blocks a second start while a recording is running, including a press during
		// the 0.5 second stop delay.
		if(!isRecording)
		{
			isRecording = true;
			LanguageManager.Instance.SetSpriteTextWithStringId(voiceText, "static.sign.loosen");
			//添加录音代码
			GameSceneController.Instance.ShowAnim(Consts.GamePrefabPath + Consts.GM_054Record_Ani);

			// Recordings are kept in a per-role AV folder under the data path, keyed by the local
			// player's role id, and the folder is created if it is missing.
			string amrFilePath = Utility.GetDataPath() + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_RoleId) + "/AV";
			if(!Directory.Exists(amrFilePath))
			{
				Directory.CreateDirectory(amrFilePath);
			}
			string amrFile = Consts.AU_TemporaryFile;    //发送文件名称，后面发送需要使用
			// The native recorder starts only on iOS and Android; on other platforms only the
			// label and animation change.
			if(Application.platform == RuntimePlatform.IPhonePlayer ||  Application.platform == RuntimePlatform.Android)
			{
				NativeInterface.AVAudioRecorderIphone_Wrapper(amrFilePath, amrFile);
			}
		}
	}

	void StopRecord()
	{
		// Skipped unless a recording was started; the label and recording animation are reset
		// before the native stop and send calls for the partner's role id.
		if(isRecording)
		{
			isRecording = false;
			LanguageManager.Instance.SetSpriteTextWithStringId(voiceText, "static.sign.voiceBtn");
			//添加停止录音代码
			GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_ANIM);
			NativeInterface.AVAudioRecorderStop_Wrapper((int)RoleId);

			NativeInterface.AVAudioRecorderSend_Wrapper((int)RoleId, 3);
		}
	}

	#endregion

	/// <summary>
	/// On the first call this loads up to PRELOAD_NUM messages into memory and keeps the rest as
	/// dbMsgCount. For example, 100 stored messages give 30 in memory, a dbMsgCount of 70 and a
	/// count of 100, and each message that OnRecvMessage appends later adds one.
	/// </summary>
	public int GetContentCount()
	{
		//优先加载数据库数据
		if(!isDBMsgPreloaded)
		{
            memoryStoredList.Clear();
			List<MessageData> temp = ChatDataManager.Instance.SelectMessageDesc(EMessageType.MT_Private, PRELOAD_NUM, RoleId);
            // Total stored private messages with this partner minus the preloaded ones; with fewer
            // than 30 stored, all are preloaded and dbMsgCount becomes 0.
            dbMsgCount = ChatDataManager.Instance.GetMessageCount(EMessageType.MT_Private, RoleId);
            dbMsgCount -= temp.Count;
			
			int preloadCount = temp.Count;
			// Reversed copy: the last message returned becomes memoryStoredList[0].
			for (int i = preloadCount - 1; i >= 0; i--)
            {
				memoryStoredList.Add(temp[i]);
			}

			isDBMsgPreloaded = true;
		}
		return dbMsgCount + memoryStoredList.Count;
	}

	/// <summary>
	/// Resolves an index from the cache first, then by a single-row database read for indexes below
	/// dbMsgCount, then from memoryStoredList at index - dbMsgCount. With a dbMsgCount of 70, index
	/// 5 reads one row at offset 5 and index 72 returns memoryStoredList[2].
	/// </summary>
	MessageData GetMessageData(int index)
	{
		if (tempMsgData.ContainsKey(index))
        {
            return tempMsgData[index];
        }

		MessageData md = null;
		if (index < dbMsgCount)
		{
            var dbData = ChatDataManager.Instance.SelectMessageRange(EMessageType.MT_Private, index, 1, RoleId);
            // Any result other than exactly one row leaves md null.
            if (dbData.Count == 1)
            {
                md = dbData[0];
            }
		}
		else if(index - dbMsgCount < memoryStoredList.Count)
		{
            md = memoryStoredList[index - dbMsgCount];
		}

        // An unresolved index is logged and returns null without being cached, so a later call
        // tries again.
        if (md == null)
        {
            Debug.LogError(string.Format("Message data not got, index: {0}, dbMsgCount: {1}", index, dbMsgCount));
            return md;
        }
        tempMsgData[index] = md;

        return md;
    }

    /// <summary>
    /// True while a voice clip plays; PlayOneRecord sets it and WaitAndDealRecorder clears it after
    /// the clip's length.
    /// </summary>
    bool isPlaying = false;
	/// <summary>
	/// Builds one pooled chat item for a list index. isFromRemote is true when the sender equals
	/// the local player's role id, so its branches handle the player's own messages: the name,
	/// level, VIP tag and portrait come from the local hero, otherwise from roleInfo. Plain
	/// messages show processed text, and messages with add_info become voice items filled from
	/// their JSON.
	/// </summary>
	public GameObject FetchGO(int index)
	{
        // 聊天内容的初始与刷新动作
        // 区分自己与他人 显示所有可能的内容，如玩家名、等级、头像、消息区分音频与文字类型等。
        var md = GetMessageData(index);

        // 判断信息发送人的角色ID与本地玩家一致，则认为是本地玩家发送的信息
        bool isFromRemote = (md.msg.sender == HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_RoleId));
		
		// 该处资源尽量在预实例化时加载完
		GameObject go = PoolManager.Instance().FetchObj(Consts.GamePrefabPath + Consts.GM_021XiaoXi_SiLiao_Res);
		go.name = "spc " + index;
		SpriteLink itemLink = go.GetComponent<SpriteLink>();
		// Hidden first so that a reused pooled item does not keep a voice button; voice messages
		// turn it back on below.
		itemLink.GetButton("voice").gameObject.SetActive(false);

        // 文字信息的显示设置即可，声音信息按钮需要添加后处理方法。
        LanguageManager.Instance.SetSpriteText(itemLink.GetSpriteText("timestamp"), Utility.UTCToTimeString((int)md.msg.timestamp, "HH:mm:ss"));

        UILabel tmlab = itemLink.GetSpriteText("name");

        RoleBase rb = null;
		string iconurl = string.Empty;
		// 玩家VIP等级文字集合
		uint vipLevel = 0;
		// A VIP tag is shown only when config constant 36 is non-zero and the level is above 0;
		// level 3 gives "Name [ff0000](V3)[-] :" in colour markup.
		bool bRemoteCanBeVip = ((int)ConfigInstance.Instance().GetConstantFloatValue(36) == 0) ? false : true;
		// 角色昵称必须在前，为与其他内容分割开，一般使用冒号进行分割，该字符串会根据聊天情况实时变动
		string nickWithoutVIP = string.Empty;
		if (isFromRemote)
		{
            tmlab.color = SELF_NAME;

            // 本地玩家的等级显示
			itemLink.GetSpriteText("lv").text = "" + HeroData.Instance.HeroLevel;
			// 本地玩家VIP等级的显示
			vipLevel = ConfigInstance.Instance().GetMyVIPLV();
			if (vipLevel > 0 && bRemoteCanBeVip)
			{
				nickWithoutVIP = " [ff0000](V" + vipLevel + ")[-]";
			}
			LanguageManager.Instance.SetSpriteText(tmlab, Utility.GetStringFromUnicode(HeroData.Instance.HeroName) + nickWithoutVIP + " :");

			rb = ConfigInstance.Instance().GetRole( ConfigInstance.Instance().GetRoleImageId(
				HeroData.Instance.GetHeroWarrior().warrior.GetIntProp(data.EWarriorIntProps.WarriorIntProps_Job), 
				HeroData.Instance.GetHeroWarrior().warrior.GetIntProp(data.EWarriorIntProps.WarriorIntProps_Gender), 
				HeroData.Instance.HeroLevel ) );

			iconurl = HeroData.Instance.HeroIcon;
		}
		else
		{
            tmlab.color = OTHER_NAME;

            // 显示远端玩家等级
			itemLink.GetSpriteText("lv").text = "" + roleInfo.baseInfo.level;
			// 远端玩家VIP等级的显示
			vipLevel = md.msg.vip;
			if (vipLevel > 0 && bRemoteCanBeVip)
			{
				nickWithoutVIP = " [ff0000](V" + vipLevel + ")[-]";
			}
			LanguageManager.Instance.SetSpriteText(tmlab, Utility.GetStringFromUnicode(roleInfo.baseInfo.nick) + nickWithoutVIP + " :");
			rb = ConfigInstance.Instance().GetRole(ConfigInstance.Instance().GetRoleImageId(roleInfo.baseInfo.job,
				roleInfo.baseInfo.gender, roleInfo.baseInfo.level));
			iconurl = roleInfo.baseInfo.icon;
		}

		//设置图标显示
		UISprite sprite = itemLink.GetPackedSprite("icon");
		// The configured role icon is set first, and when an icon URL exists, ImageManager loads
		// it and OnImageLoaded puts it on this same sprite.
		if (rb != null)
		{
			IconDynAtlasManager.Instance.SetSprite(sprite, rb.iconAtlasPath, rb.iconSpriteName);
			if (!string.IsNullOrEmpty(iconurl))
			{
				ImageManager.Instance.GetTexture(iconurl, OnImageLoaded, sprite);
			}
		}

		tmlab = itemLink.GetSpriteText("content");
		if (isFromRemote)
		{
            tmlab.color = SELF_CONTENT;
		}
		else
		{
            tmlab.color = OTHER_CONTENT;
		}
		// 内容文本过处理之前，尝试提取附属信息，并根据消息的其他属性进行分类显示
        if (string.IsNullOrEmpty(md.msg.message.add_info))
		{
			// Without add_info, the message is plain text passed through
			// ChatDataManager.ProccessMessageData.
			LanguageManager.Instance.SetSpriteText(tmlab, ChatDataManager.ProccessMessageData(md.msg.message));
		}
		else
		{
			// A non-empty add_info marks a voice message whose JSON must hold voiceText,
			// voiceFile, voiceTime and voiceType, with fightType optional; uint.Parse throws if a
			// number does not parse.
			itemLink.GetButton("voice").gameObject.SetActive(true);
			tmlab.text = string.Empty;
			
			//1:语音文本 2:语音文件名 3:录音时长 4:类型
			
			// 解析json数据
			IDictionary decodedObject = (IDictionary)MiniJSON.jsonDecode(md.msg.message.add_info);
			
			// If decoding yields nothing, null is returned in place of the item.
			if (decodedObject == null)
			{
				Debug.LogWarning("Authen failed. Json data returns null. Maybe format error.");
				return null;
			}
			
			string voiceText = decodedObject["voiceText"].ToString();
			// Only the file name part is kept, so the file is looked up in the local per-role AV
			// folder.
			string voiceFile = Path.GetFileName(decodedObject["voiceFile"].ToString());
			uint voiceTime = uint.Parse(decodedObject["voiceTime"].ToString());
			uint voiceType = uint.Parse(decodedObject["voiceType"].ToString());

            uint fightType = 0;
            if (decodedObject.Contains("fightType"))
                fightType = uint.Parse(decodedObject["fightType"].ToString());

			string amrFilePath = Utility.GetDataPath() + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_RoleId) + "/AV";
			if(!Directory.Exists(amrFilePath))
			{
				Directory.CreateDirectory(amrFilePath);
			}
			string amrFile = amrFilePath + "/" + voiceFile;     //语音名字
			// A missing local file starts a download by file name and voice type.
			if (!File.Exists(amrFile))
				NdInterface.Instance().DownloadAmrFileFromWeb(voiceFile, voiceType, null);

			// Without transcript text the label stays empty and the button moves to the left
			// position; with text, the button goes to the right.
			if (string.IsNullOrEmpty(voiceText))
			{
				UnityEngine.Debug.Log("the chatItem is " + go);
				itemLink.GetButton("voice").transform.localPosition = new Vector3(-260, -50, 0);
			}
			else
			{
                // For the player's own fight-linked messages, the label uses a fixed string id per
                // fight type, with the generic PvP string for any other type; otherwise voiceText
                // itself is used as the string id.
                if (fightType != 0 && isFromRemote)
                {
                    string key = string.Empty;
                    switch ((FightType)fightType)
                    {
                        case FightType.JoustFight:
                            key = "static.voice.joust.isSelf";
                            break;
                        case FightType.Rob:
                            key = "static.voice.rob.isSelf";
                            break;
                        case FightType.Revenge:
                            key = "static.voice.revenge.isSelf";
                            break;
                        case FightType.WrestSlot:
                            key = "static.voice.wrestSlot.isSelf";
                            break;
                        case FightType.CounterAttack:
                            key = "static.voice.counterAttack.isSelf";
                            break;
                        case FightType.SwordArena:
                            key = "static.voice.swordArena.isSelf";
                            break;
                        default:
                            key = "static.voice.pvp.isSelf";
                            break;
                    }

                    LanguageManager.Instance.SetSpriteTextWithStringId(tmlab, key);
                }
                else
                    LanguageManager.Instance.SetSpriteTextWithStringId(tmlab, voiceText);
                itemLink.GetButton("voice").transform.localPosition = new Vector3(200, -50, 0);
			}

			// The unread tip shows only on the partner's voice messages that have not been played.
			if (md.isRead || isFromRemote)
			{
				itemLink.GetTransform("tip").gameObject.SetActive(false);
			}
			else
			{
				itemLink.GetTransform("tip").gameObject.SetActive(true);
			}

			// The length is shown in seconds followed by a double quote, for example 12".
			itemLink.GetSpriteText("time").text = "" + voiceTime + "\"";

            UISpriteAnimation anim = itemLink.GetTransform("anim").GetComponent<UISpriteAnimation>();
            anim.enabled = false;

            UIButton btn = itemLink.GetButton("voice");
			UIButtonMessage ubm = UIButtonMessage.AttachUIButtonMessageForGO(btn.gameObject);
			ubm.functionName = "PlayOneRecord";
			ubm.target = gameObject;
			// PlayOneRecord reads this array by position, so the order voiceFile, voiceTime,
			// itemLink, md must stay in step with it.
			ubm.data = new object[]{voiceFile, voiceTime, itemLink, md};
		}

		return go;
	}

	void OnImageLoaded(UIAtlasDyn atlas, string spriteName, System.Object obj)
	{
		// obj is the sprite passed to GetTexture; null leaves nothing to update.
		if (obj == null)
			return;
		UISprite sprite = (UISprite)obj;
		sprite.atlas = atlas;
		sprite.spriteName = spriteName;
	}
    
    //播放语音文字
	void PlayOneRecord(GameObject go)
	{
		// The message is marked read before the isPlaying check, so a click during another clip
		// still marks it read but plays nothing; the cached MessageData keeps the flag when the
		// item is rebuilt.
		object[] spritelink = go.GetComponent<UIButtonMessage>().data as object[];
		string voiceFile = spritelink[0].ToString();
		uint voiceTime = (uint)spritelink[1];
		SpriteLink buttonLink = spritelink[2] as SpriteLink;
        MessageData md = spritelink[3] as MessageData;

        // aready read on voice
		md.isRead = true;

		if (isPlaying)
		{
			return;
		}

        isPlaying = true;

        UISpriteAnimation anim = buttonLink.GetTransform("anim").GetComponent<UISpriteAnimation>();
        anim.enabled = true;

		//添加Unity播放语音代码
		string amrFilePath = Utility.GetDataPath() + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_RoleId) + "/AV";
		string amrFile = amrFilePath + "/" + voiceFile;
		// Playback runs only on Android and iOS, while the read status and the timer run on every
		// platform.
		if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			NativeInterface.AVAudioRecorderPlay_Wrapper(amrFile);
		}

		// The stored read flag is updated as well, so the state survives a reload of the list.
		ChatDataManager.Instance.UpdatePrivateVoiceReadStatus(md.id);
		StartCoroutine(WaitAndDealRecorder(voiceTime, buttonLink));
	}

    /// <summary>
    /// 语音消息的显示动作
    /// 单次音频播放，用户不能再次按下播放按键
    /// </summary>
    IEnumerator WaitAndDealRecorder(uint waitTime, SpriteLink oneLink)
    {
        // Waits the clip's recorded length in seconds before resetting the item.
        float duration = (float)waitTime;
        yield return new WaitForSeconds(duration);
        SoundManager.Instance().SetMusicVolume(SoundManager.MUSIC_VOLUME, true);
        // Clearing the flag lets the next clip play.
        isPlaying = false;
        Debug.Log("play is over....");
        SoundManager.Instance().SetMusicVolume(SoundManager.MUSIC_VOLUME, true);

        UISpriteAnimation anim = oneLink.GetTransform("anim").GetComponent<UISpriteAnimation>();
        // Leaves the animation on its last frame and stops it.
        anim.Reset(anim.frames - 1, true);
        anim.enabled = false;

		oneLink.GetTransform("tip").gameObject.SetActive(false);
        //删除文件
		string amrFilePath = Utility.GetDataPath() + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_RoleId) + "/AV";
		DirectoryInfo di = new DirectoryInfo(amrFilePath);
		// Deletes every .wav file in the role's AV folder; files with other extensions are kept.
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
    }

	public void InitGO(int index)
	{

	}

	public void ReleaseGO(GameObject go)
	{
		// Returns the item to the pool that FetchGO took it from.
		PoolManager.Instance().ReleaseObj(go);
	}

	/// <summary>
	/// 消息响应通知
	/// </summary>
	/// <param name="md">Md.</param>
	/// <param name="isLocal">If set to <c>true</c> is local.</param>
	public void OnRecvMessage(MessageData md, bool isLocal)
	{
		// The bottom state is read before the list grows, so it reflects what the user was
		// viewing.
		bool scrolled2Bottom = chatList.gridDyn.IsAtMostBottom();
		bool scrolled2Top = chatList.gridDyn.IsAtMostTop();
		selfRoleId = (uint)HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_RoleId);
		// A message from the local player is added only when isLocal is true; a partner's message
		// is always added.
		bool isFrBsc = md.msg.sender == selfRoleId;
		if (isLocal || !isFrBsc)
		{
			memoryStoredList.Add(md);
		}
		// When the view was not at the bottom, the count still grows but the shown items are left
		// as they are.
		if (scrolled2Bottom)
		{
			chatList.gridDyn.ReInitAllShowedItems(1);
		}
	}
}
