/// <summary>
/// Holds shared settings and status flags as public static fields that any code can read or change,
/// with no locking, for the life of the process.
/// </summary>
public static class UCConfig
{
	public static int cpid = 0;

	public static int gameid = 0;

	public static int serverid = 0;

	public static string servername = "tuhao_UC";

	public static bool debugMode;

	public static bool enablePayHistory;

	public static int logLevel = 2;

	public static int orientation = 1;

	public static bool enableLogout = true;

	public static int loginUISwitch = 1;

	/// <summary>
	/// This flag and the one below start false, the default for a static bool.
	/// </summary>
	public static bool inited;

	public static bool logined;

	public static string UCAndroidPayNotifyUrl = "http://payment.example/uc/notify";

	public static int initRetryTimes;
}
