/*
 * Turns its GameObject into a full-screen tap target that destroys itself when clicked. While help
 * is active, Start disables HelpManager colliders so only this object takes the tap. OnDestroy
 * re-enables them, reports an animation-end help condition, and then calls the optional hit
 * delegate.
 */
using UnityEngine;
using data;

public class HitDestroyGameObject : MonoBehaviour
{
    public delegate void AnimEndHitDelegate();
    private AnimEndHitDelegate hitDel;

    private BoxCollider boxCollider;

    private GameObject fullScreenBtn;

    public void SetAnimEndHitDelegate(AnimEndHitDelegate del)
    {
        hitDel = del;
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
            boxCollider = gameObject.collider as BoxCollider;
        }
        // Centred and sized to camera 0's screen rect so a tap anywhere hits it; an existing
        // collider must be a BoxCollider, because any other type gives null at the cast above.
        boxCollider.center = Vector3.zero;
        Rect size = GameSceneController.Instance.GetScreenSizeOfCamera(0);
        boxCollider.size = new Vector3(size.width, size.height, 1.0f);

        // The UIButtonMessage sends OnAnimButtonClicked to this object when it is clicked.
        UIButtonMessage btnMsg = gameObject.AddComponent<UIButtonMessage>();
        btnMsg.functionName = "OnAnimButtonClicked";
        btnMsg.target = gameObject;

        if (null != HelpManager.Instance() && HelpManager.Instance().IsInHelp())
        {
            HelpManager.Instance().DisableCollider();
        }
	}

    private void OnAnimButtonClicked()
    {
        Destroy(gameObject);
    }

    void OnDestroy()
    {
        // Colliders are re-enabled first, then the help condition is reported, finishing the
        // current step before triggering the next; hitDel runs last.
        if (null != HelpManager.Instance() && HelpManager.Instance().IsInHelp())
        {
            HelpManager.Instance().EnableCollider();
        }

        if (null != HelpManager.Instance() && HelpManager.Instance().IsInHelp())
        {
            Debug.Log("Hit destroy trigger!" + gameObject);
            HelpStepTriggerCondition condition = new HelpStepTriggerCondition();
            condition.condType = HelpStepTriggerConditionType.Cond_AnimationEnd;
            HelpManager.Instance().OnFinishStepTrigger(condition);
            HelpManager.Instance().OnStepTrigger(condition);
        }
        if (hitDel != null)
        {
            hitDel();
        }
    }
}
