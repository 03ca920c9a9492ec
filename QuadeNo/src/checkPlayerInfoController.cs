/*
 * Shows a modal profile for another player. It covers friend, revenge and chat buttons keyed to
 * the hero id, cards for the non-hero warriors in the formation, the text and voice signature, and
 * base info fetched asynchronously. SetInfo must be called before OnStart, which reads both player
 * and hero. Buttons reach private handlers by name through UIButtonMessage and carry their
 * argument in its data field. Playing the voice signature sets isPlaying and starts a coroutine.
 * That coroutine clears the flag after the recorded length, then deletes the .wav files in the
 * local AV folder.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using protocol;
using data;
using UnityEngine;

public class CheckPlayerInfoController : IPanelBase
{
    private PlayerAllInfo player = null;
    private PBHero hero = null;
    /// <summary>
    /// Stores the viewed player's full info and hero. OnStart, RefreshSpec and the voice handlers
    /// all dereference them.
    /// </summary>
    public void SetInfo(PlayerAllInfo _player, PBHero _hero)
    {
        player = _player;
        hero = _hero;
    }

    /// <summary>
    /// Static reference to the live panel. It is set in Awake and cleared in OnDestroyCallBack.
    /// </summary>
    private static CheckPlayerInfoController instance;
    public static CheckPlayerInfoController Instance
    {
        get { return instance; }
    }

    private SpriteLink spriteLink;
    private void Awake()
    {
        instance = this;
        spriteLink = base.gameObject.GetComponent<SpriteLink>();
        // The empty-formation notice starts hidden. OnStart shows it only when no non-hero warrior
        // is found.
        spriteLink.GetTransform("without").gameObject.SetActive(false);
    }

    protected override void OnStart()
    {
        // The playback animation stays hidden until OnClickPlayVoiceSign shows it.
        spriteLink.GetPackedSprite("anim").gameObject.SetActive(false);

        //Close Button
        UIButtonMessage mmsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("close").gameObject);
        mmsg.target = base.gameObject;
        mmsg.functionName = "OnClickCloseModelGO";

        //Respect && DelFriend
        UILabel name = spriteLink.GetSpriteText("btn");
        // The label and handler follow HasRespect for hero.id. RefreshSpec repeats this same rule
        // later.
        if (HeroData.Instance.HasRespect(hero.id))
        {
            LanguageManager.Instance.SetSpriteTextWithStringId(name, "chat.world.del");

            mmsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("friend").gameObject);
            mmsg.functionName = "OnClickDelFriend";
            mmsg.target = base.gameObject;
            mmsg.data = hero.id;
        }
        else
        {
            LanguageManager.Instance.SetSpriteTextWithStringId(name, "chat.world.add");

            mmsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("friend").gameObject);
            mmsg.functionName = "OnClickAddFriend";
            mmsg.target = base.gameObject;
            mmsg.data = hero.id;
        }

        //Revenge
        mmsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("revenge").gameObject);
        mmsg.target = base.gameObject;
        mmsg.functionName = "OnClickRevenge";
        // The revenge button carries only the hero id, which OnClickRevenge hands to the fight
        // controller.
        mmsg.data = hero.id;

        //Private Chat
        mmsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("chat").gameObject);
        mmsg.functionName = "OnClickPrivateChat";
        mmsg.target = base.gameObject;
        mmsg.data = hero.id;

        List<object> allWarriors = new List<object>();
        // Collects template ids from the formation values and skips the one equal to the hero
        // warrior's template id. For example, values {heroTemplate, 101, 102} leave [101, 102].
        foreach (var element in player.allInfo.GetFormation().fightWarriors.Values)
        {
            uint fightWarriorId = (uint)element;
            if (fightWarriorId == player.allInfo.GetHeroWarrior().warrior.templateId)
            {
                //不处理主角
                continue;
            }
            allWarriors.Add(fightWarriorId);
        }

        if (allWarriors.Count <= 0)
        {
            spriteLink.GetTransform("without").gameObject.SetActive(true);
        }

        uint cantainWarriorNum = 0;
        // Looks up the level template for the viewed hero's level. When none exists the method
        // returns here, so no cards, signature or base info get filled.
        LevelTemplate template = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Level) as LevelConfig).GetLevelTemplateByLevel(player.allInfo.HeroLevel);
        if (template == null)
        {
            return;
        }
        cantainWarriorNum = template.maxFighter - 1;

        // Fills cards in order from the collected ids. For example, 3 cards and 2 ids give icons
        // and click bindings to cards 0 and 1 and hide card 2.
        Transform[] warriorCards = spriteLink.GetTransformArr("card");
        for (int i = 0; i < warriorCards.Length; ++i)
        {
            UISprite icon = warriorCards[i].FindChild("Icon").GetComponent<UISprite>();

            UISprite bg = warriorCards[i].FindChild("Quality").GetComponent<UISprite>();

            if (i >= allWarriors.Count)
            {
                warriorCards[i].gameObject.SetActive(false);
            }
            else
            {
                //将武将头像设置为出战武将
                uint warriorId = (uint)allWarriors[i];
                WrapWarrior warriorWrap = player.allInfo.GetWarriorById(warriorId);

                ItemBase itemBase = ConfigInstance.Instance().GetItem(warriorId);
                // A template id with no item config skips the card but leaves it visible and
                // without a click binding.
                if (null == itemBase)
                {
                    continue;
                }
                uint quality = itemBase.Quality;
                IconDynAtlasManager.Instance.SetSprite(icon, itemBase.m_AtlasPath, itemBase.m_SpriteName);
                UIHelper.SetQualitySpriteByQuality(bg, quality);

                mmsg = UIButtonMessage.AttachUIButtonMessageForGO(warriorCards[i].gameObject);
                mmsg.target = base.gameObject;
                mmsg.functionName = "OnClickCheckAllInfo";
                // Element order matters: OnClickCheckAllInfo reads index 0 as the PlayerAllInfo
                // and index 1 as the template id.
                mmsg.data = new object[] { player, warriorId };
            }
        }

        ShowPlayerSignInfo();

        //查询好友的玩家基础信息
        LocalCacheInfoController.Instance.GetPlayerBaseInfo(hero.id, OnPlayerBaseInfoGot, null);
    }

    protected override void OnDestroyCallBack()
    {
        base.OnDestroyCallBack();
        instance = null;
    }

    /// <summary>
    /// Rebinds the friend button with the same rule as OnStart, so its label and handler match
    /// HasRespect after the relation changes.
    /// </summary>
    public override void RefreshSpec()
    {
        base.RefreshSpec();
        UILabel name = spriteLink.GetSpriteText("btn");
        UIButtonMessage mmsg = null;
        if (HeroData.Instance.HasRespect(hero.id))
        {
            LanguageManager.Instance.SetSpriteTextWithStringId(name, "chat.world.del");

            mmsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("friend").gameObject);
            mmsg.functionName = "OnClickDelFriend";
            mmsg.target = base.gameObject;
            mmsg.data = hero.id;
        }
        else
        {
            LanguageManager.Instance.SetSpriteTextWithStringId(name, "chat.world.add");

            mmsg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("friend").gameObject);
            mmsg.functionName = "OnClickAddFriend";
            mmsg.target = base.gameObject;
            mmsg.data = hero.id;
        }
    }

    private void ShowPlayerSignInfo()
    {
        string signStr = player.allInfo.GetRoleStringVarsInRolePropertiesTransfer(data.ERoleStringVars.RV_STR_TextSignature);
        // An empty or null signature fills the static.sign text with the placeholder string
        // instead.
        if (String.IsNullOrEmpty(signStr))
        {
            LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("sign"), "static.sign",
                                                               LanguageManager.Instance.GetTextById("static.sign.textNull"));
        }
        else
        {
            LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("sign"), "static.sign", signStr);
        }
        //语音
        string voice = player.allInfo.GetRoleStringVarsInRolePropertiesTransfer(data.ERoleStringVars.RV_STR_VoiceSignature);
        uint length = player.allInfo.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_VoiceSignatureLength);

        // Length is unsigned, so length <= 0 means exactly zero. The zero display is used only
        // when the file name is empty and the length is zero; otherwise the download and binding
        // branch runs.
        if (String.IsNullOrEmpty(voice) && length <= 0)
        {
            spriteLink.GetSpriteText("voiceTime").text = "0\"";
        }
        else
        {
            // The folder path is built from the data path and the local player's own role id, not
            // the viewed player's. The folder is created if missing.
            string dirPath = Utility.GetDataPath() + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_RoleId) + "/AV";
            if (!Directory.Exists(dirPath))
            {
                Directory.CreateDirectory(dirPath);
            }
            string Path = dirPath + "/" + voice;
            // A download starts only when no file with that name exists. The label and button are
            // set without waiting for it.
            if (!File.Exists(Path))
            {
                NdInterface.Instance().DownloadAmrFileFromWeb(voice, 1);
            }
            // Shows the length followed by a double quote; for example, length 5 displays 5".
            spriteLink.GetSpriteText("voiceTime").text = "" + length + "\"";

            UIButton mBut = spriteLink.GetButton("voice");
            UIButtonMessage mBtnMsg = UIButtonMessage.AttachUIButtonMessageForGO(mBut.gameObject);
            mBtnMsg.functionName = "OnClickPlayVoiceSign";
            mBtnMsg.target = base.gameObject;
        }
    }

    /// <summary>
    /// Fills the header from the fetched base info: id, nickname, level, VIP badge, price and
    /// portrait.
    /// </summary>
    public void OnPlayerBaseInfoGot(PlayerBaseInfo info, object obj)
    {
        if (info == null)
        {
            return;
        }
        ItemBase item = ConfigInstance.Instance().GetItem(info.baseInfo.template_id);
        //英雄Id
        spriteLink.GetSpriteText("ID").text = "ID:" + info.baseInfo.role_id;

        //战队名称
        UILabel name = spriteLink.GetSpriteText("name");
        // The nickname is converted with GetStringFromUnicode before it is displayed.
        LanguageManager.Instance.SetSpriteText(name, Utility.GetStringFromUnicode(info.baseInfo.nick));

        //等级
        UILabel lvLabel = spriteLink.GetSpriteText("lv");
        LanguageManager.Instance.SetSpriteTextWithStringId(lvLabel, "lvAppend", info.baseInfo.level);

        //vip等级
        UILabel vipLabel = spriteLink.GetSpriteText("vip");
        // The VIP badge is shown only for a level above zero. At zero the whole badge is hidden
        // and its label is left untouched.
        if (info.baseInfo.vip_level > 0)
        {
            spriteLink.GetTransform("vipTran").gameObject.SetActive(true);
            vipLabel.text = "" + info.baseInfo.vip_level;
        }
        else
        {
            spriteLink.GetTransform("vipTran").gameObject.SetActive(false);
        }

        //天梯声望
        spriteLink.GetSpriteText("price").text = "" + info.baseInfo.price;

        //头像
        RoleBase roleBase = ConfigInstance.Instance().GetRole(ConfigInstance.Instance().GetRoleImageId(info.baseInfo.job, info.baseInfo.gender, info.baseInfo.level));
        // The default portrait comes from the role config chosen by job, gender and level. It is
        // set first, so the portrait is filled even when no custom icon exists.
        UISprite heroImage = spriteLink.GetPackedSprite("hero");
        IconDynAtlasManager.Instance.SetSprite(heroImage, roleBase.iconAtlasPath, roleBase.iconSpriteName);

        //头像
        string icon = info.baseInfo.icon;
        //如果有头像时替换头像
        if (!string.IsNullOrEmpty(icon))
        {
            // A custom icon replaces the default asynchronously. The sprite is passed as the state
            // object that OnImageLoaded casts back.
            ImageManager.Instance.GetTexture(icon, OnImageLoaded, heroImage);
        }
    }

    private void OnImageLoaded(UIAtlasDyn atlas, string spriteName, object obj)
    {
        // obj is the heroImage sprite passed to GetTexture, so the cast holds for calls made from
        // OnPlayerBaseInfoGot.
        UISprite sprite = (UISprite)obj;
        sprite.atlas = atlas;
        sprite.spriteName = spriteName;
    }

    //关闭模态对话框
    private void OnClickCloseModelGO()
    {
        // Closes the modal dialog on GS_UI_MODULE_2.
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE_2);
    }

    private void OnClickCheckAllInfo(UnityEngine.GameObject go)
    {
        // Closes this dialog first, then opens the warrior detail prefab on GS_UI_MODULE_2 with
        // the player and template id taken from the button data.
        OnClickCloseModelGO();
        object[] objs = go.GetComponent<UIButtonMessage>().data as object[];
        PlayerAllInfo playerInfo = (PlayerAllInfo)objs[0];
        uint templateId = (uint)objs[1];
        GameObject modelGO = UnityEngine.Object.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_005DiZi_Other)) as GameObject;
        GameSceneController.Instance.ShowGO(0, GameSceneController.ANCHOR_LAYER.GS_UI_MODULE_2, modelGO);
        PlayerWarriorDetailPanel playerWarriorDetailPanel = modelGO.GetComponent<PlayerWarriorDetailPanel>();
        playerWarriorDetailPanel.WarriorTemplateId = templateId;
        playerWarriorDetailPanel.NowPlayerInfo = playerInfo;
    }

    //复仇
    private void OnClickRevenge(GameObject go)
    {
        // Starts a revenge fight with the boxed hero id from the button data. The dialog stays
        // open.
        FightController.Instance.StartFight(FightType.Revenge, go.GetComponent<UIButtonMessage>().data);
    }

    //删除好友
    private void OnClickDelFriend(UnityEngine.GameObject go)
    {
        UIButtonMessage mmessage = go.GetComponent<UIButtonMessage>();
        uint role_id = (uint)mmessage.data;

        //Protocol
        CGDespiseReq req = new CGDespiseReq();
        req.role_id = role_id;
        GSNetManager.Instance.SendData("protocol.CGDespiseReq", req);

        // Closes this dialog: GS_UI_MODULE is the layer OnClickCloseModelGO closes as GS_UI_MODULE_2.
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
    }

    //关注
    private void OnClickAddFriend(UnityEngine.GameObject go)
    {
        UIButtonMessage mmessage = go.GetComponent<UIButtonMessage>();
        uint role_id = (uint)mmessage.data;

        //Protocol
        GSNetManager.Instance.SendRespectReq(role_id);

        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
    }

    //私聊
    private void OnClickPrivateChat(UnityEngine.GameObject go)
    {
        UIButtonMessage mmessage = go.GetComponent<UIButtonMessage>();
        uint role_id = (uint)mmessage.data;

        // The base info arrives after the dialog is closed below. The chat panel opens from the
        // callback on GS_UI_MODULE_3.
        LocalCacheInfoController.Instance.GetPlayerBaseInfo(role_id, OnPlayerBaseInfoGotForOpeningPrivateChat, null);

        OnClickCloseModelGO();
    }

    //用于打开到指定的私聊会话
    private void OnPlayerBaseInfoGotForOpeningPrivateChat(PlayerBaseInfo info, object obj)
    {
        //开启新界面
        GameObject modelGO = UnityEngine.Object.Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_021XiaoXi_SiLiao)) as GameObject;
        GameSceneController.Instance.ShowGO(0, GameSceneController.ANCHOR_LAYER.GS_UI_MODULE_3, modelGO);
        SingleChatPanel panel = modelGO.GetComponent<SingleChatPanel>();
        panel.SetPlayerInfo(info);
    }

    /// <summary>
    /// Blocks overlapping playback. It is set on click and cleared only after WaitAndDealRecorder's
    /// wait ends.
    /// </summary>
    private bool isPlaying = false;
    //播放签名语音Button事件
    private void OnClickPlayVoiceSign(UnityEngine.GameObject go)
    {

        if (isPlaying)
        {
            return;
        }
        isPlaying = true;

        spriteLink.GetPackedSprite("anim").gameObject.SetActive(true);
        string voice = player.allInfo.GetRoleStringVarsInRolePropertiesTransfer(data.ERoleStringVars.RV_STR_VoiceSignature);
        uint length = player.allInfo.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_VoiceSignatureLength);
        // Rebuilds the same AV folder path as ShowPlayerSignInfo, so playback targets the file
        // checked or downloaded there.
        string dirPath = Utility.GetDataPath() + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_RoleId) + "/AV";
        string Path = dirPath + "/" + voice;
        // Native playback runs only on Android and iPhone. On other platforms only the animation
        // and the timer run.
        if(Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer){
            NativeInterface.AVAudioRecorderPlay_Wrapper(Path);
        }
        // The coroutine waits for the recorded length in seconds before resetting the flag and the
        // animation.
        StartCoroutine(WaitAndDealRecorder(length));
    }

    IEnumerator WaitAndDealRecorder(uint waitTime)
    {
        float duration = (float)waitTime;
        // A length of 0 gives a zero-second wait, so the reset and cleanup run almost at once.
        yield return new WaitForSeconds(duration);
        //重新打开音乐
        SoundManager.Instance().SetMusicVolume(SoundManager.MUSIC_VOLUME);
        isPlaying = false;

        Debug.Log("play is over....");
        //重新打开音乐
        SoundManager.Instance().SetMusicVolume(SoundManager.MUSIC_VOLUME);

        //删除本地录制的声音
        if (spriteLink != null)
        {
            // Hides the animation only while spriteLink is still set.
            spriteLink.GetPackedSprite("anim").gameObject.SetActive(false);
        }
        string amrFilePath = Utility.GetDataPath() + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(data.ERoleIntVars.RV_INT_RoleId) + "/AV";

        // ShowPlayerSignInfo creates this folder before it binds the voice button, so the folder
        // exists when playback starts from that button.
        DirectoryInfo di = new DirectoryInfo(amrFilePath);
        FileInfo[] fi = di.GetFiles();
        // An empty folder ends the coroutine with nothing to delete.
        if (fi.Length == 0)
        {
            yield break;
        }
        foreach (FileInfo file in fi)
        {
            // Only files whose extension is exactly ".wav" are deleted; the comparison is
            // case-sensitive, and files with other extensions are kept.
            if (file.Extension == ".wav")
            {
                file.Delete();
            }
        }
    }

}
