/*
 * Shows a bone-animated character and two GUI buttons that preview a skill effect prefab. The
 * attack button plays the attack clip, spawns the effect after half a second and returns to idle
 * when the clip ends. The hit button spawns the effect facing the character and hooks its named
 * tween event, so the hit clip plays when that event finishes. isFighting hides the buttons until
 * WaitAndIdle runs.
 */
using UnityEngine;
using System.Collections;

public class SkillEffectCheck : MonoBehaviour {
	public GameObject effectPrefab;
	public GameObject effectAnchor;
	public GameObject charAnchor;
	
	private BoneAnimationElvato2 boneAnim;
	/// <summary>
	/// Set when either button fires and cleared only by WaitAndIdle; OnGUI draws no buttons while
	/// it is set.
	/// </summary>
	private bool isFighting;
	
	public string animName = "001ShuangEr";
	// Use this for initialization
	void Start () {
		GameObject gameObject = BoneAnimationElvatoManager.Instance().CreateNewAnimGO(animName);
        if (null == gameObject)
        {
            Debug.LogError("Anim not found: " + animName);
            return;
        }
		NGUITools.AddGO2Parent(charAnchor, gameObject);
		boneAnim = NGUITools.GetComponentInChildren<BoneAnimationElvato2>(gameObject);
		boneAnim.Play(Consts.AnimName_01DaiJi, 1);
	}
	
	IEnumerator WaitAndAttack(float time) {
		yield return new WaitForSeconds(time);
		// Moves the anchor 200 units along local X with no rotation before the effect is spawned
		// under it.
		effectAnchor.transform.localPosition = new Vector3(200, 0, 0);
		effectAnchor.transform.eulerAngles = new Vector3(0, 0, 0);
		NGUITools.AddChild(effectAnchor, effectPrefab);
	}
	
	/// <summary>
	/// Cancels any pending WaitAndIdle so that idle starts only after the hit clip ends. Example: a
	/// 1.2 s clip at speed 2 waits 0.6 s.
	/// </summary>
	private void TimeToBeAttacked() {
		if (boneAnim == null) {
			return;
		}
		
		string animName = Consts.AnimName_05ShouJi;
        boneAnim.Stop();
        boneAnim.Play(animName, 1);

        AnimationClip clip = null;
        clip = boneAnim.animation.GetClip(animName);
        clip.wrapMode = WrapMode.Once;
        float speed = boneAnim.animation[Consts.AnimName_05ShouJi].speed;
        float 时间 = clip.length / speed;
		
		CancelInvoke("WaitAndIdle");
		Invoke("WaitAndIdle", 时间);
	}

    private void WaitAndIdle()
    {
        boneAnim.Play(Consts.AnimName_01DaiJi, 1);
        isFighting = false;
    }
	
	void OnGUI() {
		if (!isFighting) {
			if (GUI.Button(new Rect(300, 130, 100, 100), "ATTACKED")) {
				string animName = Consts.AnimName_03GongJi;
	            boneAnim.Play(animName, 1);

	            AnimationClip clip = null;
	            clip = boneAnim.animation.GetClip(animName);
	            clip.wrapMode = WrapMode.Once;
	            float speed = boneAnim.animation[Consts.AnimName_03GongJi].speed;
	            float 时间 = clip.length / speed;
	            Invoke("WaitAndIdle", 时间);
				
				StartCoroutine(WaitAndAttack(.5f));
				isFighting = true;
			}
			if (GUI.Button(new Rect(300, 230, 100, 100), "BE ATTACKED")) {
				effectAnchor.transform.localPosition = Vector3.zero;
				effectAnchor.transform.eulerAngles = new Vector3(0, 180, 0);
				GameObject go = NGUITools.AddChild(effectAnchor, effectPrefab);
				string tweenEventName = "timeToBeAttackedEvent";
				string functionName = "TimeToBeAttacked";
				
				// Checks iTween, UITweener and TweenTimer in that order for the named event and
				// attaches TimeToBeAttacked as its completion callback. The first one found wins.
				iTweenEvent itweenEvent = iTweenEvent.GetEvent(go, tweenEventName);
				if (itweenEvent != null) {
					itweenEvent.Values.Add("oncompletetarget", this.gameObject);
					itweenEvent.Values.Add("oncompletefunction", functionName);
					
					isFighting = true;
					return;
				}
				
				UITweener uiTweenEvent = UITweener.GetEvent(go, tweenEventName);
				if (uiTweenEvent != null) {
					uiTweenEvent.callWhenFinished = functionName;
					uiTweenEvent.eventReceiver = this.gameObject;
					
					isFighting = true;
					return;
				}
				
				TweenTimer tweenTimer = TweenTimer.GetEvent(go, tweenEventName);
				if (null != tweenTimer) {
					tweenTimer.eventReceiver = this.gameObject;
					tweenTimer.callWhenFinished = functionName;
					
					isFighting = true;
					return;
				}
				
				// With no tween event found, the hit plays at once.
				Debug.LogError("No time to be attacked event found.");
				
				TimeToBeAttacked();
				isFighting = true;
			}
		}
	}
}
