/*
 * Destroys its GameObject once a named animation on actionGO finishes. In Awake, the animation's
 * completion is routed to OnHideCompleteAction, which calls the optional hide delegate and then
 * destroys the object. On destroy, if launchHelpTrigger is set and help is active, an
 * animation-end condition is reported to HelpManager.
 */
using UnityEngine;
using data;

public class HideDestroyGameObject : MonoBehaviour {
    
    public GameObject actionGO;
    public string actionName;

    // 这个属性决定到底gameobject自动隐藏的时候，是否需要自动唤出下一个要打开的help
    public bool launchHelpTrigger;

    public delegate void OnGameObjectHide();
    private OnGameObjectHide hideDelegate;

	public void SetHideDelegate(OnGameObjectHide del)
    {
        hideDelegate = del;
    }

    void Awake()
    {
        if (null == actionGO)
        {
            return;
        }
        // Lookups are tried in the order iTweenEvent, UITweener, TweenTimer; the first match is
        // told to call OnHideCompleteAction on this object when it finishes.
        iTweenEvent iEvent = iTweenEvent.GetEvent(actionGO, actionName);
        if (null != iEvent)
        {
            iEvent.Values.Add("oncomplete", "OnHideCompleteAction");
            iEvent.Values.Add("oncompletetarget", gameObject);
        }
        else
        {
            UITweener tweener = UITweener.GetEvent(actionGO, actionName);
            if (null != tweener)
            {
                tweener.eventReceiver = gameObject;
                tweener.callWhenFinished = "OnHideCompleteAction";
            }
            else
            {
                TweenTimer twimer = TweenTimer.GetEvent(actionGO, actionName);
                if (null != twimer)
                {
                    twimer.eventReceiver = gameObject;
                    twimer.callWhenFinished = "OnHideCompleteAction";
                }
                else
                {
                    Debug.LogError(gameObject.name + ". No iTweenEvent set to this gameobject: " + actionGO);
                }
            }
        }
    }

    public void OnHideCompleteAction()
    {
        // A delegate with no Target, as for a static method, is skipped.
        if (null != hideDelegate && null != hideDelegate.Target)
        {
            hideDelegate();
        }
        Destroy(gameObject);
    }

    void OnDestroy()
    {
        // Runs on any destroy, not only after the animation; it finishes the current help step
        // before triggering the next with the same condition.
        if (launchHelpTrigger && null != HelpManager.Instance() && HelpManager.Instance().IsInHelp())
        {
            Debug.Log("Help anim end trigger: " + gameObject.name);
            HelpStepTriggerCondition condition = new HelpStepTriggerCondition();
            condition.condType = HelpStepTriggerConditionType.Cond_AnimationEnd;
            HelpManager.Instance().OnFinishStepTrigger(condition);
            HelpManager.Instance().OnStepTrigger(condition);
        }
    }
}
