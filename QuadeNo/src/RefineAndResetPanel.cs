/*
 * Hosts the refine screen: on start it wires the close and store buttons and adds the refine
 * content prefab as a child. A static Instance is set in Awake and cleared when the panel is
 * destroyed, so it is null once the panel is gone.
 */
using UnityEngine;

public class RefineAndResetPanel : ITogglePanelBase {

	private static RefineAndResetPanel instance;
	private SpriteLink spriteLink;
	

	public static RefineAndResetPanel Instance { get { return instance; }}

	void Awake() {
		instance = this;
		spriteLink = gameObject.GetComponent<SpriteLink>();
	}

	protected override void OnStart () {
		UIButtonMessage msg = null;
		msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("closeBtn").gameObject);
		msg.target = gameObject;
		msg.functionName = "OnClickClose";

		msg = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("store").gameObject);
		msg.target = gameObject;
		msg.functionName = "OnClickGoToStore";

		UIHelper.AddChild(gameObject, ResourceLoader.GetPrefab(Consts.GamePrefabPath + Consts.GM_073LianHua_LianHua));
	}

	protected override void OnDestroyCallBack () {
		base.OnDestroyCallBack ();
		instance = null;
	}

	/// <summary>
	/// Closes through GameSceneController.DestroyGO with the arguments 0 and 8.
	/// </summary>
	private void OnClickClose() {
		GameSceneController.Instance.DestroyGO(0, 8);
	}

	private void OnClickGoToStore() {
		GameObject go = GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, 
		                                                    GameSceneController.ANCHOR_LAYER.GS_UI_MAIN,
		                                                    Consts.GamePrefabPath + Consts.GM_011QiYu);
		// The store button opens the adventure panel in the main UI layer and starts it on type 6.
		AdventurePanel ap = go.GetComponent<AdventurePanel>();
		ap.SetStartAdventureType(6);
	}

	/// <summary>
	/// 刷新，重置，精化,外面要刷新的用
	/// </summary>
	public override void Refresh () {
		base.Refresh ();
	}
}
