/*
 * Base MonoBehaviour for map characters that moves them with a NavMeshAgent and tracks a Standing
 * or Moving state. Unity's Awake calls the subclass OnAwake, which sets the type, and Start
 * switches the agent on before calling OnStart. Move sets the destination, speed and stopping
 * distance and enters Moving. The owner must then call OnUpdate every frame. OnUpdate detects
 * arrival, returns to Standing, plays Idle, restores the hero camera and fires the callback set by
 * SetMoveToTargetDelegate. Until arrival it turns the character toward the agent's steering target
 * through AdjustDir. StopMove ends a move early without firing that callback.
 */
using UnityEngine;

/*
 * 地图上的人物都是此类的派生类
 * */
public abstract class MapCharactorBase : MonoBehaviour
{
    /*
     * 当NPC和人物的距离小于此触发距离后，会寻找好友或向NPC发起对话
     * */
    public const float REACH_RANGE = 10.0f;
    public enum EMapCharType
    {
        None,
        Hero,
        OtherPlayer,
        NPC,
        Building
    }

	public enum EMapCharAnim
	{
		None,
        Idle,
        RandomIdle,
        Walk,
	}

    public enum EMapCharMoveState
    {
        Standing,
        Moving,
    }

    public delegate void MoveToTargetDelegate(MapCharactorBase oneChar);

    protected EMapCharType type;
    public EMapCharType CharType
    {
        get{return type;}
    }

    /// <summary>
    /// Filled lazily by the navMeshAgent property; it stays null when the GameObject has no agent.
    /// </summary>
    private NavMeshAgent m_NavMeshAgent;

    //移动到目的地的时候的回调
    private MoveToTargetDelegate reachTargetDelegate = null;

    /// <summary>
    /// Only Move sets Moving; StopMove or arrival in OnUpdate set it back to Standing.
    /// </summary>
    protected EMapCharMoveState state = EMapCharMoveState.Standing;

    //当前正在移动的目的
    private object movePurpose = null;

    //当前的移动速度倍率
    protected float nowSpeedRatio = 1.0f;
    /// <summary>
    /// Agent speed is the ratio times this value; for example, a ratio of 1.5 gives 12.
    /// </summary>
    protected float nowMoveSpeed = 8.0f;



	public virtual void OnStart() { }
	public virtual void AdjustDir(bool right) { }

    protected MapCharactorBase() { }

    public abstract void OnAwake();
	public abstract void Init(object param);
    public abstract void PlayAnim(EMapCharAnim anim);

    void Awake()
    {
        OnAwake();
    }

    void Start()
    {
        // Move only drives an enabled agent, so the agent is switched on here.
        if(navMeshAgent != null)
        {
            navMeshAgent.enabled = true;
        }

        OnStart();
    }

    private NavMeshAgent navMeshAgent
    {
        get
        {
            if( m_NavMeshAgent == null)
            {
                m_NavMeshAgent = this.gameObject.GetComponent<NavMeshAgent>();
            }

            return m_NavMeshAgent;
        }
    }

    public Vector3 EndPosition
    {
        get
        {
            // Gives the path end while the agent has a path, otherwise the character's current
            // local position.
            if(navMeshAgent != null && navMeshAgent.hasPath)
            {
                return navMeshAgent.pathEndPosition;
            }

            return transform.localPosition;
        }
    }

    //设置到达目的地时的回调
    public void SetMoveToTargetDelegate(MoveToTargetDelegate del)
    {
        reachTargetDelegate = del;
    }

    public object NowMovePurpose
    {
        get { return movePurpose; }
    }

    //设置这个NPC向某个位置移动
    public Vector3 Move(Vector3 targetPos , object purpose , bool moveToNPC , float speedRatio)
    {
        // Purpose, ratio and state are recorded before the agent check, so they change even when
        // no move starts.
        movePurpose = purpose;
        nowSpeedRatio = speedRatio;

        state = EMapCharMoveState.Moving;

        if( navMeshAgent != null && navMeshAgent.enabled == true )
        {
            navMeshAgent.SetDestination(targetPos);
            navMeshAgent.speed = speedRatio * nowMoveSpeed;

            //如果是主角的话 ， 目的地是一个NPC， 那么需要离那个NPC远一点再停下来
            if (moveToNPC)
            {
                // A stopping distance of 3 makes the character halt short of an NPC target instead
                // of stepping onto it.
                navMeshAgent.stoppingDistance = 3.0f;
            }
            else
            {
                navMeshAgent.stoppingDistance = 0;
            }

            this.PlayAnim(EMapCharAnim.Walk);

            if (type == EMapCharType.Hero && SmoothFollow.Instance != null)
            {
                SmoothFollow.Instance.SetCameraPos(false);
            }

            return navMeshAgent.pathEndPosition;
        }
        else
        {
            // Vector3.zero is returned when there is no enabled agent.
            return Vector3.zero;
        }
    }

    //让这个NPC停下来
    public void StopMove()
    {
        // The guard makes repeated calls do nothing; the reach callback is not fired on a manual
        // stop.
        if (state != EMapCharMoveState.Standing)
        {
            navMeshAgent.Stop();
            state = EMapCharMoveState.Standing;
            nowSpeedRatio = 1.0f;
            this.PlayAnim(EMapCharAnim.Idle);

            if( type == EMapCharType.Hero && SmoothFollow.Instance != null)
            {
                SmoothFollow.Instance.SetCameraPos(true);
            }
        }
    }

    //每帧调用
    public virtual void OnUpdate(float delta)
    {
        if (state == EMapCharMoveState.Moving)
        {
            // Checking pathPending first keeps a remainingDistance read before the path is
            // computed from counting as arrival.
            if (navMeshAgent.enabled && navMeshAgent.pathPending == false && navMeshAgent.remainingDistance <= navMeshAgent.stoppingDistance)
            {
                state = EMapCharMoveState.Standing;
                nowSpeedRatio = 1.0f;

                this.PlayAnim(EMapCharAnim.Idle);

                if (type == EMapCharType.Hero && SmoothFollow.Instance != null)
                {
                    SmoothFollow.Instance.SetCameraPos(true);
                }

                // The callback runs after the state is reset, so it can start a new Move; it stays
                // set and fires again on later arrivals.
                if (reachTargetDelegate != null)
                {
                    reachTargetDelegate(this);
                }
            }
            else
            {
                // For example, a steering x of 5 with an own x of 2 gives AdjustDir(true), facing
                // right.
                if (navMeshAgent.steeringTarget.x - this.transform.localPosition.x > 0)
                {
                    AdjustDir(true);
                }
                else
                {
                    AdjustDir(false);
                }
            }
        }
    }
}
