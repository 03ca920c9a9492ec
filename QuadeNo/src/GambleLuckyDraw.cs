/*
 * Drives a card-draw raffle panel: it lays out reward cards, shuffles them, lets the player flip
 * cards through server requests, reveals the rest, and scrolls other players' win records. Awake
 * caches widgets and sends the raffle-info and world-record requests. The public OnRecv methods
 * take the replies and fill rewardList, showPos and openedIndex. Each animation names the next
 * method in its tween's callWhenFinished and carries the card slot in its data. The isChanging and
 * isRefreshing flags block clicks while a shuffle or pool refresh runs, and OnUpdate's timers
 * re-poll records and start hint animations.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using protocol;
using data;
using System;

/// <summary>
/// Panel behaviour built on IPanelBase; its overridden hooks OnStart, OnUpdate, Refresh,
/// RefreshSpec and OnDestroyCallBack each call the base version first.
/// </summary>
public class GambleLuckyDraw : IPanelBase
{
	/// <summary>
	/// Seconds between re-requests of the world win records in OnUpdate; the timer subtracts this
	/// instead of resetting to zero, so leftover time carries into the next period.
	/// </summary>
	private const float CHECK_RQUESTTIME = 60f;
	/// <summary>
	/// Seconds between shakes of the wash button, counted only while that button is enabled.
	/// </summary>
	private const float CHECK_WASHTIME = 5f;
	/// <summary>
	/// Seconds between hint animations, which play while the wash button is disabled and no shuffle
	/// or refresh runs.
	/// </summary>
	private const float CHECK_TIPTIME = 5f;
	/// <summary>
	/// Awake sets this and OnDestroyCallBack clears it, so Instance returns null once the panel is
	/// destroyed.
	/// </summary>
	private static GambleLuckyDraw instance = null;
	private SpriteLink spriteLink = null;
	private UILabel myGold = null;
	private UILabel record = null;
	private UILabel count = null;
	private UILabel cost = null;
	private UILabel refreshText = null;
	private UILabel bestRewardName = null;
	private UILabel bestRewardCount = null;
	/// <summary>
	/// Card slots in layout order; a slot index here is what showPos stores and what each card's
	/// click message carries in data.
	/// </summary>
	private Transform[] rewardTrans = null;
	/// <summary>
	/// Gold price per draw, indexed by the number of draws used today; Refresh clamps to the last
	/// entry once the used draws reach the count.
	/// </summary>
	private List<uint> costGold = new List<uint> ();
	/// <summary>
	/// Localised grade names; a win record with grade g uses entry g-1, and records whose grade
	/// falls outside the list are skipped.
	/// </summary>
	private List<string> rewardLv = new List<string> ();
	/// <summary>
	/// The current pool in server order; the values in openedIndex are indices into this list.
	/// </summary>
	private List<PBLootReward> rewardList = new List<PBLootReward> ();
	private UIButton changeBtn = null;
	private UIButton washBtn = null;
	private UIButton bestBtn = null;
	private UIButton refreshBtn = null;
	private Transform msgTrans = null;
	private Transform bestTrans = null;
	private Transform roleTrans = null;
	/// <summary>
	/// Width of the msg panel's clip region; ticker lines start at half of it to the right and
	/// scroll past half of it to the left.
	/// </summary>
	private float showRegionWidth = 0f;
	private uint maxRefreshTimes = 0;
	private int selectIndex = -1;
	/// <summary>
	/// Each slot's layout position, captured in Awake, so cards can return there after gathering at
	/// the centre during a shuffle.
	/// </summary>
	private List<Vector3> rewardPos = new List<Vector3> ();
	/// <summary>
	/// Indices into rewardList of the rewards the server has revealed, kept parallel to showPos.
	/// </summary>
	private List<uint> openedIndex = new List<uint> ();
	/// <summary>
	/// Slot indices the player has flipped this round; the third entry ends the round and triggers
	/// OpenLeftReward.
	/// </summary>
	private List<uint> showPos = new List<uint>();
	/// <summary>
	/// Queue of formatted win lines waiting to scroll; ShowRecordInfo always takes from the front.
	/// </summary>
	private List<string> recordList = new List<string>();
	/// <summary>
	/// True from the start of a shuffle until the first card's return tween ends; while set, card
	/// clicks, wash and refresh are ignored. The public setters let other code change either flag.
	/// </summary>
	private bool isChanging = false;
	private bool isRefreshing = false;
	/// <summary>
	/// Free draws used: incremented on each draw reply and capped at maxFreeTimes. While it is
	/// below the cap, Refresh shows a cost of 0.
	/// </summary>
	private uint freeTimes = 0;
	private uint maxFreeTimes = 0;
	private float m_Elapse = 0f;  // 计时器
	private float m_Wash = 0f;    // 洗牌闪动
	private float m_Tip = 0f;     // 提示

	/// <summary>
	/// The current hint animation instance. It is destroyed before a new one is made and whenever
	/// the player draws or refreshes.
	/// </summary>
	private GameObject tipAni = null;
	public static GambleLuckyDraw Instance{
		get{
			return instance;
		}
	}

	public bool IsChanging{
		set{
			this.isChanging = value;
		}
	}

	public bool IsRefreshing{
		set{
			this.isRefreshing = value;
		}
	}

	/// <summary>
	/// Linear search of showPos for a slot index; used to skip flipped slots when a half-finished
	/// round is restored.
	/// </summary>
	public bool CheckOpened(int index){
		for (int i = 0; i < showPos.Count; i++) {
			if (showPos[i] == index) {
				return true;
			}
		}
		return false;
	}
	
	/// <summary>
	/// Caches widgets from the SpriteLink and wires the close, role and card clicks. It then asks
	/// the server for the raffle state and world records and runs Refresh with whatever is cached;
	/// the replies fill in the real values later.
	/// </summary>
	private void Awake(){
		instance = this;
		maxFreeTimes = ConfigInstance.Instance ().SCGetConstantValueById (10006);
		spriteLink = this.gameObject.GetComponent<SpriteLink> ();
		UIButtonMessage msg =  UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton ("closeBtn").gameObject);
		msg.target = this.gameObject;
		msg.functionName = "OnClickClose";
		cost = spriteLink.GetSpriteText ("cost");
		count = spriteLink.GetSpriteText ("rewardCount");
		refreshText = spriteLink.GetSpriteText ("refreshText");
		myGold = spriteLink.GetSpriteText ("mygold");
		record = spriteLink.GetSpriteText ("record");
		bestRewardName = spriteLink.GetSpriteText ("bestItem");
		rewardTrans = spriteLink.GetTransformArr ("reward");
		msgTrans = spriteLink.GetTransform ("msg");
		bestTrans = spriteLink.GetTransform ("best");
		roleTrans = spriteLink.GetTransform ("role");
		UIButtonMessage roleMsg =  UIButtonMessage.AttachUIButtonMessageForGO(roleTrans.gameObject);
		roleMsg.target = this.gameObject;
		roleMsg.functionName = "OnClickRole";
		// The ticker's bounds come from the z component of the panel's final clip region, which
		// NGUI uses for width.
		showRegionWidth = msgTrans.gameObject.GetComponent<UIPanel> ().finalClipRegion.z;
		for (int i = 0; i < rewardTrans.Length; i++) {
			rewardPos.Add(rewardTrans[i].localPosition);
			// Each card's click message carries its slot index in data, which
			// SelectOneCardForReward reads back. Cards start disabled until a shuffle or a
			// restored round enables them.
			msg =  UIButtonMessage.AttachUIButtonMessageForGO(rewardTrans[i].gameObject.GetComponent<UIButton>().gameObject);
			msg.target = this.gameObject;
			msg.functionName = "SelectOneCardForReward";
			msg.data = i;
			rewardTrans[i].gameObject.GetComponent<UIButton>().isEnabled = false;
		}
		changeBtn = spriteLink.GetButton ("change");
		washBtn = spriteLink.GetButton ("washBtn");
		washBtn.isEnabled = false;
		refreshBtn = spriteLink.GetButton ("refresh");
		// Zeroing the collider size stops clicks on the refresh button while it stays visible.
		refreshBtn.GetComponent<BoxCollider> ().size = Vector3.zero;

		bestBtn = spriteLink.GetButton ("bestReward");
		// The order matters: entry n-1 becomes the label for grade n in win records.
		rewardLv.Add (LanguageManager.Instance.GetTextById ("static.gamble.rewardLv01"));
		rewardLv.Add (LanguageManager.Instance.GetTextById ("static.gamble.rewardLv02"));
		rewardLv.Add (LanguageManager.Instance.GetTextById ("static.gamble.rewardLv03"));
		rewardLv.Add (LanguageManager.Instance.GetTextById ("static.gamble.rewardLv04"));
		rewardLv.Add (LanguageManager.Instance.GetTextById ("static.gamble.rewardLv05"));

		// Both replies arrive later, so this Refresh runs before costGold or the pool are known.
		// With costGold empty, the cost and count labels are left unchanged.
		GSNetManager.Instance.SendCGGambleRaffleReq ();
		GSNetManager.Instance.SendCGWorldGambleRaffleInfoReq ();
		Refresh ();
	}

	/// <summary>
	/// Hooks the change, wash and refresh buttons; change and refresh both go to
	/// OnClickChangeRewardPond. A hook is skipped when Awake found no button.
	/// </summary>
	protected override void OnStart ()
	{
		base.OnStart ();
		UIButtonMessage msg = null;
		if (changeBtn != null) {
			msg =  UIButtonMessage.AttachUIButtonMessageForGO(changeBtn.gameObject);
			msg.target = this.gameObject;
			msg.functionName = "OnClickChangeRewardPond";
		}

		if (washBtn != null) {
			msg =  UIButtonMessage.AttachUIButtonMessageForGO(washBtn.gameObject);
			msg.target = this.gameObject;
			msg.functionName = "OnClickWashBtn";
		}

		if (refreshBtn != null) {
			msg =  UIButtonMessage.AttachUIButtonMessageForGO(refreshBtn.gameObject);
			msg.target = this.gameObject;
			msg.functionName = "OnClickChangeRewardPond";
		}		
	}

	/// <summary>
	/// Clears the static instance so that Instance returns null after destruction.
	/// </summary>
	protected override void OnDestroyCallBack ()
	{
		base.OnDestroyCallBack ();
		instance = null;
	}

	/// <summary>
	/// Blocks repeat role clicks until WaitAndSetRoleState re-enables them, 2 s after the scale
	/// tween and sound start.
	/// </summary>
	private bool canClickRole = true;
	private void OnClickRole(){
		if (this.roleTrans != null && canClickRole) {
			canClickRole =false;
			this.roleTrans.GetComponentInChildren<TweenScale>().enabled = true;
			this.roleTrans.GetComponentInChildren<SoundEffect> ().enabled = true;
			StartCoroutine (WaitAndSetRoleState(2f));
		}
	}

	/// <summary>
	/// Turns the role's scale tween and sound off after waitTime. canClickRole is reset only if
	/// roleTrans still exists.
	/// </summary>
	IEnumerator WaitAndSetRoleState(float waitTime){
		yield return new WaitForSeconds(waitTime);
		if (this.roleTrans != null) {
			this.roleTrans.GetComponentInChildren<TweenScale>().enabled = false;
			this.roleTrans.GetComponentInChildren<SoundEffect> ().enabled = false;
			canClickRole = true;
		}
	}

	/// <summary>
	/// Hides every card's Info label even when the click is ignored. Unless a shuffle or refresh is
	/// running, it sets isRefreshing, drops the hint and asks the server for a new pool;
	/// OnRecvGambleRaffleRefreshAck carries on from there.
	/// </summary>
	private void OnClickChangeRewardPond(GameObject go){
		for (int i = 0; i < rewardTrans.Length; i++) {
			rewardTrans[i].FindChild ("Info").gameObject.SetActive (false);
		}
		if (isChanging || isRefreshing) {
			return;
		}
		isRefreshing = true;
		if (tipAni) {
			Destroy (tipAni);
		}
		GSNetManager.Instance.SendCGGambleRaffleRefreshReq ();
	}

	/// <summary>
	/// Starts a shuffle: it disables wash, zeroes the refresh collider, relabels the button with
	/// the wash-over text and runs RiffleGo, which sets isChanging.
	/// </summary>
	private void OnClickWashBtn(GameObject go){
		if (isChanging || isRefreshing) {
			return;
		}
		this.washBtn.isEnabled = false;
		refreshBtn.GetComponent<BoxCollider> ().size = Vector3.zero;
		LanguageManager.Instance.SetSpriteTextWithStringId (washBtn.gameObject.transform.FindChild ("Child/Label").GetComponent<UILabel> (), "static.gamble.washOver");
		RiffleGo ();
	}

	private void OnClickCheckBestBtn(GameObject go){

	}

	/// <summary>
	/// For each slot it hides Info and adds two tweens to the Card child, both delayed 1 s: an
	/// instant Y rotation from 90 to 0 and a 0.5 s scale from zero to one. When the scale tween
	/// finishes it calls ChangePosition with the slot index, which starts the gather-and-return
	/// move.
	/// </summary>
	private void RiffleGo(){
		isChanging = true;
		if (this.rewardTrans != null) {
			for (int i = 0; i < rewardTrans.Length; i++) {
				rewardTrans[i].FindChild ("Info").gameObject.SetActive (false);
				TweenRotation tr = rewardTrans[i].FindChild("Card").gameObject.AddComponent<TweenRotation>();
				tr.from =  new Vector3(0, 90f, 0);
				tr.to = new Vector3(0, 0, 0);
				tr.delay = 1f;
				tr.duration = 0f;
				tr.eventReceiver = this.gameObject;
				tr.callWhenFinished = "ResetCardUITweener";
				tr.data = i;

				TweenScale ts = rewardTrans[i].FindChild("Card").gameObject.AddComponent<TweenScale>();
				ts.from =  new Vector3(0,0,0);
				ts.to = new Vector3(1,1,1);
				ts.delay = 1f;
				ts.duration = 0.5f;
				ts.eventReceiver = this.gameObject;
				ts.callWhenFinished = "ChangePosition";
				ts.data = i;
			}
		}
	}

	/// <summary>
	/// Removes the finished tween, then moves the whole slot (not its Card child) from where it is
	/// to the local origin over 1 s with a bounce, and chains ResetPosition. Unity defers Destroy
	/// to the end of the frame, so tweener.data can still be read after the call. Indices past the
	/// last slot are dropped.
	/// </summary>
	private void ChangePosition(UITweener tweener){
		GameObject go = tweener.gameObject;
		Destroy (tweener);
		if (rewardTrans == null) {
			return;
		}
		int index = (int)tweener.data;
		if (index > rewardTrans.Length - 1) {
			return;
		}
		TweenPosition tp = rewardTrans [index].gameObject.AddComponent<TweenPosition> ();
		tp.from = rewardTrans [index].localPosition;
		tp.to = new Vector3 (0, 0, 0);
		tp.method = UITweener.Method.BounceIn;
		tp.eventReceiver = this.gameObject;
		tp.duration = 1f;
		tp.callWhenFinished = "ResetPosition";
		tp.data = index;
	}

	/// <summary>
	/// Second half of the shuffle move: tweens the slot from the centre back to its rewardPos entry
	/// over 1 s, then calls SetRewardItemBtnState. The index is checked against both lists because
	/// rewardPos was filled from rewardTrans.
	/// </summary>
	private void ResetPosition(UITweener tweener){
		GameObject go = tweener.gameObject;
		Destroy (tweener);
		if (rewardTrans == null || rewardPos == null) {
			return;
		}
		int index = (int)tweener.data;
		if (index > rewardTrans.Length - 1 || index > rewardPos.Count - 1) {
			return;
		}
		TweenPosition tp = rewardTrans [index].gameObject.AddComponent<TweenPosition> ();
		tp.from = rewardTrans [index].localPosition;
		tp.to = rewardPos[index];
		tp.method = UITweener.Method.BounceIn;
		tp.eventReceiver = this.gameObject;
		tp.duration = 1f;
		tp.callWhenFinished = "SetRewardItemBtnState";
		tp.data = index;
	}

	/// <summary>
	/// Runs once per slot as each return tween ends, and each call enables only its own card's
	/// button. The first slot to finish clears isChanging and showPos, so the new round starts with
	/// no flipped slots while the other cards may still be moving.
	/// </summary>
	private void SetRewardItemBtnState(UITweener tweener){
		GameObject go = tweener.gameObject;
		Destroy (tweener);
		if (rewardTrans == null) {
			return;
		}
		int index = (int)tweener.data;
		if (index > rewardTrans.Length - 1) {
			return;
		}
		isChanging = false;
		showPos.Clear ();
		rewardTrans[index].gameObject.GetComponent<UIButton>().isEnabled = true;
	}

	/// <summary>
	/// Reads the slot index from the clicked object's UIButtonMessage data and sends it as the draw
	/// request. Nothing changes locally until OnRecvGambleRaffleGoAck arrives.
	/// </summary>
	private void SelectOneCardForReward(GameObject go){
		if (isChanging || isRefreshing) {
			return;
		}
		UIButtonMessage um = go.GetComponent<UIButtonMessage> ();
		int index = (int)um.data;
		if (rewardTrans == null) {
			return;
		}
		if (index > rewardTrans.Length - 1) {
			return;
		}
		GSNetManager.Instance.SendCGGambleRaffleGoReq ((uint)index);
	}
	
	public override void RefreshSpec ()
	{
		base.RefreshSpec ();
	}

	/// <summary>
	/// Handles a draw reply: show_pos is the slot the player flipped and index is the rewardList
	/// position the server paired with it. The slot is disabled, turned to 90 on Y over 0.5 s and
	/// filled with that reward. For example, show_pos 2 with index 4 puts rewardList[4] on slot 2
	/// and appends 2 to showPos and 4 to openedIndex.
	/// </summary>
	public void OnRecvGambleRaffleGoAck(GCGambleRaffleGoAck data){
		// Counts used free draws, clamped so that freeTimes never exceeds maxFreeTimes.
		freeTimes++;
		if (freeTimes >= maxFreeTimes) {
			freeTimes = maxFreeTimes;
		}
		if (tipAni) {
			Destroy (tipAni);
		}
		washBtn.isEnabled = false;
		uint farmpos = data.show_pos;
		showPos.Add (farmpos);
		openedIndex.Add (data.index);
		if (rewardTrans == null) {
			return;
		}
		if (farmpos > rewardTrans.Length - 1) {
			return;
		}
		rewardTrans[farmpos].FindChild ("Info").gameObject.SetActive (true);
		rewardTrans[farmpos].gameObject.GetComponent<UIButton>().isEnabled = false;
		TweenRotation tr = rewardTrans[farmpos].FindChild("Card").gameObject.AddComponent<TweenRotation>();
		tr.from =  new Vector3(rewardTrans[farmpos].FindChild("Card").localRotation.x,rewardTrans[farmpos].FindChild("Card").localRotation.y,rewardTrans[farmpos].FindChild("Card").localRotation.z );
		tr.to = new Vector3(0, 90f, 0);
		tr.eventReceiver = this.gameObject;
		tr.duration = 0.5f;
		SetRewardTranInfo (rewardList[(int)(data.index)], rewardTrans [farmpos]);
		tr.callWhenFinished = "ResetCardUITweener";

		// The third flip ends the round: OpenLeftReward reveals the rest and the hint is dropped.
		if (showPos.Count == 3) {
			OpenLeftReward();
			if (tipAni) {
				Destroy(tipAni);
			}
		}
		Refresh ();
	}

	/// <summary>
	/// Shared finish callback that only removes the completed tween component, so the tweens added
	/// to a card on each step do not pile up.
	/// </summary>
	private void ResetCardUITweener(UITweener tweener){
		GameObject go = tweener.gameObject;
		Destroy (tweener);
	}

	/// <summary>
	/// Collects the rewardList entries whose index is not in openedIndex, shuffles them with
	/// ListRandom and places them in slot order on every slot not in showPos. Each such slot is
	/// turned after 0.5 s and gets a green quality frame and its cover shown; flipped slots only
	/// hide their cover. Example: with a pool of 6 and openedIndex {1,4,5}, entries 0, 2 and 3 land
	/// in random order on the three unflipped slots. The number of leftovers must match the number
	/// of unflipped slots, since j indexes myData.
	/// </summary>
	public void OpenLeftReward(){
		List<PBLootReward> leftList = new List<PBLootReward> ();
		bool flag = false;
		for (int i = 0; i < rewardList.Count; i++) {
			flag = false;
			for (int n = 0; n < openedIndex.Count; n++) {
				if (openedIndex[n] == i) {
					flag = true;
					break;
				}
			}
			if (flag) {
				continue;
			}
			leftList.Add(rewardList[i]);
		}
		List<PBLootReward> myData = ListRandom (leftList);
		int j = 0;
		for (int i = 0; i < rewardTrans.Length; i++) {
			flag = false;
			for (int n = 0; n < showPos.Count; n++) {
				if (showPos[n] == i) {
					flag = true;
					rewardTrans[i].FindChild("cover").gameObject.SetActive(false);
					break;
				}
			}
			if (flag) {
				continue;
			}
			rewardTrans [i].gameObject.GetComponent<UIButton> ().isEnabled = false;
			rewardTrans[i].FindChild ("Info").gameObject.SetActive (true);
			rewardTrans[i].FindChild("cover").gameObject.SetActive (true);

			TweenRotation tr = rewardTrans [i].FindChild ("Card").gameObject.AddComponent<TweenRotation> ();
			tr.from = new Vector3 (rewardTrans [i].FindChild ("Card").localRotation.x, rewardTrans [i].FindChild ("Card").localRotation.y, rewardTrans [i].FindChild ("Card").localRotation.z);
			tr.to = new Vector3 (0, 90f, 0);
			tr.eventReceiver = this.gameObject;
			tr.duration = 0.5f;
			tr.delay = 0.5f;
			SetRewardTranInfo (myData [j], rewardTrans [i]);
			UIHelper.SetQualitySpriteByQuality (rewardTrans [i].FindChild ("Quality").GetComponent<UISprite> (), (byte)EItemQuality.IQ_GREEN);
			j++;
			tr.callWhenFinished = "ResetCardUITweener";
		}
	}

	/// <summary>
	/// Replaces the pool with data.loots, up to the slot count. Each slot gets its display filled
	/// and a 0.5 s rotation to 0 that chains ChangeResetRatation. openedIndex and showPos are
	/// cleared so the new round starts empty.
	/// </summary>
	public void OnRecvGambleRaffleRefreshAck(GCGambleRaffleRefreshAck data){
		rewardList.Clear ();
		for (int i = 0; i < rewardTrans.Length && i < data.loots.Count; i++) {
			TweenRotation tr = rewardTrans[i].FindChild("Card").gameObject.AddComponent<TweenRotation>();
			tr.from = new Vector3(rewardTrans[i].FindChild("Card").localRotation.x,rewardTrans[i].FindChild("Card").localRotation.y, rewardTrans[i].FindChild("Card").localRotation.z);
			tr.to = new Vector3(0,0,0);
			tr.duration = 0.5f;
			tr.eventReceiver = this.gameObject;
			tr.callWhenFinished = "ChangeResetRatation";
			tr.data = i;
			rewardList.Add(data.loots[i]);
			SetRewardTranInfo(data.loots[i],rewardTrans[i]);
		}
		openedIndex.Clear ();
		showPos.Clear ();
		Refresh ();
	}
	
	/// <summary>
	/// Second half of the refresh flip: turns the Card to 90 on Y, then calls ResetRefreshOver. It
	/// runs once per slot, and each call resets the wash label to its ready text.
	/// </summary>
	private void ChangeResetRatation(UITweener tweener){
		GameObject go = tweener.gameObject;
		Destroy (tweener);
		int index = (int)tweener.data;
		if (rewardTrans == null) {
			return;
		}
		if (index > rewardTrans.Length - 1) {
			return;
		}
		TweenRotation tr = rewardTrans [index].FindChild ("Card").gameObject.AddComponent<TweenRotation> ();
		tr.from = new Vector3 (rewardTrans [index].FindChild ("Card").localRotation.x, rewardTrans [index].FindChild ("Card").localRotation.y, rewardTrans [index].FindChild ("Card").localRotation.z);
		tr.to = new Vector3 (0, 90f, 0);
		tr.duration = 0.5f;
		tr.eventReceiver = this.gameObject;
		tr.callWhenFinished = "ResetRefreshOver";
		LanguageManager.Instance.SetSpriteTextWithStringId (washBtn.gameObject.transform.FindChild ("Child/Label").GetComponent<UILabel> (), "static.gamble.wash");
	}

	/// <summary>
	/// Ends the refresh: clears isRefreshing, enables wash, and for every slot shows Info and hides
	/// the cover. It runs once per slot, so the later calls repeat the same state.
	/// </summary>
	private void ResetRefreshOver(UITweener tweener){
		isRefreshing = false;
		washBtn.isEnabled = true;
		GameObject go = tweener.gameObject;
		Destroy (tweener);
		for (int i = 0; i < rewardTrans.Length; i++) {
			rewardTrans[i].FindChild("Info").gameObject.SetActive(true);
			rewardTrans[i].FindChild("cover").gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// Rebuilds the panel from the saved raffle state. With 0 or 3 flipped slots, every slot shows
	/// its pool entry in order and the wash button gets its ready label, enabled only for 0. With 1
	/// or 2, each flipped slot shows the reward the server paired with it, and each unflipped slot
	/// gets an instant rotation to 0 and an enabled button so the round can continue. It then
	/// stores the three draw prices, the refresh limit and the free-draw count, sets the best
	/// reward and refreshes the labels.
	/// </summary>
	public void OnRecvGambleRaffleInfo(GCGambleRaffleAck data){
		bool isAllChange = false;
		if (data == null) {
			return;
		}
		if (data.show_pos.Count == 3 || data.show_pos.Count == 0) {
			isAllChange = true;
			washBtn.isEnabled = true;
			LanguageManager.Instance.SetSpriteTextWithStringId (washBtn.gameObject.transform.FindChild ("Child/Label").GetComponent<UILabel> (), "static.gamble.wash");
			if(data.show_pos.Count == 3){
				washBtn.isEnabled = false;
			}
		}
		// show_pos and index are parallel: pair i maps slot show_pos[i] to loot index[i].
		for (int i = 0; i < data.show_pos.Count && i < data.index.Count; i++) {
			uint index = data.index[i];
			uint showPosIndex = data.show_pos[i];
			openedIndex.Add(index);
			showPos.Add(showPosIndex);
			if(!isAllChange){
				SetRewardTranInfo(data.loots[(int)index],rewardTrans[(int)showPosIndex]);
			}
		}

		for (int i = 0; i < data.loots.Count && i < rewardTrans.Length; i++) {
			rewardList.Add(data.loots[i]);
			if(isAllChange){
				SetRewardTranInfo(data.loots[i],rewardTrans[i]);
			}else{
				if(!CheckOpened(i)){
					TweenRotation tr = rewardTrans[i].FindChild("Card").gameObject.AddComponent<TweenRotation>();
					tr.from = new Vector3(0,90f,0);
					tr.to = new Vector3(0,0,0);
					tr.duration = 0f;
					tr.eventReceiver = this.gameObject;
					tr.data = i;
					rewardTrans[i].gameObject.GetComponent<UIButton>().isEnabled = true;
				}
			}
		}
		// Prices are appended in draw order, and Refresh picks one by the number of draws used.
		costGold.Add (data.cost_gold1);
		costGold.Add (data.cost_gold2);
		costGold.Add (data.cost_gold3);
		maxRefreshTimes = data.day_refresh_times;
		freeTimes = data.extract_free_times;
		SetBestReward (data.big_loot);
		Refresh ();
	}

	/// <summary>
	/// Fills the best-reward widget from the first non-empty category, checked in this order:
	/// equips, skill, form_book, org_air, template_awards, warrior_cards, words, param_awards. The
	/// count is the number of entries sharing the first entry's template id, except for
	/// template_awards, which sums their num. Example: equips with ids 7, 7, 9 give id 7 and count
	/// 2. A param award sets only icon, label and value and returns early, and the click handler is
	/// attached only when an item config is found.
	/// </summary>
	private void SetBestReward(PBLootReward reward){
		if (reward == null || spriteLink == null) {
			return;
		}
		bestTrans.FindChild ("Sign").gameObject.SetActive (false);
		uint templateID = 0;
		uint lootNum = 0;
		if (reward.equips.Count > 0) {
			templateID = reward.equips [0].template_id;
			for (int i = 0; i < reward.equips.Count; i++) {
				if (reward.equips [i].template_id == templateID){
					lootNum ++;
				}			
			}
		}else if(reward.skill.Count > 0){
			templateID = reward.skill [0].template_id;
			for (int i = 0; i < reward.skill.Count; i++) {
				if (reward.skill [i].template_id == templateID){
					lootNum ++;
				}			
			}
		}else if(reward.form_book.Count > 0){
			templateID = reward.form_book [0].template_id;
			for (int i = 0; i < reward.form_book.Count; i++) {
				if (reward.form_book [i].template_id == templateID ){
					lootNum ++;
				}			
			}
		}else if(reward.org_air.Count > 0){
			templateID = reward.org_air [0].template_id;
			for (int i = 0; i < reward.org_air.Count; i++) {
				if (reward.org_air [i].template_id == templateID ){
					lootNum ++;
				}			
			}
		}else if(reward.template_awards.Count > 0){
			templateID = reward.template_awards [0].template_id;
			for (int i = 0; i < reward.template_awards.Count; i++) {
				if (reward.template_awards [i].template_id == templateID ){
					lootNum += reward.template_awards[i].num;
				}			
			}
		}else if(reward.warrior_cards.Count > 0){
			templateID = reward.warrior_cards[0].base_warrior.template_id;
			for (int i = 0; i < reward.warrior_cards.Count; i++) {
				if (reward.warrior_cards [i].base_warrior.template_id == templateID ){
					lootNum ++;
				}			
			}
		}else if(reward.words.Count > 0){
			templateID = reward.words[0].template_id;
			for (int i = 0; i < reward.words.Count; i++) {
				if (reward.words [i].template_id == templateID ){
					lootNum ++;
				}			
			}
		}else if(reward.param_awards.Count > 0){
			UIHelper.InitRewardParamSprite(bestTrans.FindChild("Icon").GetComponent<UISprite>(),(EParamAwardType)(int)(reward.param_awards[0].param_award_type));
			string paramStr = LanguageManager.Instance.GetTextById(((EParamAwardType)(int)(reward.param_awards[0].param_award_type)).ToString());
			LanguageManager.Instance.SetSpriteText(bestTrans.FindChild("Label").GetComponent<UILabel>(),""+paramStr);
			if(reward.param_awards[0].value > 1){
				bestTrans.FindChild("Num").GetComponent<UILabel>().text = "" + reward.param_awards[0].value;
			}else{
				bestTrans.FindChild("Num").GetComponent<UILabel>().text = "";
			}
			bestTrans.FindChild("Quality").gameObject.SetActive(false);
			return;
		}
		ItemBase item = ConfigInstance.Instance ().GetItem (templateID);
		if (item == null) {
			return;
		}
		// Items of these types get the Sign child with the static.lack text; the Soul goods type
		// gets the acupoint.hun text instead.
		if(item.ItemType == 11 || item.ItemType == 51 || item.ItemType == 41 || item.ItemType == 21 || item.ItemType == 71){
			bestTrans.FindChild ("Sign").gameObject.SetActive (true);
			LanguageManager.Instance.SetSpriteTextWithStringId(bestTrans.FindChild ("Sign/Label").GetComponent<UILabel> (), "static.lack");
		}else if(item.ItemType == (uint)EGoodsType.EGoodsType_Soul){
			bestTrans.FindChild ("Sign").gameObject.SetActive (true);
			LanguageManager.Instance.SetSpriteTextWithStringId(bestTrans.FindChild ("Sign/Label").GetComponent<UILabel> (), "acupoint.hun");
		}
		IconDynAtlasManager.Instance.SetSprite (bestTrans.FindChild ("Icon").GetComponent<UISprite> (), item.m_AtlasPath, item.m_SpriteName);
		UIHelper.SetQualitySpriteByQuality(bestTrans.FindChild ("Quality").GetComponent<UISprite> (),item.Quality);
		LanguageManager.Instance.SetSpriteText(bestTrans.FindChild("Label").GetComponent<UILabel>(), ""+Consts.ItemQualityColorStr[(EItemQuality)item.Quality]+item.m_ItemName+ "[-]");
		// A count of 1 is left blank; only counts above 1 are shown.
		if (lootNum > 1) {
			bestTrans.FindChild ("Num").GetComponent<UILabel> ().text = ""+lootNum;
		} else {
			bestTrans.FindChild ("Num").GetComponent<UILabel> ().text = "";		
		}
		bestTrans.FindChild ("Quality").gameObject.SetActive (false);
		UIButtonMessage msg =  UIButtonMessage.AttachUIButtonMessageForGO(bestTrans.gameObject);
		msg.target = this.gameObject;
		msg.functionName = "OnClickCheckItem";
		msg.data = item.ItemID;
	}

	/// <summary>
	/// Opens the item detail for the id stored in the best-reward click message.
	/// </summary>
	private void OnClickCheckItem(GameObject go){
		uint itemID = (uint)go.GetComponent<UIButtonMessage> ().data;
		GameSceneController.Instance.ShowItem (itemID);
	}

	/// <summary>
	/// Fills one slot's Icon, Quality, Info and Num from a reward, taking the item from
	/// GetGambleRewardWithLoot. With no item, a param award is shown in green with its value. A
	/// reward with neither logs an error and leaves the slot's other children as they were, with
	/// only Sign hidden. Unlike the best-reward widget, Num shows the count even when it is 1.
	/// </summary>
	private void SetRewardTranInfo(PBLootReward reward, Transform oneTran){
		GambleReward gambleRe = GetGambleRewardWithLoot (reward);
		ItemBase item = gambleRe.item;
		string myStr = string.Empty;
		oneTran.FindChild ("Sign").gameObject.SetActive (false);
		if (item != null) {
			if(item.ItemType == 11 || item.ItemType == 51 || item.ItemType == 41 || item.ItemType == 21 || item.ItemType == 71){
				oneTran.FindChild ("Sign").gameObject.SetActive (true);
				LanguageManager.Instance.SetSpriteTextWithStringId(oneTran.FindChild ("Sign/Label").GetComponent<UILabel> (), "static.lack");
			}else if(item.ItemType == (uint)EGoodsType.EGoodsType_Soul){
				oneTran.FindChild ("Sign").gameObject.SetActive (true);
				LanguageManager.Instance.SetSpriteTextWithStringId(oneTran.FindChild ("Sign/Label").GetComponent<UILabel> (), "acupoint.hun");
			}
			IconDynAtlasManager.Instance.SetSprite (oneTran.FindChild ("Icon").GetComponent<UISprite> (), item.m_AtlasPath, item.m_SpriteName);
			UIHelper.SetQualitySpriteByQuality (oneTran.FindChild ("Quality").GetComponent<UISprite> (), item.Quality);
			LanguageManager.Instance.SetSpriteText (oneTran.FindChild ("Info").GetComponent<UILabel> (), "" + Consts.ItemQualityColorStr [(EItemQuality)item.Quality] + item.m_ItemName + "[-]");
			oneTran.FindChild ("Num").GetComponent<UILabel> ().text = "" + gambleRe.lootNum;
		} else if(reward.param_awards.Count > 0){
			UIHelper.InitRewardParamSprite(oneTran.FindChild("Icon").GetComponent<UISprite>(),(EParamAwardType)(int)(reward.param_awards[0].param_award_type));
			UIHelper.SetQualitySpriteByQuality (oneTran.FindChild ("Quality").GetComponent<UISprite> (), (byte)EItemQuality.IQ_GREEN);
			LanguageManager.Instance.SetSpriteText (oneTran.FindChild ("Info").GetComponent<UILabel> (), 
			                                        "" + Consts.ItemQualityColorStr [EItemQuality.IQ_GREEN] + LanguageManager.Instance.GetTextById(((EParamAwardType)(int)(reward.param_awards[0].param_award_type)).ToString()) + "[-]");
			oneTran.FindChild ("Num").GetComponent<UILabel> ().text = "" + reward.param_awards[0].value;
		}else{
			Debug.LogError("Empty Reward.!");
			return;
		}
	}

	/// <summary>
	/// Rebuilds recordList from the reply. Each record becomes a localised line of nickname, grade
	/// name, reward text and age, where the age is the current server time minus the win time.
	/// Records with a grade outside the rewardLv range are dropped. Ticker labels still on screen
	/// are sent off to the left, and ShowRecordInfo starts the first new line.
	/// </summary>
	public void OnRecvWorldGambleRaffleInfo(GCWorldGambleRaffleInfoAck data){
		recordList.Clear ();
		if (spriteLink != null && data != null) {
			List<PBGambleRaffleWinInfo> rewardInfoList = data.infos;
			uint sTime = LocalServerTimeManager.Instance.GetNowTime();
			for(int i = 0; i < rewardInfoList.Count; i++){
				// Example: a server time of 10000 and a win at 9700 give 300 s, shown as 5
				// minutes.
				int valueTime = (int)(sTime - rewardInfoList[i].times);
				string rewardTime = GetRewardTimeTextWithTimeValue(valueTime);
				// 物品信息
				GambleReward gambleRe = GetGambleRewardWithLoot(rewardInfoList[i].loot);
				ItemBase item = gambleRe.item;
				string rewardStr = string.Empty;
				if(item != null){
					if(item.ItemType == (uint)(EGoodsType.EGoodsType_Soul)){
						rewardStr = item.m_ItemName + "-"+ LanguageManager.Instance.GetTextById("acupoint.hunpo");
					}else{
						rewardStr = item.m_ItemName;
					}
					// Item rewards read as the name, then X, then the count; Soul goods add the
					// hunpo text after the name.
					rewardStr = rewardStr + "X" + gambleRe.lootNum;
				}else if(rewardInfoList[i].loot.param_awards.Count > 0){
					rewardStr =LanguageManager.Instance.GetTextById(((EParamAwardType)(int)(rewardInfoList[i].loot.param_awards[0].param_award_type)).ToString()) + "X"+rewardInfoList[i].loot.param_awards[0].value;
				}
				int rewardLvIndex = (int)(rewardInfoList[i].grade - 1);
				if (rewardLvIndex >= 0 && rewardLvIndex < rewardLv.Count) {
					string rewardLvStr = rewardLv [rewardLvIndex];
					string rewardBaseStr = LanguageManager.Instance.GetTextByIdWithArgs ("static.gamble.rewardInfo", 
					                                                                     rewardInfoList [i].nick, 
					                                                                     rewardLvStr, 
					                                                                     rewardStr, 
					                                                                     rewardTime); 
					recordList.Add (rewardBaseStr);
				}
			}
		}

		// Every label named Msg is retargeted to end its own width past the left edge, over 2 s
		// after a 1 s delay, and then EndNotice runs.
		foreach (UILabel my in msgTrans.GetComponentsInChildren<UILabel>()) {
			if (my.name == "Msg") {
				
				float y = my.width ;
				TweenPosition tp2 = my.gameObject.GetComponent<TweenPosition> ();
				tp2.from = my.transform.localPosition;
				tp2.to = new Vector3 (-showRegionWidth / 2 - y , my.transform.localPosition.y, my.transform.localPosition.z);
				tp2.delay = 1;
				tp2.duration = 2;
				tp2.eventReceiver = this.gameObject;
				tp2.callWhenFinished = "EndNotice";
				tp2.ResetToBeginning ();
				tp2.enabled = true;
			}
		}
		ShowRecordInfo ();
	}

	// 显示记录
	private void ShowRecordInfo(){
		string showStr = string.Empty;

		if (recordList.Count <= 0) {
			return;
		}
		showStr = recordList [0];
		recordList.RemoveAt (0);
		
		GameObject gameObj = NGUITools.AddChild (msgTrans.gameObject, record.gameObject);
		gameObj.name = "Msg";
		UILabel msg = gameObj.GetComponent<UILabel> ();

		LanguageManager.Instance.SetSpriteText(msg,showStr);		
		msg.transform.localPosition = new Vector3 (showRegionWidth / 2, record.transform.localPosition.y, record.transform.localPosition.z);
		TweenPosition tp2 = msg.GetComponent<TweenPosition> ();
		tp2.from = msg.transform.localPosition;
		tp2.to = new Vector3 (-showRegionWidth / 2 , msg.transform.localPosition.y, msg.transform.localPosition.z);
		tp2.delay = 0.5f;
		tp2.duration = 4;
		tp2.eventReceiver = this.gameObject;
		tp2.callWhenFinished = "ShowRecordInfoNext";
		tp2.ResetToBeginning ();
		tp2.enabled = true;
	}

	// 显示下一个
	public void ShowRecordInfoNext(UITweener tweener){

		if (recordList.Count > 1) {
			ShowRecordInfo ();
			GameObject gameObj = tweener.gameObject;
			UILabel msg = gameObj.GetComponent<UILabel> ();
			float x =msg.width;

			TweenPosition tp2 = msg.gameObject.GetComponent<TweenPosition> ();
			tp2.from = msg.transform.localPosition;
			tp2.to = new Vector3 (-showRegionWidth / 2 - x, msg.transform.localPosition.y, msg.transform.localPosition.z);
			tp2.delay = 1;
			tp2.duration = 2;
			tp2.eventReceiver = this.gameObject;
			tp2.callWhenFinished = "EndNotice";
			tp2.ResetToBeginning ();
			tp2.enabled = true;
		}
	}

	// 销毁
	public void EndNotice(UITweener tweener){
		if (recordList.Count > 0) {
			GameObject go2 = tweener.gameObject;
			Destroy (go2);
		}
	}

	/// <summary>
	/// Orders win records newest first by returning b.times minus a.times.
	/// </summary>
	private int SortByTime (PBGambleRaffleWinInfo a, PBGambleRaffleWinInfo b){
		return (int)(b.times - a.times);
	}

	// 获得时间文本
	private string GetRewardTimeTextWithTimeValue(int timeValue){
		string showStr = string.Empty;
		if (timeValue < 60) {
			showStr = LanguageManager.Instance.GetTextByIdWithArgs ("static.gamble.rewardTime01", 1);
		} else if (timeValue >= 60 && timeValue < 3600) {
			int minutes = timeValue / 60;
			showStr = LanguageManager.Instance.GetTextByIdWithArgs("static.gamble.rewardTime01",minutes);
		} else if (timeValue >= 3600 && timeValue < 86400) {
			int hours = timeValue / 3600;
			showStr = LanguageManager.Instance.GetTextByIdWithArgs("static.gamble.rewardTime02",hours);
		} else {
			int day = timeValue / 86400;
			showStr = LanguageManager.Instance.GetTextByIdWithArgs("static.gamble.rewardTime03",day);
		}
		return showStr;
	}

	/// <summary>
	/// Uses the same counting rule as SetBestReward, but checks equips, form_book, org_air, skill,
	/// template_awards, warrior_cards and words in that order and ignores param_awards. The item is
	/// looked up only when the template id is not 0, so a param-only or empty reward returns a null
	/// item with a count of 0.
	/// </summary>
	private GambleReward GetGambleRewardWithLoot(PBLootReward reward){
		ItemBase item = null;
		string showNum = string.Empty;

		uint templateID = 0;
		uint lootNum = 0;
		if (reward.equips.Count > 0) {
			templateID = reward.equips [0].template_id;
			for (int i = 0; i < reward.equips.Count; i++) {
				if (reward.equips [i].template_id == templateID){
					lootNum ++;
				}			
			}
		}else if(reward.form_book.Count > 0){
			templateID = reward.form_book [0].template_id;
			for (int i = 0; i < reward.form_book.Count; i++) {
				if (reward.form_book [i].template_id == templateID ){
					lootNum ++;
				}			
			}
		}else if(reward.org_air.Count > 0){
			templateID = reward.org_air [0].template_id;
			for (int i = 0; i < reward.org_air.Count; i++) {
				if (reward.org_air [i].template_id == templateID ){
					lootNum ++;
				}			
			}
		}else if(reward.skill.Count > 0){
			templateID = reward.skill [0].template_id;
			for (int i = 0; i < reward.skill.Count; i++) {
				if (reward.skill [i].template_id == templateID ){
					lootNum ++;
				}			
			}
		}else if(reward.template_awards.Count > 0){
			templateID = reward.template_awards [0].template_id;
			for (int i = 0; i < reward.template_awards.Count; i++) {
				if (reward.template_awards [i].template_id == templateID ){
					lootNum += reward.template_awards[i].num;
				}			
			}
		}else if(reward.warrior_cards.Count > 0){
			templateID = reward.warrior_cards[0].base_warrior.template_id;
			for (int i = 0; i < reward.warrior_cards.Count; i++) {
				if (reward.warrior_cards [i].base_warrior.template_id == templateID ){
					lootNum ++;
				}			
			}
		}else if(reward.words.Count > 0){
			templateID = reward.words[0].template_id;
			for (int i = 0; i < reward.words.Count; i++) {
				if (reward.words [i].template_id == templateID ){
					lootNum ++;
				}			
			}
		}

		if (templateID != 0) {
			item = ConfigInstance.Instance ().GetItem (templateID);
		}

		 GambleReward gr = new GambleReward ();
		gr.item = item;
		gr.lootNum = lootNum;
		return gr;
	}

	/// <summary>
	/// Updates gold, draw cost, draws left and the refresh text from the HeroData daily counters;
	/// nothing changes unless Awake found the SpriteLink. The price is costGold at the number of
	/// used draws, clamped to the last entry, and it shows 0 while free draws remain. Example:
	/// prices 10, 20, 40 with 1 draw used give 20, and the count label gets 2 of 3. The refresh
	/// text shows the remaining refreshes out of maxRefreshTimes, or the price from constant 10005
	/// once they are used up.
	/// </summary>
	public override void Refresh ()
	{
		base.Refresh ();
		if (spriteLink != null) {
			myGold.text = "" + HeroData.Instance.GetRoleIntVarsInRolePropertiesTransfer(ERoleIntVars.RV_INT_Gold);
			int useTimes = (int)HeroData.Instance.GetDailyRoleVarInRolePropertiesTransferVal(ERoleDailyVars.RV_DAILY_GambleRaffleExtractTimes);
			if(costGold.Count > 0){
				uint costValue = 0;
				if(useTimes >= costGold.Count){
					costValue = costGold[costGold.Count - 1];
				}else{
					costValue = costGold[useTimes];
				}
				if(freeTimes < maxFreeTimes){
					cost.text = "0";
				}else{
					cost.text = "" + costValue;
				}
				LanguageManager.Instance.SetSpriteTextWithStringId(count,"static.gamble.count",costGold.Count - useTimes, costGold.Count);
			}
			int refreshTimes = (int)HeroData.Instance.GetDailyRoleVarInRolePropertiesTransferVal(ERoleDailyVars.RV_DAILY_GambleRaffleRefreshTimes);
			if(refreshTimes >= maxRefreshTimes){
				uint costValue = ConfigInstance.Instance().SCGetConstantValueById(10005);
				LanguageManager.Instance.SetSpriteTextWithStringId(refreshText,"static.gamble.count.usemoney",costValue);
			}else{
				LanguageManager.Instance.SetSpriteTextWithStringId(refreshText,"static.gamble.count.refresh", maxRefreshTimes - refreshTimes, maxRefreshTimes);
			}
		}
	}
	
	/// <summary>
	/// Closes the panel by destroying the public-info layer on the main camera stack through the
	/// scene controller.
	/// </summary>
	private void OnClickClose(){
		GameSceneController.Instance.DestroyGO (UIStackType.EUIStackType_MainCamera, (int)EUIStackLayer.EUIStackLayer_PublicInfo);
	}



	/// <summary>
	/// Advances three timers. The record timer re-requests world records every 60 s. The wash timer
	/// shakes the wash button for 0.2 s, but its period is subtracted only while the button is
	/// enabled, so after a long disabled spell it fires as soon as the button is enabled again. The
	/// tip timer replaces tipAni: with fewer than three flips it adds the wash hint; otherwise it
	/// sets the refresh text to free and adds the hint on the change button.
	/// </summary>
	protected override void OnUpdate ()
	{
		base.OnUpdate ();
		m_Elapse += Time.deltaTime;
		m_Wash += Time.deltaTime;
		m_Tip += Time.deltaTime;
		if ( m_Elapse >= CHECK_RQUESTTIME)
		{
			GSNetManager.Instance.SendCGWorldGambleRaffleInfoReq ();
			m_Elapse -= CHECK_RQUESTTIME;
		}

		// 时间到，开始闪动
		if (m_Wash >= CHECK_WASHTIME) {
			if (washBtn != null && washBtn.isEnabled) {
				Transform targetTran = washBtn.gameObject.transform.Find ("Child");
				Animation anim = targetTran.GetComponent<Animation> ();
				// The shake clip is loaded and attached on first use only, then reused.
				if (anim == null) {
					anim = targetTran.gameObject.AddComponent<Animation> ();
					AnimationClip clip = ResourceLoader.LoadResourceByName(Consts.StatusPath + "Shake")  as AnimationClip;
					anim.AddClip (clip, "Shake");
				}
				anim.Play ("Shake");
				Invoke("StopShakeAnim",0.2f);
				m_Wash -= CHECK_WASHTIME;
			}
		}

		// 给用户打标
		if (m_Tip >= CHECK_TIPTIME) {
			if (washBtn != null && !washBtn.isEnabled && !isRefreshing && !isChanging) {
				if(tipAni){
					Destroy(tipAni);
				}
				if(showPos.Count < 3){ // 卡牌洗牌还没有结束
					tipAni = UIHelper.AddChild(this.gameObject,ResourceLoader.GetPrefab(Consts.GamePrefabPath + "Ani020_Gamble")); // 给洗牌按钮加动态
					tipAni.transform.localPosition = new Vector3(-250,0,0);
				}else{ // 卡牌选择已经确认
					if(refreshText != null){
						LanguageManager.Instance.SetSpriteTextWithStringId(refreshText,"static.gamble.free");
					}
					tipAni = UIHelper.AddChild(changeBtn.gameObject,ResourceLoader.GetPrefab(Consts.GamePrefabPath + "Ani020_Gamble01")); // 给替换卡牌加动态
					tipAni.transform.localPosition = new Vector3(50,0,0);
				}
				m_Tip -= CHECK_TIPTIME;
			}
		}
	}

	/// <summary>
	/// Runs via Invoke 0.2 s after each shake and stops the Child's Animation, if the button and
	/// that component still exist.
	/// </summary>
	private void StopShakeAnim(){
		if (washBtn == null) {
			return;
		}
		Transform targetTran = washBtn.transform.Find ("Child");
		Animation anim = targetTran.gameObject.GetComponent<Animation> ();
		if (anim == null) {
			return;
		}
		anim.Stop ();
	}

	/// <summary>
	/// Builds a shuffled copy by inserting each item at rd.Next(count), an index from 0 to the
	/// current count minus 1 (0 while empty). Example: for A, B, C, A goes in at 0, B at 0 giving
	/// B, A, and C at 0 or 1. The input list is left unchanged.
	/// </summary>
	private List<PBLootReward> ListRandom(List<PBLootReward> myList){
		System.Random rd = new System.Random ();
		List<PBLootReward> newList = new List<PBLootReward> ();
		foreach (var item in myList) {
			newList.Insert(rd.Next (newList.Count),item);
		}
		return newList;
	}

	}
