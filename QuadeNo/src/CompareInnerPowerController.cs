/*
 * Runs the inner-power contest scene between two fighters. After Init, a chain of tween and Invoke
 * callbacks shows each side's living characters as portraits, slides the panels, moves the
 * characters into formation and plays a compose animation. Only then does Update start draining
 * inner power and HP from the starting values in a PBCompareInnerPower. Once a side's inner power
 * is empty, the excess hits HP, and characters fly off as the remaining HP drops below their
 * cumulative HP. When intervention is allowed, clicks on the right root take extra value from the
 * right side, and the total is sent to the server at the end. The view is destroyed and the
 * callback run only after a 1.5 second delay and, when intervention was possible, the server ack.
 */
using protocol;
using data;
using System;
using System.Collections.Generic;
using UnityEngine;

public class CompareInnerPowerController : MonoBehaviour
{
    /// <summary>
    /// Set in Awake and cleared in OnDestroy, so Instance is null whenever no contest view exists;
    /// a second instance would overwrite it.
    /// </summary>
    private static CompareInnerPowerController instance;

    #region 对外接口

    /// <summary>
    /// Invoked once from CallDel, after the view has scheduled its own destruction, to hand control
    /// back to whoever passed it to Init.
    /// </summary>
    public delegate void OnInnerPowerCompareOverDelegate();
    private OnInnerPowerCompareOverDelegate m_del;

    #endregion

    #region 当前对象UI物体

    #region 界面物体
    /// <summary>
    /// Name lookup on this object; Awake resolves every slider and root below through it.
    /// </summary>
    private SpriteLink spritelink;
    private UISlider sliderLeft;
    private UISlider sliderRight;
    private Transform leftRoot;
    private Transform rightRoot;
    private Transform leftImageRoot;
    private Transform rightImageRoot;
    private Transform  leftTopRoot;
    private Transform rightButtomRoot;
    
    #endregion
    
    #endregion
    
    #region 当前界面属性数值

    private OneFighter _leftFighter;
    private OneFighter _rightFighter;
    /// <summary>
    /// Server starting values for both sides (suffix 1 is left, 2 is right); they are also the
    /// slider denominators and the totals used to decide the winner.
    /// </summary>
    private PBCompareInnerPower _innerPowerResult;

    /// <summary>
    /// True only when the result allows intervention and this is not a review; it also decides
    /// whether the end waits for a server ack.
    /// </summary>
    private bool mCanIntervene;
    private bool review;

    #endregion
    
    #region 逻辑变量

    #region 可调参数
    
    /// <summary>
    /// Seconds over which the weaker side's inner power should drain; InitCompare casts it to uint
    /// before dividing, so it must stay at least perDecPowerTime or the divisor becomes zero.
    /// </summary>
    public float innerPowerTime = 1.5f;
    /// <summary>
    /// Seconds over which the weaker side's HP should drain, under the same uint divisor rule as
    /// innerPowerTime.
    /// </summary>
    public float HPTime = 4f;
    private uint perDecPowerTime = 1;
    
    /// <summary>
    /// Formation spacing for GetCompareInnerPowerPos: horizontalPos is the gap from the centre,
    /// horizontalDis the column step, verticalDis the row step and verticalPos a shared vertical
    /// offset.
    /// </summary>
    private float horizontalDis = 50f;
    private float horizontalPos = 100f;
    private float verticalDis = 20f;
    private float verticalPos = -30f;
    /// <summary>
    /// Gives the local target of the idx-th character (0 is the highest HP) in a six-slot formation
    /// of one, two and three characters per column stepping away from the centre, with z between 0
    /// and -4 for draw order. With the defaults, slot 0 is (-150, -50, -2) on the left and (150,
    /// -50, -2) on the right. Indices above 5 fall through to Vector3.zero.
    /// </summary>
    private Vector3 GetCompareInnerPowerPos(int idx, bool isLeft)
    {
        if (isLeft)
        {
            switch (idx)
	        {
		        case 0:
                    return new Vector3(-horizontalPos - horizontalDis, -verticalDis + verticalPos, -2f);
                case 1:
                    return new Vector3(-horizontalPos - horizontalDis*2f, 0f + verticalPos, -1f);
                case 2:
                    return new Vector3(-horizontalPos - horizontalDis * 2f, -2f * verticalDis + verticalPos, -3f);
                case 3:
                    return new Vector3(-horizontalPos - horizontalPos - horizontalDis * 3f, -verticalDis + verticalPos, -2f);
                case 4:
                    return new Vector3(-horizontalPos - horizontalDis * 3f, verticalDis+verticalPos, 0f);
                case 5:
                    return new Vector3(-horizontalPos - horizontalDis * 3f, -3f * verticalDis + verticalPos, -4f);
	        }
        }
        else
        {
            switch (idx)
            {
                case 0:
                    return new Vector3(horizontalPos + horizontalDis, -verticalDis + verticalPos, -2f);
                case 1:
                    return new Vector3(horizontalPos + horizontalDis * 2f, 0f + verticalPos, -1f);
                case 2:
                    return new Vector3(horizontalPos + horizontalDis * 2f, -2f * verticalDis + verticalPos, -3f);
                case 3:
                    return new Vector3(horizontalPos + horizontalDis * 3f, -verticalDis + verticalPos, -2f);
                case 4:
                    return new Vector3(horizontalPos + horizontalDis * 3f, verticalDis+verticalPos, 0f);
                case 5:
                    return new Vector3(horizontalPos + horizontalDis * 3f, -3f * verticalDis + verticalPos, -4f);
            }
        }
        return Vector3.zero;
    }
    
    #endregion
    
    #region 变量
    
    /// <summary>
    /// Portrait roots in the same order as leftCharactors and rightCharactors; AddFlyAnim removes
    /// the same index from both lists, which keeps them paired.
    /// </summary>
    private List <GameObject> leftImageGO = new List <GameObject> ();
    private List <GameObject> rightImageGO = new List <GameObject> ();
    private List<OneCharactor> leftCharactors = new List<OneCharactor>();
    private List<OneCharactor> rightCharactors = new List<OneCharactor>();
    /// <summary>
    /// Per-second drain rates taken from the weaker side in InitCompare; SubtractInnerPowerOrHp
    /// scales them by frame time.
    /// </summary>
    private uint decPowerSpeed;
    private float decHPSpeed;
    /// <summary>
    /// Index of the next portrait pair InitSingleHeroImage builds, shared by both sides.
    /// </summary>
    private int imageInitIdx = 0;
    private float imageMoveTime = 0.36f;
    /// <summary>
    /// Brightness removed per second while Brighchanging; it is set to 1 / imageMoveTime, so a full
    /// fade takes imageMoveTime.
    /// </summary>
    private float brighTweenSpeed = 0f;
    private bool Brighchanging = false;
    private bool imageMoving = false;
    /// <summary>
    /// The previous frame's position of leftImageRoot, so MoveImage can work out how far the panel
    /// moved since then.
    /// </summary>
    private Vector3 panelPrimiPos = Vector3.zero;
    /// <summary>
    /// Camera screen size taken in Init; its halves and quarters place the two portrait panels.
    /// </summary>
    private Rect screenRect;
    /// <summary>
    /// Count characters that reached their slot and characters that finished the compose animation;
    /// each next phase starts when its count reaches the number of living characters.
    /// </summary>
    private int moveCount = 0;
    private int playCount = 0;
    private float xDelta = 500f;
    private float yDelta = 120f;
    private float deltaTime = 0f;
    private Vector3 rootPrimiPos = Vector3.zero;
    private float tpTime = 1f;
    
    /// <summary>
    /// Live slider values; they start from _innerPowerResult and only decrease.
    /// </summary>
    private uint leftNowInnerPower;
    private uint leftNowHP;
    private uint rightNowInnerPower;
    private uint rightNowHP;

    #endregion
    
    #region 干涉部分变量
    
    /// <summary>
    /// Read from constant 806 in InitCompare; Intervene ignores clicks once interveneNowTimes
    /// reaches it.
    /// </summary>
    private uint interveneMaxTimes;
    private uint interveneNowTimes;
    /// <summary>
    /// Four spawn points for the dust effect, two on each side, filled in Awake.
    /// </summary>
    private List<Vector3> huichenPos = new List<Vector3>();
    /// <summary>
    /// Indices into huichenPos not yet used in the current round; ShowHuiChen refills it once it is
    /// empty.
    /// </summary>
    private List<int> huiChenPosValiedIdx = new List<int>();
    private List<GameObject> huiChenGO = new List<GameObject>();
    /// <summary>
    /// Amount one click takes from the right side, as a fraction in units of 1/10000 of its
    /// starting total.
    /// </summary>
    private uint interveneOnceValue;
    /// <summary>
    /// Running totals that clicks removed from the right side. Their sum is the des_value sent to
    /// the server, and it is added to the left total when deciding the winner.
    /// </summary>
    private uint interveneNowInnerPower;
    private uint interveneNowHP;
    private GameObject nowInterHelpGo;
    /// <summary>
    /// Click blood effect created on the first accepted click; while it is non-null, no further one
    /// is created.
    /// </summary>
    private GameObject nowClickBloodGO;
    private Vector3 interveneBtnPos = new Vector3(300f, -86f, 0f);
    private bool sliderShaking;
    /// <summary>
    /// Set when a side's inner power reaches zero; from then on that side drains HP.
    /// </summary>
    private bool leftInnerIsEmpty;
    private bool rightInnerIsEmpty;
    
    #endregion
    
    #endregion
    
    #region Charactor运动相关
    
    // 初始化画面移动相关变量
    private void InitCompare()
    {
        // Seeds the live values from the server result; this runs only after every compose
        // animation has finished.
        leftNowInnerPower = _innerPowerResult.inner_power1;
        leftNowHP = _innerPowerResult.blood1;
        rightNowInnerPower = _innerPowerResult.inner_power2;
        rightNowHP = _innerPowerResult.blood2;

        // Constant 805 is a per-ten-thousand rate. With 500 and a right total of 3000 + 7000, one
        // click removes 10000 * 500 / 10000 = 500.
        uint interveneValue = ConfigInstance.Instance().SCGetConstantValueById(805);
        interveneOnceValue = (uint)((rightNowInnerPower + rightNowHP) * interveneValue / 10000u);
        interveneMaxTimes = ConfigInstance.Instance().SCGetConstantValueById(806);

        // Rates come from the side with the smaller total, and ties pick the left. That side's
        // inner power empties in about innerPowerTime and its HP in about HPTime, and the other
        // side loses the same amounts per second.
        uint time = 0, speed = 0;
        if (leftNowInnerPower + leftNowHP <= rightNowInnerPower + rightNowHP)
        {
            time = leftNowHP;
            speed = leftNowInnerPower;
        }
        else
        {
            time = rightNowHP;
            speed = rightNowInnerPower;
        }
        // With the defaults, (uint)(1.5f / 1) truncates to 1, so decPowerSpeed equals the weaker
        // side's whole inner power per second.
        decPowerSpeed = speed / (uint)(innerPowerTime / (float)perDecPowerTime);
        // Uses uint division before conversion to float: 1000 HP over the default 4 seconds gives
        // 250 per second.
        decHPSpeed = time / (uint)(HPTime / (float)perDecPowerTime);
        // Setting comparing lets Update start draining on the next frame.
        comparing = true;
        InitIntervene();
    }

    private void Awake()
    {
        instance = this;
        spritelink = gameObject.GetComponent<SpriteLink>();
        sliderLeft = spritelink.GetSlider("left");
        sliderRight = spritelink.GetSlider("right");
        leftImageRoot = spritelink.GetTransform("leftimageroot");
        rightImageRoot = spritelink.GetTransform("rightimageroot");
        leftTopRoot = spritelink.GetTransform("leftTop");
        rightButtomRoot = spritelink.GetTransform("rightButtom");
        leftRoot = spritelink.GetTransform("left");
        rightRoot = spritelink.GetTransform("right");

        // Fixed positions for the dust effects placed by ShowHuiChenAnim.
        huichenPos.Add(new Vector3(-240, -60f, 0f));
        huichenPos.Add(new Vector3(240, -60f, 0f));
        huichenPos.Add(new Vector3(-240, 25f, -65f));
        huichenPos.Add(new Vector3(240, 25f, -65f));
    }

    public static CompareInnerPowerController Instance
    {
        get { return instance; }
    }

    /// <summary>
    /// Called by the fight flow. It only prepares state and hooks the warriorEnterTarget tween, so
    /// the sequence continues in InitHeroImage when that tween finishes.
    /// </summary>
    public void Init(OneFighter leftFighter, OneFighter rightFighter, PBCompareInnerPower innerPowerResult, OnInnerPowerCompareOverDelegate del, bool review)
    {
        _leftFighter    = leftFighter;
        _rightFighter   = rightFighter;
        _innerPowerResult = innerPowerResult;
        m_del = del;

        // Review playback never allows intervention and never gets the click target or the button.
        mCanIntervene = innerPowerResult.intervene > 0 && !review;
        this.review = review;

        if (!review)
        {
            // Clicks on the right root are routed by name to Intervene.
            UIButtonMessage script = UIButtonMessage.AttachUIButtonMessageForGO(rightRoot.gameObject);
            script.target = gameObject;
            script.functionName = "Intervene";
        }

        // Without intervention no server ack is expected, so the end waits only for the animation
        // delay.
        hasRecvResult = !mCanIntervene;

        // 统计角色图像
        foreach (var character in _leftFighter.fightCharactors.Values)
        {
            // Dead characters are left out, so every later count and index refers to living
            // characters only.
            if (character.isDead)
            {
                continue;
            }
            // 在场的活着的
            leftCharactors.Add(character);
            character.nameLabel.transform.parent.gameObject.SetActive(false);
        }
        foreach (var character in _rightFighter.fightCharactors.Values)
        {
            if (character.isDead)
            {
                continue;
            }
            rightCharactors.Add(character);
            character.nameLabel.transform.parent.gameObject.SetActive(false);
        }
        // Highest HP first, so the last element is the weakest character; the shake, click blood
        // and fly-off steps all rely on this order.
        leftCharactors.Sort(SortCharactorsByHp);
        rightCharactors.Sort(SortCharactorsByHp);

        // Prefers the game scene's camera; if neither controller exists, screenRect keeps its
        // previous value.
        if (GameSceneController.Instance != null)
        {
            screenRect = GameSceneController.Instance.GetScreenSizeOfCamera(0);
        }
        else if (RoleSceneController.Instance != null)
        {
            screenRect = RoleSceneController.Instance.GetScreenSizeOfCamera(0);
        }
        UIPanel panel = leftImageRoot.GetComponent<UIPanel>();
        // Left portraits sit in the upper half and right portraits in the lower half, each panel
        // clipped to a full-width, half-height region.
        panel.transform.localPosition = new Vector3(0, screenRect.height / 4f, 0);
        panel.baseClipRegion = new Vector4(0, 0, screenRect.width, screenRect.height / 2);
        panel = rightImageRoot.GetComponent<UIPanel>();
        panel.transform.localPosition = new Vector3(0, -screenRect.height / 4f, 0);
        panel.baseClipRegion = new Vector4(0, 0, screenRect.width, screenRect.height / 2);

        Transform warriorTarget = spritelink.GetTransform("warriorEnterTarget");
        // When the entrance fade finishes, NGUI calls InitHeroImage on this object by name.
        TweenAlpha tPos = warriorTarget.GetComponent<TweenAlpha>();
        tPos.eventReceiver = gameObject;
        tPos.callWhenFinished = "InitHeroImage";
    }
    
    /// <summary>
    /// Positive when b has more HP, which gives descending order: HPs 300, 800 and 500 sort as 800,
    /// 500, 300.
    /// </summary>
    private int SortCharactorsByHp(OneCharactor a, OneCharactor b)
    {
        return b.nowHp - a.nowHp;
    }

    // 初始化界面角色图像
    private void InitHeroImage(UITweener tween)
    {
        // Starts the staggered portrait build and lets MovePanel fade the portraits' brightness
        // while they appear.
        imageInitIdx = 0;
        InitSingleHeroImage();
        brighTweenSpeed = 1 / imageMoveTime;
        Brighchanging = true;
    }
    
    /// <summary>
    /// Builds the portrait pair for imageInitIdx, one per side while that side still has
    /// characters. It then reschedules itself every 0.1 seconds until both lists are exhausted.
    /// </summary>
    private void InitSingleHeroImage()
    {
        if (imageInitIdx < leftCharactors.Count)//角色图像 
        {
            OneCharactor character = leftCharactors[imageInitIdx];
            GameObject go = new GameObject(imageInitIdx.ToString());
            UIHelper.AddGO2ExistPanel(leftImageRoot.gameObject, go);
            GameObject sprite = new GameObject("sprite");
            UIHelper.AddGO2ExistPanel(go, sprite);
            UISprite heroimg = sprite.AddComponent<UISprite>();
            ItemBase item = ConfigInstance.Instance().GetItem(character.templateId);
            if (item == null)
            {
                return;
            }
            IconDynAtlasManager.Instance.SetSprite(heroimg, item.m_AtlasPath, item.m_SpriteName);
            heroimg.MakePixelPerfect();
            // Portraits are laid out from the left screen edge in steps of width + 10. With width
            // 100 on a 1280-wide screen, index 1 sits at 50 + 110 - 640 = -480.
            go.transform.localPosition = new Vector3(heroimg.width / 2 + imageInitIdx * (heroimg.width + 10) - screenRect.width/2, 0, 0);
            // Starts at double size; the tween shrinks it back to normal over imageMoveTime.
            go.transform.localScale = new Vector3(2, 2, 1);
            TweenScale tween = go.AddComponent<TweenScale>();
            tween.from = go.transform.localScale;
            tween.to = Vector3.one;
            tween.duration = imageMoveTime;
            tween.method = UITweener.Method.EaseIn;
            leftImageGO.Add(go);
        }

        if (imageInitIdx < rightCharactors.Count)
        {
            OneCharactor character = rightCharactors[imageInitIdx];
            GameObject go = new GameObject(imageInitIdx.ToString());
            UIHelper.AddGO2ExistPanel(rightImageRoot.gameObject, go);
            GameObject sprite = new GameObject("sprite");
            UISprite heroimg = sprite.AddComponent<UISprite>();
            UIHelper.AddGO2ExistPanel(go, sprite);
            ItemBase item = ConfigInstance.Instance().GetItem(character.templateId);
            if (item == null)
            {
                return;
            }
            IconDynAtlasManager.Instance.SetSprite(heroimg, item.m_AtlasPath, item.m_SpriteName);
            heroimg.MakePixelPerfect();
            // The same layout mirrored from the right edge, so index 1 is at +480 in the example
            // above.
            go.transform.localPosition = new Vector3(-(heroimg.width/2 + imageInitIdx* (heroimg.width + 10) - screenRect.width/2), 0, 0);
            go.transform.localScale = new Vector3(2, 2, 1);
            TweenScale tween = go.AddComponent<TweenScale>();
            tween.from = go.transform.localScale;
            tween.to = Vector3.one;
            tween.duration = imageMoveTime;
            tween.method = UITweener.Method.EaseIn;
            rightImageGO.Add(go);
        }

        imageInitIdx++;
        // Once both sides are done, waits one imageMoveTime so the last scale tween can finish
        // before the panels move.
        if (imageInitIdx >= leftCharactors.Count && imageInitIdx >= rightCharactors.Count)//本页面逻辑
        {
            Invoke("CallImageMove", imageMoveTime);
        }
        else
        {
            Invoke("InitSingleHeroImage", 0.1f);
        }
    }

    /// <summary>
    /// Runs the prefab tweens on the top and bottom roots. It also tweens each portrait panel to
    /// -moveDelta + h/2 - 60 (top) or the mirrored value (bottom), over the same duration as the
    /// root tween.
    /// </summary>
    private void CallImageMove()
    {
        Brighchanging = false;
        TweenPosition tPos = leftTopRoot.GetComponent<TweenPosition>();
        tPos.enabled = true;
        // Only the left root tween gets callbacks here: its start triggers InitCharactor and its
        // end triggers CallPanelStop.
        tPos.callWhenFinished = "CallPanelStop";
        tPos.eventReceiver = gameObject;
        tPos.callWhenStarted = "InitCharactor";
        tPos.startEventReceiver = gameObject;
        float deltaTime = tPos.duration;
        float moveDelta = tPos.to.y - tPos.from.y;
        tPos = rightButtomRoot.GetComponent<TweenPosition>();
        tPos.enabled = true;
        float moveDelta2 = tPos.to.y - tPos.from.y;
        tPos = leftImageRoot.gameObject.AddComponent<TweenPosition>();
        tPos.from = leftImageRoot.localPosition;
        // Baseline for MoveImage's per-frame difference, recorded before the panel tween moves
        // anything.
        panelPrimiPos = leftImageRoot.localPosition;
        tPos.to = new Vector3(0f, -moveDelta + screenRect.height / 2 - 60f, 0f);
        tPos.duration = deltaTime;
        tPos = rightImageRoot.gameObject.AddComponent<TweenPosition>();
        tPos.from = rightImageRoot.localPosition;
        tPos.to = new Vector3(0f, -moveDelta2 - screenRect.height / 2 + 60f, 0f);
        tPos.duration = deltaTime;
        // Lets MoveImage adjust the clip region every frame until CallPanelStop clears the flag.
        imageMoving = true;
        rootPrimiPos = leftTopRoot.transform.localPosition;
    }

    private void CallPanelStop(UITweener tween)
    {
        imageMoving = false;
    }

    /// <summary>
    /// Tweens each living character to its formation slot over 0.3 seconds; every tween reports to
    /// MoveEnd.
    /// </summary>
    private void InitCharactor(UITweener tween)
    {
        for (int i = 0; i < leftCharactors.Count; i++)
        {
            TweenPosition tpos = leftCharactors[i].gameObject.AddComponent<TweenPosition>();
            tpos.duration = 0.3f;
            tpos.from = leftCharactors[i].transform.localPosition;
            tpos.to = GetCompareInnerPowerPos(i, true);
            tpos.callWhenFinished = "MoveEnd";
            tpos.eventReceiver = gameObject;
        }
        for (int i = 0; i < rightCharactors.Count; i++)
        {
            TweenPosition tpos = rightCharactors[i].gameObject.AddComponent<TweenPosition>();
            tpos.duration = 0.3f;
            tpos.from = rightCharactors[i].transform.localPosition;
            tpos.to = GetCompareInnerPowerPos(i, false);
            tpos.callWhenFinished = "MoveEnd";
            tpos.eventReceiver = gameObject;
        }
    }

    /// <summary>
    /// Runs once per finished movement tween; the compose animation starts when all characters have
    /// arrived.
    /// </summary>
    private void MoveEnd()
    {
        moveCount++;
        if (moveCount >= leftCharactors.Count + rightCharactors.Count)
        {
            PlayCIAnim();
        }
    }

    /// <summary>
    /// While Brighchanging, lowers each portrait's brightness by brighTweenSpeed times NGUI's
    /// RealTime delta, which ignores Time.timeScale, while it is positive; it can end slightly
    /// below zero.
    /// </summary>
    private void MovePanel()
    {
        if (Brighchanging)
        {
            float delta = RealTime.deltaTime;
            for (int i = 0; i < leftImageGO.Count; i++)
            {
                UISprite sprite = leftImageGO[i].transform.FindChild("sprite").GetComponent<UISprite>();
                if (sprite.brightness > 0)
                {
                    sprite.brightness -= brighTweenSpeed * delta;
                }
            }
            for (int i = 0; i < rightImageGO.Count; i++)
            {
                UISprite sprite = rightImageGO[i].transform.FindChild("sprite").GetComponent<UISprite>();
                if (sprite.brightness > 0)
                {
                    sprite.brightness -= brighTweenSpeed * delta;
                }
            }
        }
    }

    /// <summary>
    /// While the panels move, shifts the left panel's clip region against its movement this frame,
    /// so the visible window stays fixed: a move of +5 lowers the clip y by 5.
    /// </summary>
    private void MoveImage()
    {
        if (imageMoving)
        {
            Vector3 pos = leftImageRoot.localPosition;
            float move = pos.y - panelPrimiPos.y;
            panelPrimiPos = pos;
            UIPanel panel = leftImageRoot.GetComponent<UIPanel>();
            Vector4 baseRegion = panel.baseClipRegion;

            Vector3 imagePos = leftTopRoot.localPosition;
            panel.baseClipRegion = new Vector4(baseRegion.x, baseRegion.y - move, baseRegion.z, baseRegion.w);
        }
    }
    
    /// <summary>
    /// Plays the compose animation on every living character, each reporting to PlayEnd, and starts
    /// the dust loop.
    /// </summary>
    private void PlayCIAnim()
    {
        for (int i = 0; i < leftCharactors.Count; i++)
        {
            leftCharactors[i].PlayAnim(OneCharactor.CharactorAnim.Anim_Compose, false, PlayEnd, false, 1f);
        }
        for (int i = 0; i < rightCharactors.Count; i++)
        {
            rightCharactors[i].PlayAnim(OneCharactor.CharactorAnim.Anim_Compose, false, PlayEnd, false, 1f);
        }
        ShowHuiChen();
    }
    
    private void PlayEnd()
    {
        // After the last compose animation, shows the left and right children and starts draining.
        playCount++;
        if (playCount >= leftCharactors.Count + rightCharactors.Count)
        {
            (transform.FindChild("left") as Transform).gameObject.SetActive(true);
            (transform.FindChild("right") as Transform).gameObject.SetActive(true);
            InitCompare();
        }
    }
    
    /// <summary>
    /// Schedules one dust effect after a random 0.1 to 1.5 seconds; once all four positions are
    /// used, the list is refilled for a new round.
    /// </summary>
    private void ShowHuiChen()
    {
        if (huiChenPosValiedIdx.Count == 0)
        {
            for (int i = 0; i < huichenPos.Count; i++)
            {
                huiChenPosValiedIdx.Add(i);
            }
        }
        Invoke("ShowHuiChenAnim", UnityEngine.Random.Range(0.1f, 1.5f));
    }

    private void ShowHuiChenAnim()
    {
        // Takes a random unused position and removes it, so each round places its four effects at
        // different spots. When an effect hides, it calls ShowHuiChen, which keeps the loop going.
        int i = UnityEngine.Random.Range(0, huiChenPosValiedIdx.Count);
        GameObject huichen = UIHelper.AddChild(FightController.Instance.fightRoot.gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_03Fight_ComposeInnerPower_HuiChen));
        huichen.transform.localPosition = huichenPos[huiChenPosValiedIdx[i]];
        huiChenGO.Add(huichen);
        huiChenPosValiedIdx.RemoveAt(i);
        HideDestroyGameObject hide = huichen.GetComponent<HideDestroyGameObject>();
        hide.SetHideDelegate(ShowHuiChen);
    }

    /// <summary>
    /// Shakes the character's anchor and its portrait sprite with the Shake clip.
    /// </summary>
    private void AddShakeAnim(bool isLeft, int idx)
    {
        AnimationClip clip = ResourceLoader.LoadResourceByName(Consts.StatusPath + "Shake") as AnimationClip;
        Animation animation = null;
        if (isLeft)
        {
            animation = leftCharactors[idx].charactorAnchor.AddComponent<Animation>();
            animation.AddClip(clip, "Shake");
            animation.Play("Shake");
            animation = leftImageGO[idx].transform.FindChild("sprite").gameObject.AddComponent<Animation>();
            animation.AddClip(clip, "Shake");
            animation.Play("Shake");
        }
        else
        {
            animation = rightCharactors[idx].charactorAnchor.gameObject.AddComponent<Animation>();
            animation.AddClip(clip, "Shake");
            animation.Play("Shake");
            animation = rightImageGO[idx].transform.FindChild("sprite").gameObject.AddComponent<Animation>();
            animation.AddClip(clip, "Shake");
            animation.Play("Shake");
        }
    }

    /// <summary>
    /// Stops the shake on both objects where an Animation exists; the components stay attached.
    /// </summary>
    private void DestroyShakeAnim(bool isLeft, int idx)
    {
        if (isLeft)
        {
            Animation animation = leftCharactors[idx].charactorAnchor.GetComponent<Animation>();
            if (animation != null)
            {
                animation.Stop();
            }
            animation = leftImageGO[idx].transform.FindChild("sprite").GetComponent<Animation>();
            if (animation != null)
            {
                animation.Stop();
            }
        }
        else
        {
            Animation animation = rightCharactors[idx].charactorAnchor.GetComponent<Animation>();
            if (animation != null)
            {
                animation.Stop();
            }
            animation = rightImageGO[idx].transform.FindChild("sprite").GetComponent<Animation>();
            if (animation != null)
            {
                animation.Stop();
            }
        }
    }
    
    // 消失
    private void AddFlyAnim(bool isLeft, int idx)
    {
        // Removes the idx-th character of a side. The shake passes to idx - 1, the next character
        // with more HP, a lose sign appears on the portrait panel, and the character spins and
        // flies off. Indices past the end are ignored.
        List<OneCharactor> tempList = null;
        List<GameObject> gameObjectList = null;
        if (isLeft)
        {
            tempList = leftCharactors;
            gameObjectList = leftImageGO;
        }
        else
        {
            tempList = rightCharactors;
            gameObjectList = rightImageGO;
        }
        if (idx >= tempList.Count)
        {
            return;
        }
        DestroyShakeAnim(isLeft, idx);
        if (idx > 0)
        {
            AddShakeAnim(isLeft, idx-1);
        }
        GameObject imageGO = gameObjectList[idx];
        GameObject loseSign = UIHelper.AddChild(imageGO.transform.parent.gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_03Fight_Compose_LoseSign));
        if (isLeft)
        {
            // The sign keeps the portrait's x; its y is h/2 - 65 minus the root and panel y
            // offsets, so with h = 720 and zero offsets it is 295.
            loseSign.transform.localPosition = new Vector3(imageGO.transform.localPosition.x, screenRect.height / 2 - leftTopRoot.localPosition.y - leftImageRoot.localPosition.y - 65f, 0);
        }
        else
        {
            loseSign.transform.localPosition = new Vector3(imageGO.transform.localPosition.x, -screenRect.height / 2 - rightButtomRoot.localPosition.y - rightImageRoot.localPosition.y + 60f, 0);
        }
        // Removes only the list entry; the portrait object stays in the scene.
        gameObjectList.RemoveAt(idx);
        
        // When this is the side's last character, the side has lost. Its Ani is hidden, a burst
        // effect appears on its side, the winners stop shaking and idle, the background turns red,
        // the dust loop is cancelled and time slows.
        if (tempList.Count == 1)
        {
            if (isLeft)
            {
                // 输的左边
                leftRoot.FindChild("Ani").gameObject.SetActive(false);
                GameObject paoGO = UIHelper.AddChild(FightController.Instance.fightRoot.gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_03Fight_ComposeInnerPower_Ani10));
                paoGO.transform.localPosition = new Vector3(-210f, 0, 20f);
                for (int i = 0; i < rightCharactors.Count; i++)
                {
                    DestroyShakeAnim(false, i);
                    rightCharactors[i].PlayAnim(OneCharactor.CharactorAnim.Anim_Idle, true, null, true, 1f);
                }
            }
            else
            {
                // 输的右边
                rightRoot.FindChild("Ani").gameObject.SetActive(false);
                GameObject paoGO = UIHelper.AddChild(FightController.Instance.fightRoot.gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_03Fight_ComposeInnerPower_Ani10));
                paoGO.transform.localPosition = new Vector3(210f, 0, 20f);
                paoGO.transform.localScale = new Vector3(-1, 1, 1);
                for (int i = 0; i < leftCharactors.Count; i++)
                {
                    DestroyShakeAnim(true, i);
                    leftCharactors[i].PlayAnim(OneCharactor.CharactorAnim.Anim_Idle, true, null, true, 1f);
                }
            }
            FightController.Instance.blackBG.color = Color.red;
            FightController.Instance.blackBG.transform.localPosition = new Vector3(0, 0, 1);
            CancelInvoke("ShowHuiChen");
            CancelInvoke("ShowHuiChenAnim");
            // Invoke counts scaled time, so at timeScale 0.1 the 0.1 second delay lasts about one
            // real second before ReSetTimeScale.
            Time.timeScale = 0.1f;
            Invoke("ReSetTimeScale", 0.1f);
        }
        // Converts the effect anchor's world position into the character parent's space, so the
        // blood effect appears at the anchor at z 10.
        Transform temp = tempList[idx].effectAnchor.transform;
        Vector3 temppos = temp.parent.TransformPoint(temp.localPosition);
        temp = tempList[idx].transform.parent;
        temppos = temp.InverseTransformPoint(temppos);
        GameObject heroBlood = UIHelper.AddChild(tempList[idx].transform.parent.gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_03Fight_ComposeInnerPower_HeroBloodAnim));
        heroBlood.transform.localPosition = new Vector3(temppos.x, temppos.y, 10f);
        // FlyAnim calls HideCha by name when done. The rotation turns left characters by +100
        // degrees and right ones by -100 over 0.42 seconds.
        FlyAnim fly = tempList[idx].gameObject.AddComponent<FlyAnim>();
        fly.isLeft = isLeft;
        fly.functionName = "HideCha";
        fly.eventReceiver = gameObject;
        TweenRotation tRo = tempList[idx].gameObject.AddComponent<TweenRotation>();
        tRo.from = new Vector3(0, 0, 0);
        if (isLeft)
        {
            tRo.to = new Vector3(0, 0, 100);
        }
        else
        {
            tRo.to = new Vector3(0, 0, -100);
        }
        tRo.duration = 0.42f;
        // Removed last, after every use of tempList[idx]; a caller that is looping over this list
        // must stop after the call.
        tempList.RemoveAt(idx);
    }

    /// <summary>
    /// Restores normal speed and makes the flash background fully transparent.
    /// </summary>
    private void ReSetTimeScale()
    {
        Time.timeScale = 1f;
        FightController.Instance.blackBG.color = new Color(0, 0, 0, 0);
    }

    /// <summary>
    /// Hides the character by scaling it to zero rather than destroying it.
    /// </summary>
    private void HideCha(GameObject go)
    {
        go.transform.localScale = Vector3.zero;
    }
    #endregion
    
    #region 干涉部分
    
    /// <summary>
    /// Adds the intervention button at interveneBtnPos unless reviewing; it appears when draining
    /// begins.
    /// </summary>
    private void InitIntervene()
    {
        if (!review)
        {
            nowInterHelpGo = UIHelper.AddChild(gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_03Fight_CompareInnerPower_BT));
            nowInterHelpGo.transform.localPosition = interveneBtnPos;
        }
    }
    
    /// <summary>
    /// Ignores clicks before draining starts, after it ends, in review, without permission, or once
    /// interveneMaxTimes clicks are used. Each accepted click replays the feedback tweens and takes
    /// interveneOnceValue from the right side at once.
    /// </summary>
    private void Intervene()
    {
        if (!comparing || compareOver || review || !mCanIntervene || interveneNowTimes >= interveneMaxTimes)
        {
            return;
        }
        interveneNowTimes++;
        TweenScale tweenBlood = sliderRight.GetComponent<TweenScale>();
        if (tweenBlood != null)
        {
            tweenBlood.ResetToBeginning();
            tweenBlood.enabled = true;
        }
        if (nowInterHelpGo != null)
        {
            SpriteLink sl = nowInterHelpGo.GetComponent<SpriteLink>();
            if (sl != null)
            {
                Transform helpTransform = sl.GetTransform("help");
                // The help hint is hidden on the first accepted click; the localScale check skips
                // it afterwards.
                if (helpTransform != null && helpTransform.localScale != Vector3.zero)
                {
                    helpTransform.localScale = Vector3.zero;
                    helpTransform.gameObject.SetActive(false);
                }
                helpTransform = sl.GetTransform("gu");
                if (helpTransform != null)
                {
                    TweenScale tweenScale = helpTransform.GetComponent<TweenScale>();
                    tweenScale.ResetToBeginning();
                    tweenScale.enabled = true;
                }
            }
        }
        // A non-zero _delta selects the click path, so the deltaTime of 0 is not used.
        SubtractInnerPowerOrHp(ref rightInnerIsEmpty, ref rightNowInnerPower, ref rightNowHP, false, 0, interveneOnceValue);
        if(rightCharactors.Count > 0)
        {
            // The last element is the right side's weakest character; the click blood effect is
            // placed once at its effect anchor, in this object's space.
            OneCharactor testCha = rightCharactors[rightCharactors.Count - 1];
            if (testCha != null && nowClickBloodGO == null)
            {
                Transform temp = testCha.effectAnchor.transform;
                Vector3 temppos = temp.parent.TransformPoint(temp.localPosition);
                temppos = transform.InverseTransformPoint(temppos);
                nowClickBloodGO = UIHelper.AddChild(gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_03Fight_CompareInnerPower_ClickBlood));
                nowClickBloodGO.transform.localPosition = temppos;
            }
        }
    }
    
    /// <summary>
    /// Drains one side by one step. Until innerIsEmpty it removes inner power, spilling any excess
    /// into HP; after that it removes HP and sends characters off as HP falls. A _delta of 0 means
    /// a frame step from deltaTime; any other value is a click amount added to the intervention
    /// totals.
    /// </summary>
    private void SubtractInnerPowerOrHp(ref bool innerIsEmpty, ref uint nowInnerPower, ref uint nowHp, bool isLeft ,float deltaTime, uint _delta = 0)
    {
        // Also stops the right side's call in the same Update frame once the left side has ended
        // the contest.
        if (!comparing)
        {
            return;
        }
        List<OneCharactor> tempList = null;
        UISlider tempSlider = null;
        uint innerPower = 0;
        uint hp = 0;
        uint otherBlood = 0;
        if (isLeft)
        {
            tempList = leftCharactors;
            tempSlider = sliderLeft;
            innerPower = _innerPowerResult.inner_power1;
            hp = _innerPowerResult.blood1;
            // The opponent's current HP caps each HP step below; for the right side this is the
            // left's HP after this frame's left step.
            otherBlood = rightNowHP;
        }
        else
        {
            tempList = rightCharactors;
            tempSlider = sliderRight;
            innerPower = _innerPowerResult.inner_power2;
            hp = _innerPowerResult.blood2;
            otherBlood = leftNowHP;
        }
        if (!innerIsEmpty)
        {
            uint _tempDelta = 0;
            if (_delta == 0)
            {
                // Frame step, at least 1: at 60 fps and 1000 per second, 16.67 truncates to 16.
                _tempDelta = (uint)(deltaTime * decPowerSpeed);
                if (_tempDelta < 1)
                {
                    _tempDelta = 1;
                }
            }
            else
            {
                _tempDelta = _delta;
                this.interveneNowInnerPower += _tempDelta;
            }
            // Excess carries into HP: power 30 and a step of 50 leave power 0 and take 20 from HP,
            // never going below 0.
            if (nowInnerPower > _tempDelta)
            {
                nowInnerPower -= _tempDelta;
            }
            else
            {
                nowHp = nowHp > _tempDelta - nowInnerPower ? nowHp - (_tempDelta - nowInnerPower) : 0;
                nowInnerPower = 0;
                innerIsEmpty = true;
            }
            tempSlider.value = nowInnerPower / (float)innerPower;
            if (innerIsEmpty)
            {
                // Once empty, the slider's foreground switches to its HP child and shows the HP
                // fraction, and the weakest character starts shaking.
                tempSlider.foregroundWidget = tempSlider.transform.FindChild("HP").GetComponent<UIWidget>();
                tempSlider.value = nowHp / (float)hp;
                AddShakeAnim(isLeft, tempList.Count - 1);
            }
        }
        else
        {
            uint t = 0;
            if (_delta == 0)
            {
                // HP step of at least 1, but never more than the opponent's remaining HP.
                t = (uint)(deltaTime * decHPSpeed);
                if (t < 1)
                {
                    t = 1;
                }
                t = otherBlood > t ? t : otherBlood;
            }
            else
            {
                t = _delta;
                // A click takes at most this side's and the opponent's remaining HP, and only the
                // amount actually taken is added to interveneNowHP.
                t = nowHp > t ? t : nowHp;
                t = otherBlood > t ? t : otherBlood;
                this.interveneNowHP += t;
            }
            if (nowHp > t)
            {
                nowHp -= t;
            }
            else
            {
                // Reaching zero ends the contest; Update handles compareOver on the next frame.
                nowHp = 0;
                comparing = false;
                compareOver = true;
            }
            tempSlider.value = nowHp / (float)hp;
            // Adds up HP from the highest-HP character down. At the first index where the sum
            // exceeds nowHp, the character after it flies off, one per call. With HPs 500, 300,
            // 200 and nowHp 700, the sum passes 700 at index 1, so index 2 leaves.
            int blood = 0;
            for (int i = 0; i < tempList.Count; i++)
            {
                blood += tempList[i].nowHp;
                if (blood > nowHp)
                {
                    if (i < tempList.Count - 1)
                    {
                        AddFlyAnim(isLeft, i + 1);
                    }
                    else
                    {
                        // Once HP is zero, the last remaining character leaves only if its side
                        // lost. The left total plus the intervention amount is compared with the
                        // right total, the same test as camp1_win in the request.
                        if (tempList.Count == 1 && nowHp == 0)
                        {
                            uint tp = interveneNowInnerPower + interveneNowHP;
                            bool isComposeWin = _innerPowerResult.blood1 + _innerPowerResult.inner_power1 + tp > _innerPowerResult.blood2 + _innerPowerResult.inner_power2;
                            if(isComposeWin != isLeft)
                            {
                                AddFlyAnim(isLeft, i);
                            }
                            else
                            {
                                Debug.LogError("Why?");
                            }
                        }
                    }
                    // Needed because AddFlyAnim may have just removed an entry from tempList.
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Runs the portrait fade and clip updates every frame and drains left then right while
    /// comparing. On the frame after the contest ends, it sends the intervention result when
    /// allowed and schedules AnimHasEnd.
    /// </summary>
    private void Update()
    {
        MovePanel();
        MoveImage();
        if (comparing)
        {
            float delta = Time.deltaTime;
            SubtractInnerPowerOrHp(ref leftInnerIsEmpty, ref leftNowInnerPower, ref leftNowHP, true, delta);
            SubtractInnerPowerOrHp(ref rightInnerIsEmpty, ref rightNowInnerPower, ref rightNowHP, false, delta);
        }
        else if (compareOver)
        {
            if (mCanIntervene)
            {
                SendCGFightInterveneReq();
            }
            Invoke("AnimHasEnd", 1.5f);
            // Cleared so this branch runs only once.
            compareOver = false;
        }
    }
    
    /// <summary>
    /// Called when the server answers the intervention request; with AnimHasEnd it forms a join, so
    /// CallDel waits for both.
    /// </summary>
    public void OnRecvInterveneAck()
    {
        hasRecvResult = true;
        if (animHasEnd)
        {
            CallDel();
        }
    }

    /// <summary>
    /// comparing means draining is running, compareOver is a one-frame signal that it just ended,
    /// and hasRecvResult and animHasEnd are the two conditions CallDel waits for.
    /// </summary>
    private bool comparing = false;
    private bool compareOver = false;
    private bool hasRecvResult = false;
    private bool animHasEnd = false;
    private void AnimHasEnd()
    {
        animHasEnd = true;
        if (hasRecvResult)
        {
            CallDel();
        }
    }

    /// <summary>
    /// Destroys the dust effects and this view, then runs the callback; Unity defers Destroy until
    /// after the current frame's update, so the callback still runs on a live object.
    /// </summary>
    private void CallDel()
    {
        for (int i = 0; i < huiChenGO.Count; i++)
        {
            if (huiChenGO[i] != null)
            {
                GameObject.Destroy(huiChenGO[i]);
            }
        }
        huiChenGO.Clear();
        if (gameObject != null)
        {
            GameObject.Destroy(gameObject);
        }
        if (m_del != null)
        {
            m_del();
        }
    }

    /// <summary>
    /// Destroys any dust effects still listed, which also covers destruction that does not go
    /// through CallDel, and clears the static Instance.
    /// </summary>
    private void OnDestroy()
    {
        for (int i = 0; i < huiChenGO.Count; i++)
        {
            if (huiChenGO[i] != null)
            {
                GameObject.Destroy(huiChenGO[i]);
            }
        }
        instance = null;
    }
    #endregion
    
    #region 对服务器请求数据
    
    /// <summary>
    /// Reports the total taken by clicks and whether the left side (camp 1) wins with it added, and
    /// passes the inner power and HP parts to FightController.
    /// </summary>
    private void SendCGFightInterveneReq()
    {
        CGFightInterveneReq req = new CGFightInterveneReq();
        uint des = interveneNowInnerPower + interveneNowHP;
        FightController.Instance.SetAfterInterveneRightFighterCompareInnerPowerInfo(interveneNowInnerPower, interveneNowHP);
        req.des_value = des;
        // With left 4000 + 4000, right 5000 + 4000 and 1500 taken by clicks, 8000 + 1500 > 9000
        // gives camp1_win 1.
        req.camp1_win = _innerPowerResult.blood1 + _innerPowerResult.inner_power1 + des > _innerPowerResult.blood2 + _innerPowerResult.inner_power2 ? 1u : 0u;
        GSNetManager.Instance.SendData("protocol.CGFightInterveneReq", req, false);
    }

    #endregion
}
