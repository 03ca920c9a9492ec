/// <summary>
/// Kinds of code sent in CGGetCdKeyGiftReq.cd_type: a gift code is 1 (an invite code is
/// ECdKeyType.ECKT_INVITE_CD_KEY).
/// </summary>
public enum EAwardDataCategory
{
    CDKEY = 1,
}
