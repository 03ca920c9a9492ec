/// <summary>
/// Kinds of code sent in CGGetCdKeyGiftReq.cd_type: an invite code is 4.
/// </summary>
public enum ECdKeyType
{
    ECKT_INVITE_CD_KEY = 4,
}
