/// <summary>
/// What an invite reward's progress counts: the invitees' levels or their recharges.
/// </summary>
public enum EInviteProgressType
{
    EIPT_LEVEL = 1,
    EIPT_RECHARGE = 2,
}
