/*
 * Runs one fighter figure on the battlefield. AttachToGO builds it from a fighter record and its
 * owning OneFighter, and Init then reads the prefab's anchors and labels through SpriteLink. Init
 * also looks up the item, warrior and fight-animation config to spawn a bone-animated body and
 * load sounds, and turns anchors for the right-side team. During a fight, PlayAnim plays clips
 * with optional end callbacks and a return to idle; counters make each new call cancel older
 * pending ones. Damage or heal numbers are queued and shown one at a time. HP is clamped and drawn
 * on a slider, with a fade-out at zero, and status effect objects are removed when their expiry
 * round is reached.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class OneCharactor : MonoBehaviour 
{
	/// <summary>
	/// Passed to boanim.Play as the playback speed. PlayAnim reads the resulting speed back from
	/// the animation state to time its callbacks.
	/// </summary>
	private const float SPEED_RATIO = 1.1f;

	/// <summary>
	/// Anim_PhysicFight and Anim_NormalFight share one clip in GetClipNameByType.
	/// </summary>
	public enum CharactorAnim
	{
		Anim_Idle = 0,
		Anim_PhysicFight,
		Anim_SkillFight,
		Anim_UniqueFight,
		Anim_NormalFight,
		Anim_Attacked,
		Anim_Compose,
		Anim_Use,
		Anim_Run,
	}



	public bool isHero;
	public bool isDead;
	/// <summary>
	/// Owning side. Init reads its leader position, leader type and isLeft and writes the leader's
	/// level, VIP level and nick into it. RefreshHPShow flags a death on it.
	/// </summary>
	public OneFighter belongToFighter;
	public data.PBFighter _fighter;
	
	
	public int nowHp;
	public int maxHp;
	public string imageAtlas;
	public string imageSpriteName;
	public UnityEngine.Vector3 pos;
	public UISlider charactorHPSlider;
	public UILabel nameLabel;
	public GameObject charactorAnchor;
	/// <summary>
	/// Stays null until Init creates the body. PlayAnim, Stop and LoadAnimIfNotExists return early
	/// while it is null.
	/// </summary>
	private GameObject boneAnimGO;
	public GameObject numAnchor;
	public GameObject effectAnchor;
    public GameObject footAnchor;
    public GameObject statusAnchorFront;
    public GameObject statusAnchorBack;

    public GameObject strategyStatusAnchorFront;
    public GameObject strategyStatusAnchorBack;


	public GameObject attackedEffect;
	public AudioClip attackClip;
	public AudioClip attackedClip;

	public uint templateId;

	private CharactorAnim nowAnim;

	public delegate void OnAnimEndDelegate();
	private OnAnimEndDelegate animEndDel;
	/// <summary>
	/// animEndSN counts PlayAnim calls that schedule an end callback, and nowSN counts every
	/// PlayAnim call. Each coroutine captures the value current when it started and acts only if
	/// that value is still the latest.
	/// </summary>
	private int animEndSN = 0;
    private int nowSN = 0;
	
	/// <summary>
	/// Animation resource used for the body when no fight-animation config entry produces one.
	/// </summary>
	private const string DEFAULT_FIGHT_CHAR = "P05";
    


    /// <summary>
    /// Any existing component is removed before a new one is added, and the new one's fields are
    /// set before Init because Init reads _fighter and belongToFighter. A max_hp of 0 falls back to
    /// the current hp, so hp 500 with max_hp 0 gives maxHp 500.
    /// </summary>
    public static OneCharactor AttachToGO(GameObject go, data.PBFighter fighter,OneFighter belongToFighter)
    {
		OneCharactor oneChara = go.GetComponent<OneCharactor>();
        if (null != oneChara)
        {
            Destroy(oneChara);
        }
		
		oneChara = go.AddComponent<OneCharactor>();
		oneChara._fighter = fighter;
        
        oneChara.nowHp = (int)fighter.hp;
        if(fighter.max_hp > 0)
        {
            oneChara.maxHp = (int)fighter.max_hp;
        }
        else
        {
		    oneChara.maxHp = oneChara.nowHp;
        }
		oneChara.belongToFighter = belongToFighter;
		
		oneChara.Init();
		return oneChara;
    }
    
    /// <summary>
    /// FIFO of pending floating numbers. The head entry is the one on screen, and NextText removes
    /// it when its tween ends.
    /// </summary>
    private List<TemplateData> datas = new List<TemplateData>();

    private class TemplateData
    {
        /**
         * sprite name.
         * */
        public string spriteName;
        /**
         * hp value.
         * */
        public int val;
        /**
         * if change size, means more than one.
         * */
        public bool changeSize;
    }
    
    /// <summary>
    /// Splits val into attackerCount parts by integer division, and the last part takes the
    /// remainder. For val -100 and 3 attackers, tempVal is -33 and the parts are -33, -33 and -34.
    /// A display is created at once only when the queue was empty; otherwise entries wait for
    /// NextText. An attackerCount of 0 adds nothing.
    /// </summary>
    public void ShowText(string spriteName, int val,int attackerCount = 1)
    {
        int remindVal = val;
        for (int i = 0; i < attackerCount; i++)
        {
            int tempVal = val / attackerCount;
            TemplateData data = new TemplateData();
            data.spriteName = spriteName;
            if (attackerCount > 1)
            {
                data.changeSize = true;
            }

            if (i != attackerCount - 1)
            {
                remindVal -= tempVal;
                data.val = tempVal;
            }
            else
            {
                data.val = remindVal;
            }
            if (this.datas.Count == 0)
            {
                datas.Add(data);

                CreateTextGO(spriteName, tempVal);
            }
            else
            {
                datas.Add(data);
            }
        }
    }
    
    /// <summary>
    /// Spawns one hurt prefab under numAnchor. A positive value shows green with a plus sign in
    /// hptext, a negative value shows in hp with its own minus sign, and zero shows no number. The
    /// BJ sprite or changeSize scales it to 1.5. An empty sprite name hides the icon, and a zero
    /// value centres it. The TweenTimer calls NextText when finished, which keeps the queue moving.
    /// </summary>
    private void CreateTextGO(string spriteName, int val, bool changeSize = false)
    {
        GameObject hpGO = UIHelper.AddChild(this.numAnchor,
                                          ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_03Fight_Hurted)
                                          ) as GameObject;

        UILabel hp = hpGO.GetComponent<SpriteLink>().GetSpriteText("hp");
        UILabel hpText = hpGO.GetComponent<SpriteLink>().GetSpriteText("hptext");
        UISprite icon = hpGO.GetComponent<SpriteLink>().GetPackedSprite("status");
        if (changeSize)
        {
            hpGO.transform.localScale = new UnityEngine.Vector3(1.5f, 1.5f, 1);
        }

        if (spriteName != string.Empty)
        {
            icon.spriteName = spriteName;

            if (spriteName == "BJ")
            {
                hpGO.transform.localScale = new UnityEngine.Vector3(1.5f, 1.5f, 1);
            }

            if (val == 0)
            {
                icon.transform.localPosition = UnityEngine.Vector3.zero;
            }
        }
        else
        {
            icon.gameObject.SetActive(false);
        }


        if (val > 0)
        {
            hpText.text = "[00ff00]+" + val;
            hp.text = string.Empty;
        }
        else if (val < 0)
        {
            hp.text = "" + val;
            hpText.text = string.Empty;
        }
        else
        {
            hp.text = string.Empty;
            hpText.text = string.Empty;
        }

        TweenTimer tt = hpGO.GetComponent<TweenTimer>();
        tt.eventReceiver = base.gameObject;
        tt.callWhenFinished = "NextText";
    }

    /// <summary>
    /// Drops the entry just shown and displays the next. Once the queue is empty, the next ShowText
    /// call starts a display again.
    /// </summary>
    private void NextText()
    {
        if (datas.Count > 0)
        {
            datas.RemoveAt(0);
        }

        if (datas.Count > 0)
        {
            CreateTextGO(datas[0].spriteName, datas[0].val, datas[0].changeSize);
        }
    }
	
	
	
	/// <summary>
	/// Needs SpriteLink entries named as below on this object. If the fighter's template id has no
	/// item, it returns before the name, body and anchor rotations are set up.
	/// </summary>
	void Init()
	{
		SpriteLink lkInfo = this.gameObject.GetComponent<SpriteLink>();

		this.charactorHPSlider = lkInfo.GetSlider("hpSlider");
		this.charactorHPSlider.gameObject.SetActive(false);
		
		this.charactorAnchor = lkInfo.GetTransform("charactorAnchor").gameObject;
		this.numAnchor = lkInfo.GetTransform("numAnchor").gameObject;
		this.effectAnchor = lkInfo.GetTransform("effectAnchor").gameObject;
        this.footAnchor = lkInfo.GetTransform("footAnchor").gameObject;
        this.statusAnchorFront = lkInfo.GetTransform("statusAnchorFront").gameObject;
        this.statusAnchorBack = lkInfo.GetTransform("statusAnchorBack").gameObject;

        this.strategyStatusAnchorFront = lkInfo.GetTransform("StrategyStatusAnchorFront").gameObject;
        this.strategyStatusAnchorBack = lkInfo.GetTransform("StrategyStatusAnchorBack").gameObject;

		this.nameLabel = lkInfo.GetSpriteText("heroName");
        string nameStr = _fighter.nick;

        ItemConfig itemCfg = ConfigInstance.Instance().GetConfigByType( ConfigInstance.ConfigIndex.ConfigIdx_Item) as ItemConfig;
        ItemBase item = itemCfg.GetItemById(_fighter.template_id);

        if (null == item)
        {
            return;
        }
        templateId = _fighter.template_id;

        if (string.IsNullOrEmpty(nameStr))
        {
            nameStr = item.m_ItemName;
        }

        // Only the leader position writes level, VIP level and nick into the owner. For leader
        // type 3 or 4, the name comes from the robot or sword monster config when an entry exists.
        if (_fighter.pos == belongToFighter._leaderPos)
        {
            this.isHero = true;

            belongToFighter.fighterLevel = _fighter.level;
            belongToFighter.fighterVipLevel = _fighter.vip_level;

            if (3 == belongToFighter.leaderHero.type)
            {
                RobotTemplate robot = (ConfigInstance.Instance().GetConfigByType( ConfigInstance.ConfigIndex.ConfigIdx_Robot) as RobotConfig).GetRobotById(belongToFighter.leaderHero.id);
                if (null != robot)
                {
                    nameStr = robot.name;
                }
            }
            else if (4 == belongToFighter.leaderHero.type)
            {
                SwordMonsterBase swordMonster = (ConfigInstance.Instance().GetConfigByType( ConfigInstance.ConfigIndex.ConfigIdx_SwordMonster) as SwordMonsterConfig).GetSwordMonsterById(belongToFighter.leaderHero.id);
                if (null != swordMonster)
                {
                    nameStr = swordMonster.monsterName;
                }
            }
            belongToFighter.fighterNick = nameStr;
        }

        // Right-side names in a Common fight are shown plain. Every other case gets the
        // item-quality colour prefix from Consts.ItemQualityColorStr.
        if (!belongToFighter.isLeft && FightType.Common == FightController.Instance.fightType)
        {
            LanguageManager.Instance.SetSpriteText(this.nameLabel, nameStr);
        }
        else
        {
            uint colorQ = 0;
            colorQ = item.Quality;

            LanguageManager.Instance.SetSpriteText(this.nameLabel, Consts.ItemQualityColorStr[(data.EItemQuality)colorQ] + nameStr);
        }

        {
            WarriorConfig itemCfg_Warrior = ConfigInstance.Instance().GetConfigByType( ConfigInstance.ConfigIndex.ConfigIdx_Warrior) as WarriorConfig;
            WarriorBase warriorBase = itemCfg_Warrior.GetWarriorById(item.SublistID);
            // A missing warrior base returns here, so such a fighter gets neither a configured
            // body nor the default one below.
            if (null == warriorBase)
            {
                return;
            }
            FightAnimaConfig fightAnimaCfg = ConfigInstance.Instance().GetConfigByType( ConfigInstance.ConfigIndex.ConfigIdx_FightAnima) as FightAnimaConfig;
            FightAnimaBase fightAnimaBase = fightAnimaCfg.GetFightAnimaById( (uint)warriorBase.fightAnimId);

            if (null != fightAnimaBase)
            {
                boneAnimGO = BoneAnimationElvatoManager.Instance().CreateNewAnimGOByResourceName(fightAnimaBase.m_PrefabPath);

                attackedEffect = ResourceLoader.GetPrefab(fightAnimaBase.m_AttackEffect);
                attackClip = ResourceLoader.LoadResourceByName(fightAnimaBase.m_AttackClip) as AudioClip;
                attackedClip = ResourceLoader.LoadResourceByName(fightAnimaBase.m_AttackedClip) as AudioClip;

                imageAtlas = fightAnimaBase.m_ImageAtlasPath;
                imageSpriteName = fightAnimaBase.m_ImageSpriteName;
            }
        }

        // Reached when there is no fight-animation entry or creating the body from its prefab path
        // gave null.
        if(null == boneAnimGO)
        {
			boneAnimGO = BoneAnimationElvatoManager.Instance().CreateNewAnimGO(DEFAULT_FIGHT_CHAR);
        }

		
		UIHelper.AddGO2ExistPanel(this.charactorAnchor, boneAnimGO);

		
		// Preloads idle, hit and normal attack clips.
		LoadAnimIfNotExists(CharactorAnim.Anim_Idle);
		LoadAnimIfNotExists(CharactorAnim.Anim_Attacked);
		LoadAnimIfNotExists(CharactorAnim.Anim_NormalFight);


        Transform boneTran = null;
		// For the right side, the body, foot and status anchors are turned 180 degrees about Y and
		// the effect anchor is reset to 0. For the left side, only the effect anchor is turned,
		// and its z is set to -50.
		if(!this.belongToFighter.isLeft)
        {
            boneTran = this.charactorAnchor.transform;
            boneTran.localEulerAngles = new Vector3(0.0f, 180.0f, 0.0f);

            boneTran = this.effectAnchor.transform;
            boneTran.localEulerAngles = new Vector3(0.0f, 0.0f, 0.0f);

            boneTran = this.footAnchor.transform;
            boneTran.localEulerAngles = new Vector3(0.0f, 180.0f, 0.0f);
			
            boneTran = this.statusAnchorFront.transform;
            boneTran.localEulerAngles = new Vector3(0.0f, 180.0f, 0.0f);

            boneTran = this.statusAnchorBack.transform;
            boneTran.localEulerAngles = new Vector3(0.0f, 180.0f, 0.0f);
        }
        else
        {
            boneTran = this.effectAnchor.transform;
            boneTran.localEulerAngles = new Vector3(0.0f, 180.0f, 0.0f);
            boneTran.localPosition = new Vector3(boneTran.localPosition.x, boneTran.localPosition.y, -50.0f);
        }
	}
	
	
	private void LoadAnimIfNotExists(CharactorAnim anim)
	{
		
		if(null == boneAnimGO)
		{
			return ;
		}
		
		BoneAnimationElvato2 boanim = boneAnimGO.GetComponent<BoneAnimationElvato2>();
		if(null == boanim)
		{
			return ;
		}
		
		string clipName = GetClipNameByType(anim);
		
		boanim.LoadClip(clipName);
		
	}
	
	/// <summary>
	/// Replaces any stored end delegate with del. The clip's effective length is clip.length
	/// divided by the state speed, so a 1.1 s clip at speed 1.1 lasts 1 s. For a non-looping clip,
	/// del fires after length times timeChange. With autoSetIdleAnim, idle starts after the plain
	/// length. With timeChange 1.5, idle starts first; it re-passes the same delegate and does not
	/// bump animEndSN, so the callback still fires later.
	/// </summary>
	public void PlayAnim(CharactorAnim anim,bool loop = false,OnAnimEndDelegate del = null, bool autoSetIdleAnim = true,float timeChange = 1.0f)
	{
		if(null == boneAnimGO)
		{
			return ;
		}
		
		BoneAnimationElvato2 boanim = boneAnimGO.GetComponent<BoneAnimationElvato2>();
		if(null == boanim)
		{
			return ;
		}
		
		animEndDel = del;
		
		AnimationClip clip = null;
		
		// 根据类型获取clip名称
		string clipName = GetClipNameByType(anim);
		
		// 播放
        boanim.Play(clipName, SPEED_RATIO);
		
		// 获取clip
		clip = boanim.animation.GetClip(clipName);
		
		// 设置是否循环
		if(loop)
		{
			clip.wrapMode = WrapMode.Loop;
		}
		else
		{
			clip.wrapMode = WrapMode.Once;
		}
		
		// 设置callback
		float boSpeed = boanim.animation[clipName].speed;
		float animLength = clip.length / boSpeed;
		if (null != animEndDel && !loop)
		{
			animEndSN++;
			base.StartCoroutine(WaitAndCallDelegate(animLength * timeChange, animEndSN));
		}
		
		nowSN++;
		
        if(!loop && autoSetIdleAnim)
        {
            base.StartCoroutine(AutoReset(animLength, nowSN));
        }
	}

	public void Stop()
	{
		if(null == boneAnimGO)
		{
			return ;
		}
		
		BoneAnimationElvato2 boanim = boneAnimGO.GetComponent<BoneAnimationElvato2>();
		if(null == boanim)
		{
			return ;
		}
		boanim.Stop();
	}
	
	/// <summary>
	/// Fires only if no later PlayAnim scheduled another callback. The delegate is cleared after
	/// the call, so it runs once.
	/// </summary>
	IEnumerator WaitAndCallDelegate(float time, int sn)
	{
		yield return new WaitForSeconds(time);
		if(sn == animEndSN && null != animEndDel)
		{
			animEndDel();
			animEndDel = null;
		}
	}

    /// <summary>
    /// Any PlayAnim after the one that started this, looping or not, bumps nowSN and cancels the
    /// return to idle.
    /// </summary>
    IEnumerator AutoReset(float clipLength, int sn)
    {
        yield return new WaitForSeconds(clipLength);
        if (sn != nowSN)
        {
            yield break;
        }
        PlayAnim(CharactorAnim.Anim_Idle, true, animEndDel);
    }
	
	
	
	/// <summary>
	/// Gets the name of the clip by type.
	/// </summary>
	/// <returns>
	/// The clip name by type.
	/// </returns>
	/// <param name='anim'>
	/// Animation.
	/// </param>
	private string GetClipNameByType(CharactorAnim anim)
	{
		// A value without a case below returns an empty clip name.
		string clipName = string.Empty;
		switch(anim)
		{
			case CharactorAnim.Anim_Idle:
				clipName = Consts.AnimName_01DaiJi;
				break;
			
			
			case CharactorAnim.Anim_Run:
				clipName = Consts.AnimName_02PaoBu;
				break;
			
			
			
			case CharactorAnim.Anim_UniqueFight:
				clipName = Consts.AnimName_04JueJi;
				break;
				
				
			case CharactorAnim.Anim_PhysicFight:
			case CharactorAnim.Anim_NormalFight:
				clipName = Consts.AnimName_03GongJi;
				break;
			

			case CharactorAnim.Anim_Attacked:
				clipName = Consts.AnimName_05ShouJi;
				break;


			case CharactorAnim.Anim_Compose:
				clipName = Consts.AnimName_07SiWang;
				break;


			case CharactorAnim.Anim_SkillFight:
				clipName = Consts.AnimName_08FaShu;
				break;


			case CharactorAnim.Anim_Use:
				clipName = Consts.AnimName_06ShiYong;
				break;
		}
		return clipName;
	}
	
	public void ShowHpSlider(bool show)
	{
		this.charactorHPSlider.gameObject.SetActive(show);
	}
	
	
	/// <summary>
	/// A nonzero ratio under 0.15 is raised to 0.15 so a sliver stays visible; 10 of 200 is 0.05
	/// and shows as 0.15, while 0 stays 0. At zero HP it marks the figure dead, flags the owner,
	/// and starts the fade 0.7 s later.
	/// </summary>
	public void RefreshHPShow()
	{
		float sliderValue = (float)nowHp / (float)maxHp;
		if(sliderValue < 0.15f && sliderValue > 0)
		{
			sliderValue = 0.15f;
		}
		this.charactorHPSlider.value = sliderValue;
		
		if(this.nowHp == 0)
		{
			isDead = true;
			belongToFighter.hasDeadCharactorInDefender = true;
            Invoke("CallTweenAlph", 0.7f);
		}
	}


    /// <summary>
    /// Hiding is scheduled 0.4 s after the 0.3 s fade starts, so the fade finishes before the
    /// object is deactivated.
    /// </summary>
    void CallTweenAlph()
    {
        iTween.FadeTo(boneAnimGO, iTween.Hash("alpha", 0f, "time", 0.3f, "includechildren", false));
        Invoke("HideGameObject", 0.4f);
    }

    /// <summary>
    /// Reactivates the object and its name label parent, keeps the HP slider hidden and fades the
    /// body back to full alpha.
    /// </summary>
    public void ReBirth()
    {
        gameObject.SetActive(true);
        this.nameLabel.transform.parent.gameObject.SetActive(true);
        this.charactorHPSlider.gameObject.SetActive(false);

        iTween.FadeTo(boneAnimGO, iTween.Hash("alpha", 1f, "time", 0.3f, "includechildren", false));
    }


    /// <summary>
    /// Tints the body red and back, ping-ponging every 0.14 s.
    /// </summary>
    public void PlayBeAttacked()
    {
        iTween.ColorTo(boneAnimGO, iTween.Hash("color", Color.red, "time", 0.14f, "looptype", iTween.LoopType.pingPong, "includechildren", false));                                
    }

    void HideGameObject()
    {
        this.gameObject.SetActive(false);
    }



    /// <summary>
    /// Holds one phase object at a time under statusAnchorFront. Attaching a new one destroys the
    /// previous one, a null prefab is ignored, and the right side is mirrored with x scale -1.
    /// </summary>
    private GameObject phasicGO;

    /// <summary>
    /// Attachs the phasic GO.
    /// </summary>
    /// <param name='go'>
    /// Prefab to attach.
    /// </param>
    public void AttachPhasicGO(GameObject go)
    {
        if (null != go)
        {
            DetachPhasicGO();
            
            phasicGO = UIHelper.AddChild(statusAnchorFront, go);
            if(!this.belongToFighter.isLeft)
            {
                phasicGO.transform.localScale = new Vector3(-1.0f, 1.0f, 1.0f);
            }
        }
    }

    /// <summary>
    /// Detachs the phasic GO.
    /// </summary>
    public void DetachPhasicGO()
    {
        if (null != phasicGO)
        {
            Destroy(phasicGO);
        }
    }
	
	public int NowHP
	{
		get
		{
			return this.nowHp;
		}
		
		set
		{
			// Clamps to 0..maxHp before refreshing. With maxHp 300, setting 350 stores 300 and
			// setting -20 stores 0, which starts the death path.
			if (value > this.maxHp)
			{
				value = this.maxHp;
			}
			else if (value < 0)
			{
				value = 0;
			}

			
			this.nowHp = value;
			this.RefreshHPShow();
		}
	}
	
	
	public int MaxHP
	{
		get
		{
			//if max hp is 0, it will can be exception of divide 
			if (maxHp == 0)
			{
				maxHp = 1;
			}
			return this.maxHp;

		}
		
		// A zero is stored as 1, like the getter. Either way the display is refreshed.
		set
		{
			if (value == 0)
			{
				Debug.Log("now want to set max anger  0");
				value = 1;
			}

			this.maxHp = value;
			this.RefreshHPShow();
		}
	}
	
	/// <summary>
	/// One effect object per status id. The dictionary below holds the round each status expires.
	/// </summary>
	public Dictionary<uint, GameObject> allStatusGO = new Dictionary<uint, GameObject>();
    public Dictionary<uint, uint> allStatusGOKeepToRound = new Dictionary<uint, uint>();

    /// <summary>
    /// An id already present is ignored, and its expiry is not extended. A missing config entry or
    /// prefab adds nothing. posSign 1 uses the front strategy anchor, any other value the back one.
    /// Round 4 with keepRound 2 stores 6, so StatuBalance(6) removes it.
    /// </summary>
    public void AttachStatuGO(uint id,uint nowRound)
    {
        if (allStatusGO.ContainsKey(id))
        {
            return;
        }

        StatuBase statuBase = ( ConfigInstance.Instance().GetConfigByType( ConfigInstance.ConfigIndex.ConfigIdx_Statu) as StatuConfig).GetStatuById( id);

        if(null == statuBase)
        {
            return;
        }

        GameObject prefab = ResourceLoader.GetPrefab(statuBase.effectPath);
        if (null == prefab)
        {
            return;
        }
        if (1 == statuBase.posSign)
        {
            allStatusGO.Add(id, UIHelper.AddChild(strategyStatusAnchorFront, prefab));
        }
        else
        {
            allStatusGO.Add(id, UIHelper.AddChild(strategyStatusAnchorBack, prefab));
        }

        allStatusGOKeepToRound[id] = nowRound + statuBase.keepRound;
    }

    /// <summary>
    /// Removes only the object. Its expiry entry stays until StatuBalance reaches that round.
    /// </summary>
    public void DetchStatuGo(uint key)
    {
        if (allStatusGO.ContainsKey(key))
        {
            Destroy(allStatusGO[key]);
            allStatusGO.Remove(key);
        }   
    }

    public void StatuBalance(uint nowRound)
    {
        // Iterates over a copy of the keys because entries are removed during the loop. Only an
        // exact round match removes an entry, so calls that pass a later round leave it.
        foreach (uint key in new List<uint>(allStatusGOKeepToRound.Keys))
        {
            if (allStatusGOKeepToRound[key] == nowRound)
            {
                DetchStatuGo(key);
                allStatusGOKeepToRound.Remove(key);
            }
        }
    }
}
