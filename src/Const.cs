/*
 * Holds process-wide settings and session values as public static fields that any code can read or
 * change at run time, with no locking or validation. setnetkey is the only method, and it replaces
 * both network keys.
 */
using System;

/// <summary>
/// The game's settings, all static and writable from Lua.
/// </summary>
public class Const
{
	public static bool DebugMode = false;
	public static bool UsePbc = true;
	public static bool UseLpeg = true;
	public static bool UsePbLua = true;
	public static bool UseCJson = true;
	public static bool UseSQLite = true;
	public static bool LuaStop = false;
	public static bool fcmInit = false;
	public static bool trackover = false;
	public static int TimerInterval = 1;
	public static int GameFrameRate = 30;
	public static UnityEngine.TextAsset[] luaScripts;

	public static string AppName = "Game";
	/// <summary>
	/// Computed once when the class is initialized, from the AppName above (field initializers run
	/// in textual order), giving "Game_". A later change to AppName does not update it.
	/// </summary>
	public static string AppPrefix = AppName + "_";
	public static string AssetDirname = "StreamingAssets";
	public static string ResourceMode = "local";

	public static string SelectSocketAddress = "127.0.0.1";
	public static string SocketAddress = "127.0.0.1";
	public static int SocketPort = 9000;
	public static uint RecvKey = 0;
	public static uint SendKey = 0;
	public static int NetStatus = 0;

	public static int platid = 0;
	public static int quality = 0;
	public static string userid = "";
	public static string serverid = "";
	public static string actorid = "";

	public static bool sdk_isinit = false;
	public static bool sdk_isEnterUserCenter = false;
	public static bool sdk_isEnterBBS = false;
	public static bool sdk_isExitGame = false;
	public static bool sdk_isLogout = false;
	public static bool sdk_isSwitchAccount = false;
	public static bool sdk_isShareSdk = false;
	public static int sdk_payprice = 0;
	public static int sdk_productid = 0;
	public static string sdk_paytype = "";
	public static string sdk_sysType = "";
	public static string sdk_fbuid = "";
	public static string sdk_gpuid = "";
	public static string sdk_puid = "";
	public static string sdk_uid = "";
	public static string sdk_sign = "";
	public static string sdk_timestamp = "";
	public static string sdk_channelId = "";
	public static string sdk_channelLable = "";
	public static string sdk_isnewuser = "";
	public static string sdk_email = "";

	/// <summary>Makes new keys for the network connection; read them from RecvKey and SendKey.</summary>
	public static void setnetkey()
	{
		// Next(1, int.MaxValue) returns 1 through int.MaxValue - 1, so neither key is ever 0 and
		// both fit in 31 bits before the cast to uint. Each call replaces both keys.
		Random random = new Random();
		RecvKey = (uint)random.Next(1, int.MaxValue);
		SendKey = (uint)random.Next(1, int.MaxValue);
	}
}
