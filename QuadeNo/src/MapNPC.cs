/*
 * Sets up an NPC on the map from the NPCTemplate passed to Init. It names the object, fills the
 * name label and spawns and orients the bone animation. It shows the icon only when the NPC has an
 * open-panel entry, then starts idling. PlayAnim and OnUpdate then cycle the idle loop: when a
 * timed idle window expires, it either restarts or gives way to one of two random clips, which
 * hand back to idle when done.
 */
using UnityEngine;

public class MapNPC : MapCharactorBase
{
    private NPCTemplate npcTemplate;

    private SpriteLink spriteLink;

    private BoneAnimationElvato2 charAnim;
    private Transform charAnchor;

    /// <summary>
    /// The last animation requested through PlayAnim; OnUpdate branches on it.
    /// </summary>
    private EMapCharAnim lastAnim;

    /// <summary>
    /// The number of seconds the current idle or random window lasts; OnUpdate compares
    /// ildeOrRandomElapse against it.
    /// </summary>
    private float nowClipLength = 0f;

    private float ildeOrRandomElapse = 0f;

    //怠机
    private string idleAnimName = Consts.AnimName_09DaiJi;
    //两种随机动画
    private string[] randomAnimName = new string[]{ Consts.AnimName_10DaiJi, Consts.AnimName_11DaiJi };
    //怠机动画播放的次数
    private int IDLE_ANIM_RUN_TIMES = 3;

    //npc上的npcIcon的位置
    public static Vector3 ICON_GO_POS = new Vector3(0, 275f, 0);

    //获取npcTemplate
    public NPCTemplate GetNPCTemplate()
    {
        return npcTemplate;
    }

    public override void OnAwake()
    {
        type = EMapCharType.NPC;
    }

    public override void Init(object param)
    {    
        // param must be an NPCTemplate, since the as-cast yields null otherwise and the template
        // is read right after.
        npcTemplate = param as NPCTemplate;

        gameObject.name = Utility.GetStringFromUnicode(npcTemplate.showName);

        spriteLink = gameObject.GetComponent<SpriteLink>();

        UILabel nameLabel = spriteLink.GetSpriteText("npcName");
		LanguageManager.Instance.SetSpriteText(nameLabel, npcTemplate.showName);

        charAnchor = spriteLink.GetTransform("charAnchor");
        GameObject go = BoneAnimationElvatoManager.Instance().CreateNewAnimGOByResourceName(npcTemplate.showResourceName);
		if (go == null)
		{
			Debug.LogError( "Anim not found: " + npcTemplate.showResourceName);
			// Returning here leaves charAnim null and skips the icon setup and the first PlayAnim,
			// so later PlayAnim calls only log an error.
			return;
		}
        charAnim = go.GetComponent<BoneAnimationElvato2>();
        NGUITools.AddGO2Parent(charAnchor.gameObject, go);

        // Flipped NPCs are turned 180 degrees around Y.
        charAnchor.transform.localEulerAngles = new Vector3(0, npcTemplate.flip ? 180 : 0, 0);

        UISprite sprite = spriteLink.GetPackedSprite("icon");
        Transform iconGO = spriteLink.GetTransform("iconGO");

        OpenPanelConfig openPanelConfig = ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_OpenPanel) as OpenPanelConfig;
        OpenPanelTemplate openPanelTemplate = openPanelConfig.GetOpenPanelTempalteById(npcTemplate.openPanelId);

        // The icon shows only when openPanelId resolves to an open-panel template.
        if (openPanelTemplate == null)
        {
            iconGO.gameObject.SetActive(false);
        }
        else 
        {
            iconGO.gameObject.SetActive(true);
            sprite.spriteName = npcTemplate.iconSpriteName;
            sprite.MakePixelPerfect();
        }

        TweenPosition tweenPos = iconGO.GetComponent<TweenPosition>();
        // The tween is switched off and the icon reset to ICON_GO_POS (y = 275), so it starts at a
        // fixed spot.
        tweenPos.enabled = false;
        iconGO.localPosition = MapNPC.ICON_GO_POS;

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
            // The idle window covers three plays at the clip's current speed: a 1.2 s clip at
            // speed 1 gives 3.6 s, and at speed 2 gives 1.8 s.
            nowClipLength = orignalClip.length / speed * IDLE_ANIM_RUN_TIMES;
            ildeOrRandomElapse = 0.0f;
        }
        else if (anim == EMapCharAnim.RandomIdle)
        {
            // The int overload excludes the max, so with two names the index is 0 or 1.
            int index = Random.Range(0, randomAnimName.Length);
            string nowRandomAnim = randomAnimName[index];
            charAnim.Play(nowRandomAnim, 1.0f);

            AnimationClip orignalClip = charAnim.animation.GetClip(nowRandomAnim);
            float speed = charAnim.animation[nowRandomAnim].speed;
            nowClipLength = orignalClip.length / speed;
            ildeOrRandomElapse = 0.0f;
        }
        else if (anim == EMapCharAnim.Walk)
        {
            //由npc会自动行走的功能，则在此播放行走动画
        }

        lastAnim = anim;
    }

    public override void OnUpdate(float delta)
    {
        base.OnUpdate(delta);

        //播放怠机类型的动画
        if (lastAnim == EMapCharAnim.Idle)
        {
            ildeOrRandomElapse += delta;
            if (ildeOrRandomElapse >= nowClipLength)
            {
                // This returns 0 or 1. On 0, the idle window restarts without replaying the clip;
                // on 1, a random idle clip plays.
                int result = Random.Range(0, 2);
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
                // After one random clip finishes, Idle is replayed, which resets the timer and the
                // three-run window.
                PlayAnim(EMapCharAnim.Idle);
            }
        }
    }
}
