using UnityEngine;
using data;

/// <summary>
/// The feast page of the adventures: its get button claims the timed reward TRT_BaiJiaYan. The
/// reply shows the reward, and the claim time it brings takes the feast off the list.
/// </summary>
public class BaiJiaYanBase : IAdventureBase
{
    void Awake()
    {
        UIButtonMessage msg = UIButtonMessage.AttachUIButtonMessageForGO(gameObject.GetComponent<SpriteLink>().GetButton("get").gameObject);
        msg.target = gameObject;
        msg.functionName = "OnClickGet";
    }

    private void OnClickGet(GameObject go)
    {
        GSNetManager.Instance.SendCGGetTimingRewardReq((uint)ETimingRewardType.TRT_BaiJiaYan);
    }
}
