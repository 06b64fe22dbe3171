/*
 * Starts, signs in, charges, logs out, exits and reports stats through the Caltano library by
 * calling named Java methods. Each result string is written to the game log and then passed to Lua
 * unchanged. Callers reach the component through Instance, which finds it once under
 * fruit.gameManager and keeps it. Each outgoing call opens UnityPlayer, reads currentActivity and
 * disposes both through using blocks once the call returns. On iOS and in the editor no outgoing
 * method makes any native call, and getLoginType and AdjustGameLevelData use static GhFunc methods
 * instead of the activity.
 */
using UnityEngine;

/// <summary>
/// Bridge to the Caltano library. Most calls go to methods on the current Unity Android activity
/// rather than to a static class, and results come back as on_* handlers that forward to Caltano.*
/// Lua functions.
/// </summary>
public class CaltanoSDK : MonoBehaviour {
	/// <summary>
	/// Holds the component after the first read of Instance. Unity's overloaded == treats a
	/// destroyed component as null, so a destroyed entry is looked up again on the next read.
	/// </summary>
	private static CaltanoSDK _instance = null;
	public static CaltanoSDK Instance
	{
		get{
			if (_instance == null)
			{
				// Android resolves the Android entry object, while iOS and the editor both resolve
				// SdkIosCallbackEntry, so the editor scene needs that child under
				// fruit.gameManager.
				if (Application.platform == RuntimePlatform.Android) {
					_instance = fruit.gameManager.transform.FindChild("SdkAndroidCallbackEntry").GetComponent<CaltanoSDK>();
				} 
				else if(Application.platform == RuntimePlatform.IPhonePlayer){
					_instance = fruit.gameManager.transform.FindChild("SdkIosCallbackEntry").GetComponent<CaltanoSDK>();
				}
				else {
					//Editor Version
					_instance = fruit.gameManager.transform.FindChild("SdkIosCallbackEntry").GetComponent<CaltanoSDK>();
				}	
			}
			return _instance;
		}
	}

	public void init(){
		LogUtil.GetInstance().WriteGame("CaltanoSDK init()");
		if (Application.platform == RuntimePlatform.Android) {
			// The activity instance must define caltanoInit. Unlike R2SDK, there are no editor stubs
			// here, so in the editor no Caltano callback ever fires.
			using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
				LogUtil.GetInstance().WriteGame("CaltanoSDK com.unity3d.player.UnityPlayer");
				using (AndroidJavaObject obj_Activity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					LogUtil.GetInstance().WriteGame("CaltanoSDK caltanoInit");
					obj_Activity.Call("caltanoInit");
				}
			}
		} 
		else if(Application.platform == RuntimePlatform.IPhonePlayer){
		}
	}
	
	/// <summary>
	/// Nothing in this class calls the handlers below. Each writes _msg to the log and hands Lua
	/// the same unparsed string, so its format is whatever the Java side sends.
	/// </summary>
	void on_init_sdk(string _msg){
		LogUtil.GetInstance().WriteGame("on_init_sdk:"+_msg);
		LuaFun.Call("Caltano.OnSDKInit",_msg);
	}

	void on_init_success(string _msg){
		LogUtil.GetInstance().WriteGame("on_init_success:"+_msg);
		LuaFun.Call("Caltano.OnSDKInitSuccess",_msg);
	}
	
	void on_init_failed(string _msg){
		LogUtil.GetInstance().WriteGame("on_init_failed:"+_msg);
		LuaFun.Call("Caltano.OnSDKInitFailed",_msg);
	}
	/// <summary>
	/// This only starts sign-in and returns at once. The outcome arrives later through
	/// on_login_success or on_login_failed, never as a return value.
	/// </summary>
	public void login(){
		LogUtil.GetInstance().WriteGame("CaltanoSDK login()");
		if (Application.platform == RuntimePlatform.Android) {
			using(AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer")){
				LogUtil.GetInstance().WriteGame("CaltanoSDK com.unity3d.player.UnityPlayer");
				using (AndroidJavaObject obj_Activity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
				{
					LogUtil.GetInstance().WriteGame("CaltanoSDK caltanoLogin");
					obj_Activity.Call("caltanoLogin"); 
				}
			}
		}
		else if(Application.platform == RuntimePlatform.IPhonePlayer){
		}
	}

	void on_login_success(string _msg){
		LogUtil.GetInstance().WriteGame("on_login_success:"+_msg);
		LuaFun.Call("Caltano.OnLoginSuccess",_msg);
	}
	
	void on_login_failed(string _msg){
		LogUtil.GetInstance().WriteGame("on_login_failed:"+_msg);
		LuaFun.Call("Caltano.OnLoginFailed",_msg);
	}

	/// <summary>
	/// _money is the only numeric argument and is sent to Java as an int, while role level and
	/// every other value are sent as strings.
	/// </summary>
	public void pay(int _money, string _server_id, string _server_name, string _player_id, string _player_name, string _product_id, string _product_name, string _product_orider, string _product_ext, string _role_level, string _product_detail){
		LogUtil.GetInstance().WriteGame ("------------------ Pay Start ------------------");
		if (Application.platform == RuntimePlatform.Android) {
			using (AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer")) {
				using (AndroidJavaObject obj_Activity = jc.GetStatic<AndroidJavaObject>("currentActivity")) {
					LogUtil.GetInstance().WriteGame ("------------------ Pay Begin ------------------");
					// The Java method receives the order argument before the product ID and
					// product name, which differs from this method's parameter order. Keep this
					// order in step with caltanoRecharge when changing either side.
					obj_Activity.Call ("caltanoRecharge", _money, _server_id, _server_name, _player_id, _player_name, _product_orider, _product_id, _product_name, _product_ext, _role_level, _product_detail);
					LogUtil.GetInstance().WriteGame ("------------------ Pay End ------------------");
				}
			}
		}
		else if(Application.platform == RuntimePlatform.IPhonePlayer){
		}
	}

	/// <summary>
	/// The handler is named on_pay_sucess, and the name must match whatever the native side
	/// invokes.
	/// </summary>
	void on_pay_sucess(string _msg){
		LogUtil.GetInstance().WriteGame ("Pay Success: " + _msg);
		LuaFun.Call("Caltano.OnPaySuccess",_msg);
	}

	void on_pay_failed(string _msg){
		LogUtil.GetInstance().WriteGame ("Pay Failed: " + _msg);
		LuaFun.Call("Caltano.OnPayFailed",_msg);
	}


	void on_get_pay_order_id(string _msg)
	{
	}

	public int getLoginType()
	{
		// This returns 0 off Android. It queries GhFunc, not the activity used by the other Caltano
		// calls.
		int status = 0;
		if(Application.platform == RuntimePlatform.Android)
		{
			using (AndroidJavaClass jc = new AndroidJavaClass ("com.pririrel.ghpluslib.GhFunc")) {
				// The Java int is returned as is, and no meaning is given to its values here.
				status = jc.CallStatic <int>("getLoginType");
			}
		}
		else if(Application.platform == RuntimePlatform.IPhonePlayer)
		{

		}
		return status;
	}


	//-------------adjust

	public void AdjustGameLevelData(string code){
		if (Application.platform == RuntimePlatform.Android) {
			using (AndroidJavaClass jc = new AndroidJavaClass ("com.pririrel.ghpluslib.GhFunc")) {
				// Stat events go straight to GhFunc with no result handler, so callers get no
				// confirmation.
				jc.CallStatic ("AdjustGameLevelData",code);
			}
		}
		else if(Application.platform == RuntimePlatform.IPhonePlayer){
		}
	}

	public void open_user_center(){
		if (Application.platform == RuntimePlatform.Android) {
			using (AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer")) {
				using (AndroidJavaObject obj_Activity = jc.GetStatic<AndroidJavaObject>("currentActivity")) {
					// Opens the library's user screen, and no handler in this class receives
					// anything back from it.
					obj_Activity.Call ("caltanoEnterUser");
				}
			}
		}
		else if(Application.platform == RuntimePlatform.IPhonePlayer){
		}
	}


	public void logout(){
		if (Application.platform == RuntimePlatform.Android) {
			using (AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer")) {
				using (AndroidJavaObject obj_Activity = jc.GetStatic<AndroidJavaObject>("currentActivity")) {
					// This only asks the library to log out, and game-side account state changes
					// only when on_logout runs.
					obj_Activity.Call ("caltanoLogout");
				}
			}
		}
		else if(Application.platform == RuntimePlatform.IPhonePlayer){
		}
	}

	/// <summary>
	/// Lua's Caltano.OnLogout is the only place the current account is dropped on the game side.
	/// </summary>
	void on_logout(string _msg){
		LogUtil.GetInstance().WriteGame("on_logout: "+ _msg);
		//退出当前账号
		LuaFun.Call("Caltano.OnLogout",_msg);
	}

	public void bbs(){
		if (Application.platform == RuntimePlatform.Android) {
			using (AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer")) {
				using (AndroidJavaObject obj_Activity = jc.GetStatic<AndroidJavaObject>("currentActivity")) {
					obj_Activity.Call ("caltanoBBS");
				}
			}
		}
		else if(Application.platform == RuntimePlatform.IPhonePlayer){
		}
	}

	
	public void exit(){
		if (Application.platform == RuntimePlatform.Android) {
			using (AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer")) {
				using (AndroidJavaObject obj_Activity = jc.GetStatic<AndroidJavaObject>("currentActivity")) {
					// This calls only caltanoExitGame and does not end the Unity application
					// itself.
					obj_Activity.Call ("caltanoExitGame");
				}
			}
		}
		else if(Application.platform == RuntimePlatform.IPhonePlayer){
		}
	}

	public void switch_account(){
		if (Application.platform == RuntimePlatform.Android) {
			using (AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer")) {
				using (AndroidJavaObject obj_Activity = jc.GetStatic<AndroidJavaObject>("currentActivity")) {
					// The end log only shows that the Java call returned, not that the account
					// switch finished.
					LogUtil.GetInstance().WriteGame("caltanoSwitchAccount begin");
					obj_Activity.Call ("caltanoSwitchAccount");
					LogUtil.GetInstance().WriteGame("caltanoSwitchAccount end");
				}
			}
		}
		else if(Application.platform == RuntimePlatform.IPhonePlayer){
		}
	}

	public void upload_stats(string _server_id, string _server_name, string _player_id, string _player_name, string _level, string _stats_info, string _extend1, string _extend2){
		if (Application.platform == RuntimePlatform.Android) {
			using (AndroidJavaClass jc = new AndroidJavaClass ("com.unity3d.player.UnityPlayer")) {
				using (AndroidJavaObject obj_Activity = jc.GetStatic<AndroidJavaObject>("currentActivity")) {
					// All eight values are strings and are passed in the same order as the
					// parameters, so numeric data such as _level must be formatted by the caller.
					obj_Activity.Call ("caltanoSendGameStatics", _server_id, _server_name, _player_id, _player_name, _level, _stats_info, _extend1, _extend2);
				}
			}
		}
		else if(Application.platform == RuntimePlatform.IPhonePlayer){
		}
	}


	void on_resume(string _msg)
	{
	}
	
	void on_pause(string _msg)
	{
	}

	// Update is called once per frame
	void Update () {
	}
}
