/*
 * Plain data record for one server district: its index and name, the web endpoints the client
 * uses, the server type, a recommended flag, and the game server's id, IP and port.
 */
using UnityEngine;

public class DistrictSetting
{
    public int index;
    public string serverName;
    public string clientConfigUrl;
    public string webAuthenUrl;
    public string uploadImageUrl;
    public string createOrderUrl;
    public string payOrderUrl;
	public string feedbackUrl;
	public string assetBundleUrl;
    public string voiceUrl;
    public ServerType serverType;
    public bool recommended;
    public uint serverID;
    public string serverIP;
    public int serverPort;
}
