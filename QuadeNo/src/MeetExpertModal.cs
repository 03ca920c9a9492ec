using UnityEngine;
using data;

/// <summary>
/// Popup after a fight that met an expert: the experience the advice gives, a countdown to the
/// time it can be claimed, and a jump to the advice in the adventure panel.
/// </summary>
public class MeetExpertModal : MonoBehaviour
{
    private SpriteLink spriteLink;

    private UILabel timeLabel;

    /// <summary>
    /// The advice type (EExpertAdviceType) and the time it can be claimed from.
    /// </summary>
    private uint adviceType;
    private uint canGetStamp;
    private bool hasData = false;

    private void Awake()
    {
        spriteLink = gameObject.GetComponent<SpriteLink>();
        timeLabel = spriteLink.GetSpriteText("time");
    }

    public void Init(uint type, uint time)
    {
        adviceType = type;
        canGetStamp = time;
        hasData = true;
        LanguageManager.Instance.SetSpriteTextWithStringId(spriteLink.GetSpriteText("exp"), "exp", LuaCalcValue.GetAdviceExp(adviceType));
    }

    private void Start()
    {
        UIButtonMessage uIButtonMessage = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("close").gameObject);
        uIButtonMessage.target = gameObject;
        uIButtonMessage.functionName = "OnClickClose";
        uIButtonMessage = UIButtonMessage.AttachUIButtonMessageForGO(spriteLink.GetButton("jump").gameObject);
        uIButtonMessage.target = gameObject;
        uIButtonMessage.functionName = "OnClickJump";
    }

    private void OnClickClose()
    {
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
    }

    private void OnClickJump()
    {
        GameSceneController.Instance.CloseModalDialog(GameSceneController.ANCHOR_LAYER.GS_UI_MODULE);
        GameObject go = GameSceneController.Instance.ShowGO(GameSceneController.CAMERA_LAYER.GS_CMAP, GameSceneController.ANCHOR_LAYER.GS_UI_MAIN, Consts.GamePrefabPath + Consts.GM_011QiYu);
        go.GetComponent<AdventurePanel>().FindLastAdvice();
    }

    private void Update()
    {
        if (!hasData || timeLabel == null)
        {
            return;
        }
        // The stamp is unsigned, so the time left is only computed while it is still ahead.
        uint nowTime = LocalServerTimeManager.Instance.GetNowTime();
        timeLabel.text = canGetStamp > nowTime ? Utility.IntToTime((int)(canGetStamp - nowTime)) : string.Empty;
    }
}
