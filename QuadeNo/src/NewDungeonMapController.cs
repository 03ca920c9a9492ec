/*
 * Runs the dungeon map screen, where a normal (type 1) or hard (type 2) toggle picks the
 * difficulty shown in a fixed row of map slots. Start wires the toggles and close button.
 * RefreshMaps then binds config dungeons to slots, hides empty ones and sets stars and box
 * markers. It ends in Refresh, which styles open and locked slots, places the selection marker and
 * may play an unlock animation. SetPrimiPos scrolls to the selected slot, a notice loops as a
 * marquee, and clicking an open slot opens its single-dungeon dialog.
 */
using UnityEngine;
using System.Collections.Generic;

public class NewDungeonMapController : MonoBehaviour {
	/// <summary>
	/// Set to the last awakened instance and cleared in OnDestroy, so Instance reads null once the
	/// screen is gone.
	/// </summary>
	private static NewDungeonMapController instance;
	private SpriteLink spriteLink;
	/// <summary>
	/// Slot index of lastSelectedDungeonMainId. Refresh sets it only when that dungeon is open; it
	/// defaults to 0 and is read by SetPrimiPos.
	/// </summary>
	private int nowDungeonMainIdx;
	private uint nowDungeonType;
	private Transform[] maps;
	private List<uint> allDungeonMainIds;
	private UIPanel panel;
	/// <summary>
	/// Marquee geometry stored by InitDoubleExpDesc and reused on every RePlayNotice loop.
	/// </summary>
	private float showRegionWidth;
	private int labWidth;

	/// <summary>
	/// Dungeon main id the screen treats as selected; 0 means Init supplied none.
	/// </summary>
	private uint lastSelectedDungeonMainId;

	/// <summary>
	/// The unlock animation currently playing. While it is non-null, Refresh creates no second one.
	/// </summary>
	private GameObject AniJieSuo;
	private Transform nowMapTrans;

	private GameObject nowSelectGO;

	public static NewDungeonMapController Instance {
		get {
			return instance;
		}
	}
	// Use this for initialization
	void Awake () {
		instance = this;
		spriteLink = gameObject.GetComponent<SpriteLink>();
	}
	/// <summary>
	/// These values are read only in Start, so Init must run before it. Zero arguments fall back to
	/// the hero's last normal dungeon and to type 1.
	/// </summary>
	public void Init(uint dungeonMainId,uint type){
		lastSelectedDungeonMainId=dungeonMainId;
		nowDungeonType = type;
	}
	void Start () {
		if(lastSelectedDungeonMainId==0){
			lastSelectedDungeonMainId = HeroData.Instance.GetLastDungeonMainId(1);
		}
		if(nowDungeonType==0){
			nowDungeonType = 1;
		}

		panel = spriteLink.GetScroll("list").panel.panel;
		spriteLink.GetScroll("list").panel.onDragFinished = ControlArowSign;
		UIButtonMessage closeBtn = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
		closeBtn.target = gameObject;
		closeBtn.functionName = "OnClickClose";

		maps = spriteLink.GetTransformArr("maps");
		
		//set checkboxes
		UIToggle normal = spriteLink.GetCheckBox("normal");
		// Each toggle carries its dungeon type in data, which OnToggleChange reads back through
		// UIToggle.current.
		normal.data = 1u;
		if(nowDungeonType==1){
			normal.startsActive = true;
		}
		EventDelegate.Add(normal.onChange, OnToggleChange);
		UIToggle hard = spriteLink.GetCheckBox("hard");
		hard.data = 2u;
		if(nowDungeonType==2){
			hard.startsActive = true;
		}
		EventDelegate.Add(hard.onChange,OnToggleChange);

		//set maps
		RefreshMaps();
		// RefreshMaps runs first because Refresh, called at its end, sets nowDungeonMainIdx, which
		// the scroll positioning that follows reads.
		RefreshRabtn();

		//设置初始位置
		SetPrimiPos();

		InitDoubleExpDesc();
	}
	/// <summary>
	/// 开始滚动公告
	/// 		调整tv的初始值：面板的clipRegion的z/2
	/// 		调整tv的目标值：（面板的clipRegion的z/2+文本宽度）
	/// </summary>
	private void InitDoubleExpDesc(){
		UIPanel panel = spriteLink.GetTransform("double").GetComponent<UIPanel>();
		this.showRegionWidth = panel.baseClipRegion.z;
		UILabel label = spriteLink.GetSpriteText("doubleExp");
		LanguageManager.Instance.SetSpriteTextWithStringId(label,"static.dungeondoubleactivedesc");
		this.labWidth = label.width;
		// The label starts at the right edge of the clip region. The tween moves it until its
		// right end passes the left edge, a distance of showRegionWidth plus labWidth.
		label.transform.localPosition = new Vector3(showRegionWidth/2,label.transform.localPosition.y,label.transform.localPosition.z);
		
		
		TweenPosition tween = label.gameObject.AddComponent<TweenPosition>();
		tween.from = label.transform.localPosition;
		tween.to = new Vector3(-showRegionWidth/2-labWidth,
		                            label.transform.localPosition.y,
		                            label.transform.localPosition.z);
		// Example: a region 400 wide and a label 600 wide travel 1000 units in 15 seconds. A
		// region of 100 and a label of 50 give 2.25 seconds, which is raised to the 3 second
		// minimum.
		tween.duration = (showRegionWidth+labWidth)*0.015f;
		tween.duration = tween.duration<3?3:tween.duration;
		tween.eventReceiver=this.gameObject;//回调脚本
		// When the tween finishes, RePlayNotice is called by name and rearms the same tween, so
		// the text loops for as long as the object lives.
		tween.callWhenFinished="RePlayNotice";//一轮之后回调的方法
		tween.ResetToBeginning();
		tween.enabled=true;
	}
	
	private void RePlayNotice(UITweener tween){
		TweenPosition tp = tween as TweenPosition;
		// Puts the label back at the right edge and rebuilds from, to and duration as
		// InitDoubleExpDesc does, reusing the stored width instead of measuring the label again.
		tp.transform.localPosition = new Vector3(showRegionWidth/2,
		                                         tp.transform.localPosition.y,
		                                         tp.transform.localPosition.z);
		tp.from = tp.transform.localPosition;
		tp.to = new Vector3(-showRegionWidth/2-labWidth,
		                    tp.transform.localPosition.y,
		                    tp.transform.localPosition.z);
		tp.duration = (showRegionWidth+labWidth)*0.015f;
		tp.duration = tp.duration<3?3:tp.duration;
		tp.eventReceiver=this.gameObject;//回调脚本
		tp.callWhenFinished="RePlayNotice";//一轮之后回调的方法
		tp.ResetToBeginning();
		tp.enabled=true;
	}
	void OnDestroy(){
		instance = null;
	}

	void OnToggleChange(object obj){
		// onChange fires for both toggles. Only the toggle turning on is handled, and picking the
		// type already shown does nothing.
		bool value = (bool)obj;
		if(value){
			UIToggle toggle = UIToggle.current;
			if(toggle==null)	return;
			uint type = (uint)toggle.data;
			if(type==nowDungeonType)	return;
			if(AniJieSuo!=null){
				// A pending unlock animation belongs to a slot of the old type, so it is removed
				// before the slots are rebuilt.
				Destroy (AniJieSuo);
			}
			// The selection jumps to the hero's last dungeon of the new type.
			lastSelectedDungeonMainId = HeroData.Instance.GetLastDungeonMainId(type);

			nowDungeonType=type;
			RefreshMaps();
		}
	}

	public void RefreshMaps(){
		//get all maps
		allDungeonMainIds = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_DungeonMain) as DungeonMainConfig).GetAllDungeonId();
		if(allDungeonMainIds==null)
			return;
		// Slot i shows the i-th config id. Ids or slots beyond the shorter of the two lists are
		// left untouched.
		for(int i = 0; i<maps.Length&&i<allDungeonMainIds.Count;++i){
			DungeonMainTemplate dat = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_DungeonMain) as DungeonMainConfig).GetDungeonMainById(allDungeonMainIds[i]);
			if (dat==null)	continue;
			//set name
			UILabel label = maps[i].FindChild("Name/Name").gameObject.GetComponent<UILabel>();
			LanguageManager.Instance.SetSpriteTextWithStringId(label,dat.dungeonNameStringId);
			
			//set state
			List<uint>monsters = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Dungeon) as DungeonConfig).GetAllMonsterByDungeonMainId(allDungeonMainIds[i],nowDungeonType);
			// A slot with no monsters for the current type is hidden and gets no click message,
			// which also makes Refresh skip it.
			if(monsters==null||monsters.Count==0){
				maps[i].gameObject.SetActive(false);
			}else{
				maps[i].gameObject.SetActive(true);
				UIButtonMessage btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(maps[i].gameObject);
				btnMsg.target = gameObject;
				btnMsg.functionName = "OnClickOneMap";
				// The dungeon id travels in the button's data and is read back by OnClickOneMap
				// and Refresh.
				btnMsg.data = allDungeonMainIds[i];
				//get last map
				uint lastMapId = HeroData.Instance.GetLastDungeonMainId(1);
				uint star = 0;
				maps[i].FindChild("00/KLJ").gameObject.SetActive(false);

				bool isOpend = false;
				if(nowDungeonType==1){
					// Normal maps open by id order: any id at or below the hero's last normal
					// dungeon counts as open, so ids must rise with progression.
					isOpend = lastMapId>=allDungeonMainIds[i];
					maps[i].FindChild("kuang").GetComponent<UISprite>().spriteName = "FB000_BianKuang";
				}else if(nowDungeonType==2){
					isOpend = HeroData.Instance.HardDungeonMapOpen(allDungeonMainIds[i]);
					maps[i].FindChild("kuang").GetComponent<UISprite>().spriteName = "FB000_BianKuang01";
				}else{
					isOpend = HeroData.Instance.HeroDungeonMapOpen(allDungeonMainIds[i]);	
				}
				// Locked maps keep a star count of 0, and their box marker stays hidden.
				if(isOpend)	{
					star = HeroData.Instance.GetMapRate(allDungeonMainIds[i],nowDungeonType);

					//check if has boxs
					uint maxStar = HeroData.Instance.GetMapStar(allDungeonMainIds[i],nowDungeonType);
					// The box marker shows when any gift j is unclaimed and its star threshold,
					// held in second, is within maxStar. Example: thresholds 3, 6 and 9 with
					// maxStar 6 and gift 0 already claimed light the marker through gift 1.
					if(monsters!=null){
						List<data.PBUIntPair> allGifts = null;
						if(nowDungeonType==1){
							allGifts = dat.normalGifts;
						}else if(nowDungeonType==2){
							allGifts = dat.hardGifts;
						}
						for(int j = 0; allGifts!=null && j<allGifts.Count; ++j){
							if(!HeroData.Instance.CheckIfBoxHasGot(allDungeonMainIds[i],nowDungeonType,(uint)j) && allGifts[j].second<=maxStar){
								maps[i].FindChild("00/KLJ").gameObject.SetActive(true);
								break;
							}
						}
					}
				}

				// Lights the star children in order: a star count of 2 shows 01 and 02 and hides
				// 03.
				for(int j = 0; j<3; ++j){

					maps[i].FindChild("00/star/0" + (j+1)).gameObject.SetActive(j<star);

				}
			}

		}
		Refresh();
	}
	public void RefreshRabtn(){
		Transform rabtn = spriteLink.GetCheckBox("hard").transform;
		Transform lockSign = rabtn.FindChild("lock");
		Transform fakeSign = rabtn.FindChild("fake");
		
		// Hard mode unlocks once normal progress has passed minHardDungeonMainId. The comparison
		// is strict, so reaching exactly that id keeps hard mode locked.
		if((ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Dungeon) as DungeonConfig).minHardDungeonMainId <  HeroData.Instance.GetLastDungeonMainId(1)){
			lockSign.gameObject.SetActive(false);
			if(fakeSign!=null){
				GameObject.Destroy(fakeSign.gameObject);
			}
			
		}else{
			lockSign.gameObject.SetActive(true);
			
			// While hard mode is locked, a child named fake is created once and then reused. It
			// copies the toggle's collider size, is offset by -1 in z and has widget depth 100, so
			// clicks on the toggle area go to OnClickShowHardWarn.
			if(fakeSign==null){
				GameObject go = new GameObject("fake");
				NGUITools.AddGO2Parent(rabtn.gameObject,go);
				
				BoxCollider srcBoxCollider = rabtn.GetComponent<BoxCollider>();
				BoxCollider fakeBoxCollider = go.AddComponent<BoxCollider>();
				fakeBoxCollider.center = new Vector3(srcBoxCollider.center.x,srcBoxCollider.center.y,srcBoxCollider.center.z-1);
				fakeBoxCollider.size = srcBoxCollider.size;
				
				
				UIButtonMessage btnMsg = UIButtonMessage.AttachUIButtonMessageForGO(go);
				btnMsg.target = gameObject;
				btnMsg.functionName = "OnClickShowHardWarn";
				
				UIWidget widget = go.AddComponent<UIWidget>();
				widget.depth = 100;
			}
		}
	}
	void OnClickShowHardWarn () {
		
		// The warning names the dungeon at minHardDungeonMainId, the one the player must pass to
		// unlock hard mode.
		uint dungeonMainId = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_Dungeon) as DungeonConfig).minHardDungeonMainId;
		DungeonMainTemplate dat = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_DungeonMain) as DungeonMainConfig).GetDungeonMainById(dungeonMainId);
		if(dat==null)	return;
		
		string countryName = LanguageManager.Instance.GetTextById(dat.dungeonNameStringId);
		GameSceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextByIdWithArgs("static.hardmap.unlock",countryName),string.Empty);
	}

	void ControlArowSign(){

		Vector3 localPos = panel.transform.localPosition;
		Vector3 lastLocalPos = maps[maps.Length-1].localPosition;
		Bounds mapBound = NGUIMath.CalculateRelativeWidgetBounds(maps[(maps.Length-1)]);

		// The left arrow shows once the panel has scrolled more than 5 units from its origin.
		spriteLink.GetTransform("leftSign").gameObject.SetActive(Mathf.Abs(localPos.x)>5.0f);
		// The right arrow shows while the last slot, plus a 64 unit margin, lies more than half
		// the clip width minus 5 from the view. Example: panel x -300, last slot x 1000 and clip
		// width 800 give |300-1000+64| = 636 > 395, so the arrow shows.
		spriteLink.GetTransform("rightSign").gameObject.SetActive(Mathf.Abs(-localPos.x-lastLocalPos.x+64)>(panel.baseClipRegion.z/2-5.0f));
	}

	void SetPrimiPos(){
		// Centers the selected slot, clamped at both ends of the row. The panel moves left by the
		// same amount the clip center moves right, so the content stays in place on screen while
		// the visible window changes.
		Vector4 srcClipPos = panel.baseClipRegion;
		Vector3 firstLocalPos = maps[0].localPosition;
		Vector3 lastLocalPos = maps[maps.Length-1].localPosition;
		Vector3 nowLocalPos = maps[nowDungeonMainIdx].localPosition;

		// A slot within half the clip width of the first slot leaves the view unchanged.
		if((nowLocalPos.x-firstLocalPos.x)<=srcClipPos.z/2){
			return;
		}else if((lastLocalPos.x-nowLocalPos.x)<=(srcClipPos.z/2)){
			// Example with clip width 800 and the last slot at 2000: a selected slot at 1800 lies
			// within 400 of the end, so the view is set to span 1200 to 2000. A slot at 1000 takes
			// the else branch and centers on 1000.
			panel.transform.localPosition+= new Vector3(-lastLocalPos.x+srcClipPos.z/2,0,0);
			panel.baseClipRegion = new Vector4(lastLocalPos.x-srcClipPos.z/2,srcClipPos.y,srcClipPos.z,srcClipPos.w);
		}else{
			panel.transform.localPosition += new Vector3(-nowLocalPos.x,0,0);
			panel.baseClipRegion = new Vector4(nowLocalPos.x,srcClipPos.y,srcClipPos.z,srcClipPos.w);
		}
	}
	//Click on some map
	void OnClickOneMap(GameObject obj){
		// The id is the data stored on the slot by RefreshMaps.
		uint dungeonId = (uint)obj.GetComponent<UIButtonMessage>().data;
		bool isOpend = false;
		if(nowDungeonType==1){
			//check level 
			DungeonMainTemplate main = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_DungeonMain) as DungeonMainConfig).GetDungeonMainById(dungeonId);
			if(main==null)	return;
			// Besides progress, a normal map needs the hero level to reach the dungeon's
			// openLevel.
			isOpend =  HeroData.Instance.GetLastDungeonMainId(1)>=dungeonId&&HeroData.Instance.HeroLevel>=main.openLevel;
		}else if(nowDungeonType==2){
			isOpend = HeroData.Instance.HardDungeonMapOpen(dungeonId);
		}else{
			isOpend = HeroData.Instance.HeroDungeonMapOpen(dungeonId);	
		}
		if(AniJieSuo!=null){
			Destroy(AniJieSuo);
		}
		if(isOpend){	
			// The dialog prefab comes from the pool and is shown as a modal on the UI module layer
			// before Init hands it the dungeon id and type.
			GameObject go = PoolManager.Instance().FetchObj(Consts.GamePrefabPath+Consts.GM_018FB);
			GameSceneController.Instance.ShowGO((int)GameSceneController.GS_MODAL_BACKGROUND,(int)GameSceneController.ANCHOR_LAYER.GS_UI_MODULE,go);
			go.GetComponent<NewSingleDungeonController>().Init(dungeonId,nowDungeonType);
			lastSelectedDungeonMainId = dungeonId;
		}else{
			if(nowDungeonType==1){
				// The type's display text is looked up by the string the enum value converts to.
				string dungeonTypeText = LanguageManager.Instance.GetTextById(string.Empty + (data.EInstanceType)nowDungeonType);
				// If the map lies beyond normal progress, the message names the last normal
				// dungeon reached. Otherwise the level is too low, and the message shows the
				// openLevel of the last normal dungeon's template.
				if(HeroData.Instance.GetLastDungeonMainId(1)<dungeonId){					
					DungeonMainTemplate dat = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_DungeonMain) as DungeonMainConfig).GetDungeonMainById(HeroData.Instance.GetLastDungeonMainId(1));
					if(dat==null)	return;
					GameSceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextByIdWithArgs("static.maplocked",dungeonTypeText,LanguageManager.Instance.GetTextById(dat.dungeonNameStringId)),string.Empty);
				}else{
					DungeonMainTemplate dat = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_DungeonMain) as DungeonMainConfig).GetDungeonMainById(HeroData.Instance.GetLastDungeonMainId(1));
					if(dat==null)	return;
					GameSceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextByIdWithArgs("static.maplevellimit",dat.openLevel),string.Empty);
				}
			}else if (nowDungeonType==2){
				// For hard maps, the message names the last hard dungeon when normal progress is
				// already past the clicked id. Otherwise it names the last normal dungeon, using
				// the normal type text.
				if(HeroData.Instance.GetLastDungeonMainId(1)>dungeonId){
					string dungeonTypeText = LanguageManager.Instance.GetTextById(string.Empty + (data.EInstanceType)nowDungeonType);
					DungeonMainTemplate dat = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_DungeonMain) as DungeonMainConfig).GetDungeonMainById(HeroData.Instance.GetLastDungeonMainId(2));
					if(dat==null)	return;
					GameSceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextByIdWithArgs("static.maplocked",dungeonTypeText,LanguageManager.Instance.GetTextById(dat.dungeonNameStringId)),string.Empty);
				}else{
					string dungeonTypeText = LanguageManager.Instance.GetTextById(string.Empty + (data.EInstanceType)1);
					DungeonMainTemplate dat = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_DungeonMain) as DungeonMainConfig).GetDungeonMainById(HeroData.Instance.GetLastDungeonMainId(1));
					if(dat==null)	return;
					GameSceneController.Instance.ShowErrorGO(LanguageManager.Instance.GetTextByIdWithArgs("static.maplocked",dungeonTypeText,LanguageManager.Instance.GetTextById(dat.dungeonNameStringId)),string.Empty);
				}
			}
		}
	}
	void OnClickClose(){
		// Closing the screen also sends a hide state of false to the server.
		GameSceneController.Instance.DestroyGO((int)GameSceneController.GS_MODAL_BACKGROUND,(int)GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
		GSNetManager.Instance.SendCGSetHideStateReq(false);
	}

	public void Refresh(){
		// The selection marker is rebuilt from scratch on every call.
		if(nowSelectGO!=null){
			Destroy(nowSelectGO);
		}

		for(int i = 0; i<maps.Length&&i<allDungeonMainIds.Count;++i){
			Transform map = maps[i];
			// Hidden slots, and slots never given a click message, are skipped.
			if(!map.gameObject.activeSelf)	continue;
			UIButtonMessage btnMsg = map.GetComponent<UIButtonMessage>();
			if(btnMsg==null)	continue;
			uint dungeonId = (uint)btnMsg.data;
			DungeonMainTemplate dat = (ConfigInstance.Instance().GetConfigByType(ConfigInstance.ConfigIndex.ConfigIdx_DungeonMain) as DungeonMainConfig).GetDungeonMainById(dungeonId);
			if (dat==null)	continue;

			bool isOpend = false;
			if(nowDungeonType==1){
				
				//check level 
				isOpend =  HeroData.Instance.GetLastDungeonMainId(1)>=dungeonId&&HeroData.Instance.HeroLevel>=dat.openLevel;
			}else if(nowDungeonType==2){
				isOpend = HeroData.Instance.HardDungeonMapOpen(dungeonId);
			}else{
				isOpend = HeroData.Instance.HeroDungeonMapOpen(dungeonId);	
			}

			Transform shuoTrans = map.FindChild("Shuo");
			UILabel nameLabel = map.FindChild("Name/Name").GetComponent<UILabel>();
			UISprite map_bg = map.FindChild("Background").GetComponent<UISprite>();
			// The nowpos label names the selected dungeon whether or not it is open.
			if(dungeonId==lastSelectedDungeonMainId&&dat!=null){
				LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("nowpos"),"map.nowpos",LanguageManager.Instance.GetTextById(dat.dungeonNameStringId));
			}
			if(isOpend){
				shuoTrans.gameObject.SetActive(false);
				nameLabel.gradientTop = new Color(255.0f/255,255.0f/255.0f,0);
				nameLabel.gradientBottom = new Color(255.0f/255.0f,132.0f/255.0f,0.0f/255.0f);
				//set map_bg color
				map_bg.color = new Color(255.0f/255,255.0f/255,255.0f/255);
				if(dungeonId==lastSelectedDungeonMainId){
					// Only an open selected map becomes the scroll target for SetPrimiPos.
					nowDungeonMainIdx=i;
				}
				// The marker goes on the hero's latest dungeon of the current type, which can
				// differ from the selected one.
				if(dungeonId == HeroData.Instance.GetLastDungeonMainId(nowDungeonType)){
					if(nowSelectGO!=null){
						GameObject.DestroyImmediate(nowSelectGO);
					}
					nowSelectGO = UIHelper.AddChild(map.gameObject,ResourceLoader.GetPrefab(Consts.GamePrefabPath+Consts.Ani012_FB_XuanZe));
					
					nowMapTrans = map;
					//is new opend map?
					data.PBGameSetting dat_old = null;
					data.EClientSaveData type = data.EClientSaveData.LastDungeon;
					if(nowDungeonType==2){
						type = data.EClientSaveData.LastHardDungeon;
					}
					dat_old = HeroData.Instance.GameSettingGetValue(type);
					// The unlock animation plays when the saved last dungeon is lower than this
					// one and no animation is playing. Example: a saved 5 and a current 6 play it,
					// and 6 is then sent to the server as the new saved value.
					if(dat_old!=null&&dat_old.int_val<dungeonId&&AniJieSuo==null){
						//show ani
						AniJieSuo = UIHelper.AddChild(map.gameObject,ResourceLoader.GetPrefab(Consts.GamePrefabPath+Consts.Ani021_FB_JieSuo));
						HideDestroyGameObject hdg = AniJieSuo.GetComponent<HideDestroyGameObject>();
						if(hdg!=null){
							// When the animation hides, TimeToShowTextTip replaces it with the
							// success effect.
							hdg.SetHideDelegate(TimeToShowTextTip);
						}
					}
					GSNetManager.Instance.SendCGSetGameSettingReq((uint)type,dungeonId,string.Empty);
				}
			}else{
				shuoTrans.gameObject.SetActive(true);
				// Locked slots show the lock child and use gray colors.
				map_bg.color = new Color(129.0f/255,129.0f/255,129.0f/255);
				nameLabel.gradientTop = new Color(105.0f/255,105.0f/255,105.0f/255);
				nameLabel.gradientBottom = new Color(105.0f/255,105.0f/255,105.0f/255);
			}
		}
		// Arrows are recomputed after every rebuild as well as after each drag.
		ControlArowSign();
	}

	/// <summary>
	/// Runs through the hide delegate. nowMapTrans is the slot that received the marker in the last
	/// Refresh.
	/// </summary>
	private void TimeToShowTextTip(){
		//销毁动画
		if(AniJieSuo!=null){
			GameObject.Destroy(AniJieSuo);
		}
		
		//播放解锁完成动画
		if(nowMapTrans!=null){
			GameObject go = UIHelper.AddChild(nowMapTrans.gameObject,ResourceLoader.GetPrefab(Consts.GamePrefabPath+Consts.Ani001_ChengGong));
			SpriteLink sl = go.GetComponent<SpriteLink>();
			LanguageManager.Instance.SetSpriteText(sl.GetSpriteText("text"),LanguageManager.Instance.GetTextById("anim.newDungeon"));
		}
	}
}
