/*
 * Sets up and animates one player character on the map from the PlayerBaseInfo passed to Init.
 * Init picks a role config from job, gender and level, fills the title, name and VIP labels
 * through the SpriteLink on the same GameObject, builds the bone-animation model under the char
 * anchor and starts Idle. PlayAnim records each requested state in lastAnim together with how long
 * it should last, and OnUpdate reads that state every frame to alternate between the looped idle
 * clip and random idle clips, or to add a dust effect while walking. OnAwake marks the character
 * as another player; MapHero overrides that type after calling it.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using data;

/// <summary>
/// mapChar中的player玩家（包括hero和其它玩家）
/// </summary>
public class MapPlayer : MapCharactorBase 
{
	/// <summary>
	/// Filled by Init from its param with an `as` cast; Init reads it straight away, so the param
	/// must be a PlayerBaseInfo.
	/// </summary>
	private PlayerBaseInfo playerBaseInfo;
	
    private RoleBase roleConfig;

    //怠机
    private string idleAnimName = Consts.AnimName_09DaiJi;
    //两种随机动画
    private string[] randomAnimName = new string[] { Consts.AnimName_10DaiJi, Consts.AnimName_11DaiJi };
    //怠机动画播放的次数
    private int IDLE_ANIM_RUN_TIMES = 3;
    //跑步动画
    private string runAnimName = Consts.AnimName_02PaoBu;

    /// <summary>
    /// Seconds the current Idle or RandomIdle state lasts before OnUpdate acts on it; set by
    /// PlayAnim.
    /// </summary>
    private float nowClipLength = 0f;

    /// <summary>
    /// Seconds spent in the current idle state; PlayAnim and OnUpdate reset it to 0.
    /// </summary>
    private float ildeOrRandomElapse = 0f;

    private Transform charAnchor;

    /// <summary>
    /// Last state passed to PlayAnim; OnUpdate chooses its branch from it and Walk compares against
    /// it.
    /// </summary>
    private EMapCharAnim lastAnim;

    private BoneAnimationElvato2 charAnim;

    private Dictionary<string, int> animFrameRate = new Dictionary<string, int>();

    private string playerAnimPref = string.Empty;

    /// <summary>
    /// VIP level needed for the speed boost, read from config in Init. OnUpdate compares against it
    /// to add the walk dust effect.
    /// </summary>
    private uint addSpeedLevel = 0;

    /// <summary>
    /// Returns 0 before Init has supplied player info.
    /// </summary>
    public uint RoleId { 
        get {
                if (playerBaseInfo == null)
                {
                    return 0;
                }
                else
                {
                    return playerBaseInfo.baseInfo.role_id;
                }
           }
    }

    /// <summary>
    /// Set in Init from the same GameObject; MapHero reads it after base.Init, so it stays null if
    /// Init stops early.
    /// </summary>
    protected SpriteLink spriteLink;

    /// <summary>
    /// Does not call the base OnAwake; it only sets the type, which a subclass may then replace.
    /// </summary>
    public override void OnAwake()
    {
        type = EMapCharType.OtherPlayer;
    }

    public override void Init(object param)    
    {       
        playerBaseInfo = param as PlayerBaseInfo;

        // The role image is picked from job, gender and level together.
        roleConfig = ConfigInstance.Instance().GetRole(ConfigInstance.Instance().GetRoleImageId(playerBaseInfo.baseInfo.job, playerBaseInfo.baseInfo.gender, playerBaseInfo.baseInfo.level));

        // A missing role config ends Init here, before spriteLink, charAnchor and charAnim are
        // set. The character then has no filled labels or model, and PlayAnim only logs an error.
        if (roleConfig == null)
        {
            Debug.LogError("Roleconfig not got! roleId: " + playerBaseInfo.baseInfo.role_id);
            return;
        }

        // The GameObject is renamed to the decoded nick.
        gameObject.name = Utility.GetStringFromUnicode(playerBaseInfo.baseInfo.nick);
        spriteLink = gameObject.GetComponent<SpriteLink>();
       
        //称号
        UILabel playerTitleLabel = spriteLink.GetSpriteText("playerTitle");
        // A title id of zero means no title. An id with no template also clears the label, so only
        // a found title gets the magenta colour.
        if (playerBaseInfo.baseInfo.title_id == 0)
        {
            playerTitleLabel.text = "";
        }
        else 
        {
            TitleConfig titleConfig = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Title) as TitleConfig;
            TitleTemplate titleTemplate = titleConfig.GetTitleById(playerBaseInfo.baseInfo.title_id);    

            if (titleTemplate != null)
            {
                playerTitleLabel.color = Color.magenta;
                LanguageManager.Instance.SetSpriteTextWithStringId(playerTitleLabel, titleTemplate.nameStrId, null);                
            }
            else 
            {
                playerTitleLabel.text = "";
            }
        }        

        

        charAnchor = spriteLink.GetTransform("charAnchor");
        GameObject go = null;
        // The animation id is the decimal concatenation of job and gender, for example job 3 and
        // gender 1 give id 31.
        FightAnimaBase anima = ConfigInstance.Instance().GetFightAnimaById(uint.Parse(roleConfig.m_Job.ToString() + roleConfig.m_Gender.ToString()));        
        // The model is created from the prefab path of the looked-up animation config. Its
        // BoneAnimationElvato2 component is the charAnim that PlayAnim needs.
        go = BoneAnimationElvatoManager.Instance().CreateNewAnimGOByResourceName(anima.m_PrefabPath);
        charAnim = go.GetComponent<BoneAnimationElvato2>();

        charAnchor = spriteLink.GetTransform("charAnchor");
        // go now holds the attached model, which the GM branch later scales by 1.2.
        go = NGUITools.AddGO2Parent(charAnchor.gameObject, go);

        UILabel playerNameLabel = spriteLink.GetSpriteText("playerName");

        //VIP
        ConfigInstance.Instance().GetOpenFuncVIPLevel(EVIPControlType.VCT_AddMoveSpeed, ref addSpeedLevel);
        // addSpeedLevel was filled just before this, so a VIP player at or above it moves at 16.
        // The label layout matches the one MapHero uses when its VIP level changes.
        if (playerBaseInfo.baseInfo.vip_level > 0)
        {
            LanguageManager.Instance.SetSpriteText(spriteLink.GetSpriteText("viplv"), "" + playerBaseInfo.baseInfo.vip_level);

            if (playerBaseInfo.baseInfo.vip_level >= addSpeedLevel)
            {
                nowMoveSpeed = 16f;
            }

            playerNameLabel.pivot = UIWidget.Pivot.Left;
            playerNameLabel.transform.localPosition = new Vector3(-32f, 111f, 1);
        }
        else 
        {
            spriteLink.GetSpriteText("viplv").text = "";
            spriteLink.GetPackedSprite("viplv").gameObject.SetActive(false);
            playerNameLabel.pivot = UIWidget.Pivot.Center;
            playerNameLabel.transform.localPosition = new Vector3(0f, 111f, 1);
        }

        // gm_type 100 marks a GM: the name is prefixed with (GM), the model is scaled by 1.2 and a
        // GM effect is added.
        if (playerBaseInfo.baseInfo.gm_type != 100)
        {
            //普通玩家名称的设置
            LanguageManager.Instance.SetSpriteText(playerNameLabel, Utility.GetStringFromUnicode(playerBaseInfo.baseInfo.nick));
      }
        else
        {
            //gm玩家
            if (playerBaseInfo.baseInfo.role_id == HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_RoleId) && !string.IsNullOrEmpty(PlayerPrefs.GetString("nowServerName")))
            {
                // For a GM who is the local hero, the title label shows the stored server name
                // when one is saved.
                playerTitleLabel.text = "" + PlayerPrefs.GetString("nowServerName");
            }

            //gm等级特效播放
            go.transform.localScale = new Vector3(1.2f, 1.2f, 1);
            LanguageManager.Instance.SetSpriteText(playerNameLabel, "(GM)" + Utility.GetStringFromUnicode(playerBaseInfo.baseInfo.nick));
            GameObject gmlvAni = ResourceLoader.GetPrefab(Consts.SkillPrefabPath + Consts.RS_GMAnim);
            NGUITools.AddChild(spriteLink.GetTransform("playerInfo").gameObject, gmlvAni);
        }
     
        //自己的碰撞设置
        if (playerBaseInfo.baseInfo.role_id == HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_RoleId))
        {
            ((BoxCollider)collider).size = Vector3.zero;
        }
        
        // Starting in Idle sets lastAnim, so OnUpdate begins the idle cycle on the next frame.
        PlayAnim(EMapCharAnim.Idle);
    }

    public override void PlayAnim(EMapCharAnim anim)
    {
        if (null == charAnim)
        {
            Debug.LogError("Char anim is null!");
            return;
        }

        string roleAnim = string.Empty;
        if (anim == EMapCharAnim.Idle)
        {
            charAnim.CrossFade(idleAnimName, 1.0f);
            AnimationClip orignalClip = charAnim.animation.GetClip(idleAnimName);
            float speed = charAnim.animation[idleAnimName].speed;
            // The idle state lasts three play-throughs. For example, a 2 s clip at speed 1 gives 2
            // / 1 * 3 = 6 s before OnUpdate considers a random idle.
            nowClipLength = orignalClip.length / speed * IDLE_ANIM_RUN_TIMES;
            ildeOrRandomElapse = 0.0f;
        }
        else if (anim == EMapCharAnim.RandomIdle)
        {
            // The int overload of Random.Range excludes its max, so the index is 0 or 1, one of
            // the two random clips.
            int index = UnityEngine.Random.Range(0, randomAnimName.Length);
            string nowRandomAnim = randomAnimName[index];
            charAnim.Play(nowRandomAnim, 1.0f);

            AnimationClip orignalClip = charAnim.animation.GetClip(nowRandomAnim);
            float speed = charAnim.animation[nowRandomAnim].speed;
            // A random idle lasts one play-through, after which OnUpdate returns to Idle.
            nowClipLength = orignalClip.length / speed;
            ildeOrRandomElapse = 0.0f;
        }
        else if (anim == EMapCharAnim.Walk)
        {            
            // The run clip is started only when coming from an idle state, so repeated Walk calls
            // do not restart it.
            if (lastAnim == EMapCharAnim.Idle || lastAnim == EMapCharAnim.RandomIdle)
            {
                charAnim.Play(runAnimName, 1.0f);
            }
        }

        // Every requested state is recorded, including Walk when the run clip was not restarted.
        lastAnim = anim;
    }

    private GameObject runEffect = null;

    public override void OnUpdate(float delta)
    {
        base.OnUpdate(delta);

        //播放怠机类型的动画
        if (lastAnim == EMapCharAnim.Idle)
        {
            ildeOrRandomElapse += delta;
            if (ildeOrRandomElapse >= nowClipLength)
            {
                // The int range 0 to 2 gives 0 or 1, an even chance. On 0 the timer restarts and
                // idle continues for another nowClipLength; on 1 a random idle plays.
                int result = UnityEngine.Random.Range(0, 2);
                if (result == 0)
                {
                    ildeOrRandomElapse = 0.0f;
                }
                else
                {
                    PlayAnim(EMapCharAnim.RandomIdle);
                }
            }
        }
        else if (lastAnim == EMapCharAnim.RandomIdle)
        {
            ildeOrRandomElapse += delta;
            if (ildeOrRandomElapse >= nowClipLength)
            {
                // Replaying Idle cross-fades back and recomputes the three-loop length.
                PlayAnim(EMapCharAnim.Idle);
            }
        }
        else if (lastAnim == EMapCharAnim.Walk)
        {
            // The dust effect is created once while walking and kept afterwards; it is mirrored on
            // x to trail behind.
            if (playerBaseInfo.baseInfo.vip_level >= addSpeedLevel && runEffect == null)
            {
                runEffect = NGUITools.AddChild(charAnchor.gameObject, ResourceLoader.GetPrefab(Consts.SkillPrefabPath+Consts.RS_HuiChen));
                runEffect.transform.localScale = new Vector3(-1f, 1, 1);
            }
        }
    }

    public override void AdjustDir(bool right)
    {
        // Before Init has found charAnchor, turning is silently ignored.
        if (null == charAnchor)
        {
            return;
        }

        // Facing is done by rotating the anchor 180 degrees about y rather than by negative scale.
        charAnchor.transform.localEulerAngles = new Vector3(0, right ? 0 : 180, 0);
    }
}
