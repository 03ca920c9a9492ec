/*
 * Makes its GameObject a full-screen tap target that can be dismissed only after a named animation
 * on actionGO has finished. Start sizes a BoxCollider to camera 0's screen and adds a click
 * message. Start also hooks the animation's completion to OnCompleteAction, which sets isEnd. A
 * tap destroys the object only when isEnd is true. On destroy, help colliders are re-enabled, an
 * animation-end help condition is reported, and the optional delegate runs.
 */
using UnityEngine;
using data;

public class HitDestroyWhenAnimEnd : MonoBehaviour
{
    public GameObject actionGO;
    public string actionName;

    public delegate void AnimEndHitDelegate();
    private AnimEndHitDelegate hitDel;

    private BoxCollider boxCollider;

    /// <summary>
    /// Set by OnCompleteAction or through IsEnd; until it is true, taps are ignored.
    /// </summary>
    private bool isEnd = false;

    private GameObject fullScreenBtn;

	public void SetAnimEndHitDelegate(AnimEndHitDelegate del)
    {
        hitDel = del;
    }
    public bool IsEnd
    {
        get 
        {
            return isEnd;
        }
        set 
        {
            isEnd = value;
        }
    }

	// Use this for initialization
	void Start ()
    {
        if (null == gameObject.collider)
        {
            boxCollider = gameObject.AddComponent<BoxCollider>();
        }
        else
        {
            // An existing collider must be a BoxCollider; any other type gives null here.
            boxCollider = gameObject.collider as BoxCollider;
        }
        boxCollider.center = Vector3.zero;
        Rect size = GameSceneController.Instance.GetScreenSizeOfCamera(0);
        boxCollider.size = new Vector3(size.width, size.height, 1.0f);

        UIButtonMessage btnMsg = gameObject.AddComponent<UIButtonMessage>();
        btnMsg.functionName = "OnAnimButtonClicked";
        btnMsg.target = gameObject;

        // Without actionGO nothing in this class sets isEnd, so taps do nothing until IsEnd is set
        // from outside.
        if (null == actionGO)
        {
            return;
        }

        iTweenEvent iEvent = iTweenEvent.GetEvent(actionGO, actionName);
        if (null != iEvent)
        {
            iEvent.Values.Add("oncomplete", "OnCompleteAction");
            iEvent.Values.Add("oncompletetarget", gameObject);
        }
        else
        {
            UITweener tweener = UITweener.GetEvent(actionGO, actionName);
            if (null != tweener)
            {
                tweener.callWhenFinished = "OnCompleteAction";
                tweener.eventReceiver = gameObject;
            }
            else
            {
                // If no animation by that name is found, nothing is hooked and no error is logged.
                TweenTimer twimer = TweenTimer.GetEvent(actionGO, actionName);
                if (null != twimer)
                {
                    twimer.eventReceiver = gameObject;
                    twimer.callWhenFinished = "OnCompleteAction";
                }
            }
        }
	}

    void OnCompleteAction()
    {
        isEnd = true;
    }

    private void OnAnimButtonClicked()
    {
        if (isEnd)
        {
            Destroy(gameObject);
        }       
    }

    void OnDestroy()
    {
        // Start never disables the help colliders here, yet they are re-enabled whenever help is
        // active.
        if (null != HelpManager.Instance() && HelpManager.Instance().IsInHelp())
        {
            HelpManager.Instance().EnableCollider();
        }

        if (null != HelpManager.Instance() && HelpManager.Instance().IsInHelp())
        {
            Debug.Log("Hit destroy when anim end trigger!" + gameObject);
            HelpStepTriggerCondition condition = new HelpStepTriggerCondition();
            condition.condType = HelpStepTriggerConditionType.Cond_AnimationEnd;
            HelpManager.Instance().OnFinishStepTrigger(condition);
            HelpManager.Instance().OnStepTrigger(condition);
        }
        // hitDel runs after the help condition has been reported.
        if (hitDel != null)
        {
            hitDel();
        }
    }
}
