/*
 * Queues notice strings and shows them one at a time in a banner prefab that is created on first
 * access and placed on the message layer. ShowNotice appends to the queue and starts display only
 * when nothing is showing. During a fight, it waits for the fight-end callback instead. ShowOneMsg
 * takes the head of the queue and picks one of two tweens. Text wider than the clip region scrolls
 * across with TweenPosition, and shorter text stays put for a fixed time with TweenTimer. Each
 * tween calls back by name to clear isDisplaying and show the next message. Once the queue is
 * empty, the banner is cleared after a delay.
 */
using UnityEngine;
using System.Collections.Generic;

public class NoticeShowManager : MonoBehaviour {
	private const float DELAY_TIME = 10f;
	private const float MIN_PLAY_TIME = 3f;
	private static NoticeShowManager instance = null;
	private GameObject noticeGO;
	private Transform lab;
	private UILabel shownLabel;
	private Transform bg;
	private float showRegionWidth;
	private List<string> msgList = new List<string>();
	private bool isDisplaying;
	public float noticeShowTime = 0.009f;
	
	void OnDestroy() {
		instance = null;
	}

	/// <summary>
	/// While GSNetManager.Instance is null, this returns the current instance as is (possibly null)
	/// and creates nothing. Otherwise it builds the manager and its banner on first use.
	/// </summary>
	public static NoticeShowManager Instance {
		get {
			if(GSNetManager.Instance == null) {
				return instance;
			}
			
			if(instance == null) {
				GameObject go = new GameObject("NoticeShowManager");
				instance = go.AddComponent<NoticeShowManager>();
				go.transform.localPosition = Vector3.zero;
				go.transform.localScale = Vector3.one;
				GameObject __go = Instantiate(ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_042NoticeShow)) as GameObject;
				GameSceneController.Instance.ShowGO(0, GameSceneController.ANCHOR_LAYER.GS_MESSAGE, __go);
				__go.transform.localPosition = Vector3.zero;
				__go.transform.localScale = Vector3.one;
				instance.SetGO(__go);
			}
			
			return instance;
		}
	}
	
	public void Init() {
		
	}
	
	private void SetGO(GameObject go) {
		noticeGO = go;
		lab = noticeGO.transform.FindChild("Label");
		bg = noticeGO.transform.FindChild("Bg");
		shownLabel = lab.GetComponent<UILabel>();
		// The banner starts with empty text and a hidden background until the first message
		// arrives.
		LanguageManager.Instance.SetSpriteText(shownLabel, string.Empty);
		bg.gameObject.SetActive(false);
		// The z component of the panel's final clip region is its width, which decides between
		// scrolling and static display.
		showRegionWidth = noticeGO.GetComponent<UIPanel>().finalClipRegion.z;
	}

	public void ShowNotice(string msg) {
		msgList.Add(msg);
		// Count is always above zero right after Add. The isDisplaying flag is what stops a second
		// message from interrupting the current one.
		if(!isDisplaying && msgList.Count > 0) {
			if(FightController.Instance.IsFighting) {
				FightController.Instance.SetFightEndDel(ShowOneMsg);
			} else {
				ShowOneMsg();
			}			
		}
	}

	private void ShowOneMsg() {
		string __msg = string.Empty;
		if(msgList.Count > 0) {
			// Cancels a hide that an earlier empty-queue pass scheduled, so the hide cannot blank
			// this new message.
			CancelInvoke("HideNotice");
			bg.gameObject.SetActive(true);
			__msg = msgList[0];
			msgList.RemoveAt(0);
			isDisplaying = true;
			LanguageManager.Instance.SetSpriteText(lab.GetComponent<UILabel>(), __msg);
			float __width = shownLabel.width;
			if(__width > showRegionWidth) {
				// Example: region 400, label 600. The label moves from x=200 to x=-800, and the
				// duration is (400+600)*0.009 = 9s. Region 100 with label 150 gives 2.25s, which
				// is raised to the 3s minimum.
				lab.transform.localPosition = new Vector3(showRegionWidth / 2, lab.transform.localPosition.y, lab.transform.localPosition.z);
				TweenPosition __tp = lab.GetComponent<TweenPosition>();
				__tp.from = lab.transform.localPosition;
				__tp.to = new Vector3(-showRegionWidth / 2 - __width, lab.transform.localPosition.y, lab.transform.localPosition.z);
				__tp.duration = (showRegionWidth + __width) * noticeShowTime;
				__tp.duration = (__tp.duration < MIN_PLAY_TIME) ? MIN_PLAY_TIME : __tp.duration;
				__tp.eventReceiver = gameObject;
				__tp.callWhenFinished = "EndNotice";
				__tp.ResetToBeginning();
				__tp.enabled = true;
			} else {
				// Shifts the label left by half its width, for example x=-100 for a 200-wide
				// label. It then stays there for 2.5 seconds.
				lab.transform.localPosition = new Vector3(-__width / 2, lab.transform.localPosition.y, lab.transform.localPosition.z);
				TweenTimer __tt = lab.GetComponent<TweenTimer>();
				__tt.duration = MIN_PLAY_TIME - 0.5f;
				__tt.callWhenFinished = "ChangeNotice";
				__tt.eventReceiver = gameObject;
				__tt.ReSetToBegin();
				__tt.enabled = true;
			}
			return;
		}
		// Reached only when the queue is empty: the last message stays visible for another 2.5
		// seconds before the banner is cleared.
		Invoke("HideNotice", MIN_PLAY_TIME - 0.5f);
	}

	/// <summary>
	/// EndNotice and ChangeNotice are called by name from the two tween callbacks and both move on
	/// to the next queued message.
	/// </summary>
	public void EndNotice() {
		isDisplaying = false;
		ShowOneMsg();
	}

	private void ChangeNotice() {
		isDisplaying = false;
		ShowOneMsg();
	}

	private void HideNotice() {
		LanguageManager.Instance.SetSpriteText(shownLabel, string.Empty);
		bg.gameObject.SetActive(false);
	}
}
