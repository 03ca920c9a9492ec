/*
 * A modal dialog edits how many other players to show by changing a working count that is saved
 * only on confirm. Start reads the saved count and the configured maximum, then routes seven
 * buttons by method name through UIButtonMessage to this object's handlers. The step buttons pass
 * ±1 or ±10, the count is clamped to the range zero to the maximum, and the label is redrawn.
 * Cancel and close discard the working count, while confirm also saves it and refreshes the map's
 * players when it changed.
 */
using UnityEngine;

public class OtherPlayerNumChangeModal : MonoBehaviour
{
    SpriteLink spriteLink;
    int nowNum;
    UILabel numLabel;
    int maxOtherPlayersNum;
    /// <summary>
    /// Awake runs before Start, so spriteLink is ready when Start looks up the buttons and label.
    /// </summary>
    void Awake() {
     spriteLink = gameObject.GetComponent<SpriteLink>();
    }
    void Start() {
     nowNum = SystemConfigSave.Instance().OtherPlayersNum;
     UIButtonMessage uiButtonMessageOfOnClickProps1 = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("add").gameObject);
	 uiButtonMessageOfOnClickProps1.target = gameObject;
	 uiButtonMessageOfOnClickProps1.functionName = "OnClickChangePlayerNum";	 
     // The step size travels in data and is read back from the clicked button in
     // OnClickChangePlayerNum.
     uiButtonMessageOfOnClickProps1.data = 1;
     UIButtonMessage uiButtonMessageOfOnClickProps2 = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("addTen").gameObject);
	 uiButtonMessageOfOnClickProps2.target = gameObject;
	 uiButtonMessageOfOnClickProps2.functionName = "OnClickChangePlayerNum";
     uiButtonMessageOfOnClickProps2.data = 10;
     UIButtonMessage uiButtonMessageOfOnClickProps3 = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("minus").gameObject);
	 uiButtonMessageOfOnClickProps3.target = gameObject;
	 uiButtonMessageOfOnClickProps3.functionName = "OnClickChangePlayerNum";
     uiButtonMessageOfOnClickProps3.data = -1;
     UIButtonMessage uiButtonMessageOfOnClickProps4 = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("minusTen").gameObject);
	 uiButtonMessageOfOnClickProps4.target = gameObject;
	 uiButtonMessageOfOnClickProps4.functionName = "OnClickChangePlayerNum";
     uiButtonMessageOfOnClickProps4.data = -10;
     UIButtonMessage uiButtonMessageOfOnClickProps5 = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("ok").gameObject);
	 uiButtonMessageOfOnClickProps5.target = gameObject;
	 uiButtonMessageOfOnClickProps5.functionName = "OnClickSure";
     UIButtonMessage uiButtonMessageOfOnClickProps6 = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("cancel").gameObject);
	 uiButtonMessageOfOnClickProps6.target = gameObject;
	 uiButtonMessageOfOnClickProps6.functionName = "OnClickClose";
     UIButtonMessage uiButtonMessageOfOnClickProps7 = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("close").gameObject);
	 uiButtonMessageOfOnClickProps7.target = gameObject;
	 uiButtonMessageOfOnClickProps7.functionName = "OnClickClose";
     numLabel = spriteLink.GetSpriteText("num");
     maxOtherPlayersNum = (int)ConfigInstance.Instance().GetConstantFloatValue(28);//配置表最大UE数量
     RefreshNum();
    }
    void OnClickChangePlayerNum(GameObject go) {
     // The clicked GameObject is passed in, and its own UIButtonMessage supplies the step.
     int data = (int)go.GetComponent<UIButtonMessage>().data;
     nowNum += data;
     // The upper clamp runs first, then the lower. With a maximum of 100, 95 plus 10 becomes 100,
     // and 3 minus 10 becomes 0.
     if (nowNum > maxOtherPlayersNum) {
      nowNum = maxOtherPlayersNum;
     }
     if (nowNum < 0) {
      nowNum = 0;
     }
     RefreshNum();
    }
    void OnClickSure() {
     OnClickClose();
     // An unchanged count skips both the save and the costly map refresh.
     if (SystemConfigSave.Instance().OtherPlayersNum != nowNum) {
      SystemConfigSave.Instance().OtherPlayersNum = nowNum;
      //刷新关卡
      MapController.Instance.RefreshPlayersWhenChangeSetting();
     }
    }
    void OnClickClose() {
     GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
    }
    void RefreshNum() {
     numLabel.text = nowNum.ToString();
    }
    // Update is called once per frame
    void Update()
    {
     
    }
}
