/*
 * Hooks the end of a named tween on actionGO so that, while HelpManager reports help mode, the end
 * is sent to HelpManager as an animation-end step condition. Awake registers OnAnimEnd on the
 * first match it finds among an iTweenEvent, a UITweener or a TweenTimer, and that tween later
 * calls OnAnimEnd on this GameObject.
 */
using UnityEngine;

public class AnimEndHelpTrigger : MonoBehaviour
{

    public GameObject actionGO;
    public string actionName;

    // Use this for initialization
    void Awake()
    {
        // Without actionGO nothing is hooked, so no tween will call OnAnimEnd.
        if (null == actionGO)
        {
            return;
        }

        iTweenEvent ev = iTweenEvent.GetEvent(actionGO, actionName);
        if (null != ev)
        {
            ev.Values.Add("oncomplete", "OnAnimEnd");
            ev.Values.Add("oncompletetarget", gameObject);
        }
        else
        {
            UITweener uiTween = UITweener.GetEvent(actionGO, actionName);
            if (null != uiTween)
            {
                uiTween.eventReceiver = gameObject;
                uiTween.callWhenFinished = "OnAnimEnd";
            }
            else
            {
                TweenTimer tt = TweenTimer.GetEvent(actionGO, actionName);
                if (null != tt)
                {
                    tt.eventReceiver = gameObject;
                    tt.callWhenFinished = "OnAnimEnd";
                }
                else
                {
                    Debug.LogError(gameObject.name + ". No iTweenEvent set to this gameobject: " + actionGO);
                }
            }

        }
    }

    public void OnAnimEnd()
    {
        // Animations that end outside help mode, or before HelpManager exists, are ignored.
        if (HelpManager.Instance() != null && HelpManager.Instance().IsInHelp())
        {
            Debug.Log("Anim end trigger!" + gameObject);
            HelpStepTriggerCondition cond = new HelpStepTriggerCondition();
            cond.condType = HelpStepTriggerConditionType.Cond_AnimationEnd;
            HelpManager.Instance().OnFinishStepTrigger(cond);
            HelpManager.Instance().OnStepTrigger(cond);
        }
    }
}
