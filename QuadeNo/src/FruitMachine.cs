/*
 * Runs a slot-machine style highlight that steps an effect around a ring of GameObjects, first
 * speeding up and then slowing down until it stops on a target index. A trip is either one target
 * (GotoSinglePos) or a queue of targets (GotoPos). For each leg, GotoSinglePosInner precomputes a
 * list of per-step waits. MoveOnce takes one step and arms the next wait, and LateUpdate calls
 * MoveOnce again when that wait expires. When the waits run out, the effect pulses for one second,
 * the reach delegate receives the target, and then either the end delegate runs or the next leg
 * starts after 0.5 s. Init must run before any other call.
 */
using UnityEngine;
using System.Collections.Generic;

public class FruitMachine : MonoBehaviour {

    /// <summary>
    /// EXTREME_VALUE and MIN_T shape the wait curve in GotoSinglePosInner: the fastest step falls
    /// near step factor/2.4 and never waits less than MIN_T.
    /// </summary>
    private const float EXTREME_VALUE = 2.4f;
    private const float MIN_T = 0.06f;
    private const float TIME_RANGE = 4f;


    public delegate void OnReachTargetPosDelegate(int index);
    public delegate void OnMoveEndDelegate();

    private List<GameObject> allMoveGOs;

    /// <summary>
    /// stopTimes holds the waits left in the current leg; targetIndices holds the targets still to
    /// reach, head first.
    /// </summary>
    private List<float> stopTimes = new List<float>();
    private List<int> targetIndices = new List<int>();


    private OnReachTargetPosDelegate reachTargetPosDelegate;
    private OnMoveEndDelegate moveEndDelegate;


    /// <summary>
    /// Stays true during the pulse and the pause between targets, because the reached target is
    /// removed only after the pulse.
    /// </summary>
    public bool IsRolling
    {
        get
        {
            if (isRolling)
            {
                return true;
            }
            if (targetIndices.Count > 0)
            {
                return true;
            }
            return false;
        }
    }

    private GameObject nowPosEffect;

    private int nowPos;
    private float nowStopTime;
    private float nowTimePassed;
    private bool isRolling;


    private AudioClip audioClip;

    // Use this for initialization
    void Awake()
    {
        audioClip = ResourceLoader.LoadResourceByName(Consts.AudioPath+Consts.Audio_Ani+Consts.AU_FruitMachine, typeof(AudioClip)) as AudioClip;
    }

    public void Init(List<GameObject> moveGOs, GameObject nowPosEffectPrefab)
    {
        if (null == moveGOs)
        {
            return;
        }
        if (moveGOs.Count <= 0)
        {
            return;
        }
        // The effect is parented beside the items so it shares their local coordinates; it starts
        // hidden at slot nowPos.
        allMoveGOs = moveGOs;

        nowPosEffect = GameObject.Instantiate(nowPosEffectPrefab) as GameObject;
        NGUITools.AddGO2Parent(allMoveGOs[nowPos].transform.parent.gameObject, nowPosEffect);
        nowPosEffect.transform.localPosition = allMoveGOs[nowPos].transform.localPosition;
        nowPosEffect.SetActive(false);
    }

    public void SetNowPos(int pos)
    {
        nowPos = pos;
        nowPosEffect.transform.localPosition = allMoveGOs[nowPos].transform.localPosition;
        nowPosEffect.SetActive(true);
    }

    public void Reset()
    {
        nowPos = 0;
        nowPosEffect.transform.localPosition = allMoveGOs[nowPos].transform.localPosition;
        nowPosEffect.SetActive(false);
    }

    // circles 可以决定最少多少圈的设定是合理的
	public void GotoSinglePos(int stopIndex, OnReachTargetPosDelegate del, int circles = 1)
    {
        if (null == del)
        {
            Debug.LogError("Delegate must be set!");
            return;
        }

        reachTargetPosDelegate = del;
        moveEndDelegate = null;
        // The target is appended to the queue, and GotoSinglePosInner then rebuilds the waits
        // toward the head of the queue.
        targetIndices.Add(stopIndex);

		GotoSinglePosInner(circles);
    }

    // circles 可以决定最少多少圈的设定是合理的
	public void GotoPos(List<int> stopIndices, OnReachTargetPosDelegate reachDel, OnMoveEndDelegate endDel,int circles = 1)
    {
        if (null == stopIndices)
        {
            Debug.LogError("Target indices is null!");
            return;
        }
        // The caller's list is used directly and emptied as targets are reached, so the caller
        // sees it shrink.
        targetIndices = stopIndices;

        if (null == reachDel)
        {
            Debug.LogError("Reach Delegate must be set!");
            return;
        }
        reachTargetPosDelegate = reachDel;

        if (null == endDel)
        {
            Debug.LogError("End Delegate must be set!");
            return;
        }
        moveEndDelegate = endDel;

        GotoSinglePosInner(circles);

    }

    private void GotoSinglePosInner(int circles)
    {
        if (targetIndices.Count <= 0)
        {
            Debug.LogError("No pos to go!");
            return;
        }

        isRolling = true;

        int index = targetIndices[0];
        // Steps move forward only: a target at or behind nowPos wraps, and the current slot costs
        // a full lap. With 12 items, nowPos 0, target 5 and circles 1, rollCount is 5 and factor
        // is 17, and 17 steps end on slot 5.
        int rollCount = index - nowPos;
        rollCount = rollCount <= 0 ? (allMoveGOs.Count + rollCount) : rollCount;

        long factor = circles * allMoveGOs.Count + rollCount;
        // The wait after step i is baseT*(i - factor/2.4)^2 + 0.06 s, with baseT chosen so step 0
        // waits 0.24 s. For factor 17, waits run from 0.24 s to about 0.06 s near step 7, then
        // back up to about 0.35 s at step 16.
        float baseT = 0.17999999f * (EXTREME_VALUE / factor) * (EXTREME_VALUE / factor);
        stopTimes.Clear();
        for (int i = 0; i < factor; i++)
        {
            float time = baseT * (i - factor / EXTREME_VALUE) * (i - factor / EXTREME_VALUE) + MIN_T;

            stopTimes.Add(time);
        }

        MoveOnce();
    }

    private void MoveOnce()
    {
        // No waits left means the target is reached: the effect sprite pulses alpha between 0.5
        // and 1, and OnShiningEnd runs one second later.
        if (stopTimes.Count <= 0)
        {
            UISprite sprite = NGUITools.GetComponentInChildren<UISprite>(nowPosEffect);
            TweenAlpha tw = sprite.gameObject.GetComponent<TweenAlpha>();
            if (null == tw)
            {
                tw = sprite.gameObject.AddComponent<TweenAlpha>();
            }
            tw.from = 0.5f;
            tw.to = 1.0f;
            tw.duration = 0.1f;
            tw.enabled = true;
            tw.style = UITweener.Style.PingPong;

            isRolling = false;
            Invoke("OnShiningEnd", 1f);
            return;
        }
        // The step sound plays on every move, so faster steps sound more often.
        SoundManager.Instance().PlayEffect(audioClip);
        nowStopTime = stopTimes[0];
        stopTimes.RemoveAt(0);
        nowTimePassed = 0f;

        // nowPos moves one slot forward and wraps to 0 past the last item; temPos carries the
        // wrapped value back into nowPos.
        int temPos = nowPos++;
        temPos = ((nowPos >= allMoveGOs.Count) ? 0 : nowPos);
        nowPosEffect.transform.localPosition = allMoveGOs[temPos].transform.localPosition;
        // The z offset of -10 is applied after copying the slot's position.
        nowPosEffect.transform.localPosition = new Vector3(nowPosEffect.transform.localPosition.x, nowPosEffect.transform.localPosition.y, nowPosEffect.transform.localPosition.z - 10);
        if (!nowPosEffect.active)
        {
            nowPosEffect.SetActive(true);
        }

        nowPos = temPos;
    }

    void OnShiningEnd()
    {
        UISprite sprite = NGUITools.GetComponentInChildren<UISprite>(nowPosEffect);
        if (sprite)
        {
            // All tweeners are removed, including the pulse added in MoveOnce, and full alpha is
            // restored before the target is reported.
            UITweener[] tws = sprite.gameObject.GetComponents<UITweener>();
            if (null != tws)
            {
                for (int i = 0; i < tws.Length; i++)
                {
                    Object.Destroy(tws[i]);
                }
            }
            sprite.alpha = 1.0f;
        }

        OnMoveToTarget();
    }

    private void OnMoveToTarget()
    {
        // The reached target is reported before it is dequeued; any further targets follow after
        // 0.5 s, each with one extra lap.
        if (null != reachTargetPosDelegate && targetIndices.Count > 0)
        {
            reachTargetPosDelegate(targetIndices[0]);
            targetIndices.RemoveAt(0);

            isRolling = false;

            if (targetIndices.Count <= 0)
            {
                if (null != moveEndDelegate)
                {
                    moveEndDelegate();
                }
                
            }
            else
            {
                Invoke("TimeToContinueMultiTarget", 0.5f);
            }
        }
    }

    private void TimeToContinueMultiTarget()
    {
        GotoSinglePosInner(1);
    }

    void LateUpdate()
    {
        // Accumulates frame time toward nowStopTime; nothing advances while isRolling is false,
        // such as during the pulse.
        if (isRolling)
        {
            nowTimePassed += Time.deltaTime;
            if (nowTimePassed >= nowStopTime)
            {
                nowTimePassed = 0f;
                MoveOnce();
            }
        }
    }
}
