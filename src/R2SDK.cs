/*
 * Links the game to the R2 account, binding, payment, stats and achievement features in the GhFunc
 * Java class. Most public methods call a static GhFunc method, and each on_* handler logs the
 * reply and passes it to an R2.* Lua function. Instance caches the component found under
 * fruit.gameManager. Outside Android and iOS, login, the bind and switch calls, unbind,
 * gplogin_noplus, bind_email and bindswitch_email skip Java and call a success handler directly
 * with a fixed JSON reply, so in the editor those flows complete at once. The iOS branches make no
 * call.
 */
using UnityEngine;

public class R2SDK : MonoBehaviour {
	/// <summary>
	/// Found once, under R2SdkAndroidCallbackEntry on Android or R2SdkIosCallbackEntry on iOS and
	/// in the editor, then reused.
	/// </summary>
	private static R2SDK _instance = null;
	public static R2SDK Instance
	{
		get{
			if (_instance == null)
			{
				if (Application.platform == RuntimePlatform.Android) {
					_instance = fruit.gameManager.transform.FindChild("R2SdkAndroidCallbackEntry").GetComponent<R2SDK>();
				} 
				else if(Application.platform == RuntimePlatform.IPhonePlayer){
					_instance = fruit.gameManager.transform.FindChild("R2SdkIosCallbackEntry").GetComponent<R2SDK>();
				}
				else {
					//Editor Version
					_instance = fruit.gameManager.transform.FindChild("R2SdkIosCallbackEntry").GetComponent<R2SDK>();
				}	
			}
			return _instance;
		}
	}

	public void init(){
		if (Application.platform == RuntimePlatform.Android) {
			
		}
		else if(Application.platform == RuntimePlatform.IPhonePlayer){
		}
	}

	public void login(){
		if (Application.platform == RuntimePlatform.Android) {
			using (AndroidJavaClass jc = new AndroidJavaClass ("com.pririrel.ghpluslib.GhFunc")) {
				// The result comes back asynchronously through on_login_success or
				// on_login_failed, not from this call.
				jc.CallStatic ("login");
			}
		}
		else if(Application.platform == RuntimePlatform.IPhonePlayer){
		}else{
			// The editor reply takes its uid from Utils.deviceUniqueIdentifier, leaves fbuid and
			// gpuid empty, and uses fixed sign and timestamp values, so R2.OnLoginSuccess gets the
			// same keys it would parse on a device.
			this.on_login_success("{\"uid\":\""+Utils.deviceUniqueIdentifier+"\",\"fbuid\":\"\",\"gpuid\":\"\",\"sign\":\"aaaaaaaaa\",\"timestamp\":\"111111111\"}");
		}
	}

	void on_login_success(string _msg){
		LogUtil.GetInstance().WriteGame("on_login_success:"+_msg);
		LuaFun.Call("R2.OnLoginSuccess",_msg);
	}

	void on_login_failed(string _msg){
		LogUtil.GetInstance().WriteGame("on_login_failed:"+_msg);
		LuaFun.Call("R2.OnLoginFailed",_msg);
	}

	//----绑定FB

	public void bindfb(string uid){
		if (Application.platform == RuntimePlatform.Android) {
			using (AndroidJavaClass jc = new AndroidJavaClass ("com.pririrel.ghpluslib.GhFunc")) {
				jc.CallStatic ("bindfb",uid);
			}
		}
		else if(Application.platform == RuntimePlatform.IPhonePlayer){
		}else{
			// The editor reply uses Const.sdk_uid rather than the uid argument, so it reflects
			// whatever account Const currently holds.
			this.on_bindfb_success("{\"uid\":\""+Const.sdk_uid+"\",\"fbuid\":\"fbuidtest12345\"}");
		}
	}

	void on_bindfb_success(string _msg){
		LogUtil.GetInstance().WriteGame("on_bindfb_success:"+_msg);
		LuaFun.Call("R2.OnBindFBSuccess",_msg);
	}
	
	void on_bindfb_failed(string _msg){
		LogUtil.GetInstance().WriteGame("on_bindfb_failed:"+_msg);
		LuaFun.Call("R2.OnBindFBFailed",_msg);
	}
	//---end

	//绑定google
	public void bindgp(string uid){
		if (Application.platform == RuntimePlatform.Android) {
			using (AndroidJavaClass jc = new AndroidJavaClass ("com.pririrel.ghpluslib.GhFunc")) {
				jc.CallStatic ("bindgp",uid);
			}
		}
		else if(Application.platform == RuntimePlatform.IPhonePlayer){
		}else{
			// As with bindfb, the editor reply takes its uid from Const.sdk_uid, not from the
			// argument.
			this.on_bindgp_success("{\"uid\":\""+Const.sdk_uid+"\",\"gpuid\":\"gpuidtest12345\"}");
		}
	}
	
	void on_bindgp_success(string _msg){
		LogUtil.GetInstance().WriteGame("on_bindgp_success:"+_msg);
		LuaFun.Call("R2.OnBindGoogleSuccess",_msg);
	}
	
	void on_bindgp_failed(string _msg){
		LogUtil.GetInstance().WriteGame("on_bindgp_failed:"+_msg);
		LuaFun.Call("R2.OnBindGoogleFailed",_msg);
	}

	//---end

	//绑定facebook switch
	public void bindswitchfb(string uid){
		if (Application.platform == RuntimePlatform.Android) {
			using (AndroidJavaClass jc = new AndroidJavaClass ("com.pririrel.ghpluslib.GhFunc")) {
				jc.CallStatic ("bindswitchfb",uid);
			}
		}
		else if(Application.platform == RuntimePlatform.IPhonePlayer){
		}else{
			// The editor reply echoes the uid argument and sets type to "1", which
			// R2.OnSwitchFBSuccess receives as a string.
			this.on_bindswitchfb_success("{\"type\":\"1\",\"uid\":\""+uid+"\",\"fbuid\":\"fbuidtest12345\"}");
		}
	}
	
	void on_bindswitchfb_success(string _msg){
		LogUtil.GetInstance().WriteGame("on_bindswitchfb_success:"+_msg);
		LuaFun.Call("R2.OnSwitchFBSuccess",_msg);
	}
	
	void on_bindswitchfb_failed(string _msg){
		LogUtil.GetInstance().WriteGame("on_bindswitchfb_failed:"+_msg);
		LuaFun.Call("R2.OnSwitchFBFailed",_msg);
	}
	//---end


	//绑定google swtich
	public void bindswitchgp(string uid){
		if (Application.platform == RuntimePlatform.Android) {
			using (AndroidJavaClass jc = new AndroidJavaClass ("com.pririrel.ghpluslib.GhFunc")) {
				jc.CallStatic ("bindswitchgp",uid);
			}
		}
		else if(Application.platform == RuntimePlatform.IPhonePlayer){
		}else{
			// The editor reply echoes uid with type "1" and goes to the Google switch success
			// handler.
			this.on_bindswitchgp_success("{\"type\":\"1\",\"uid\":\""+uid+"\",\"gpuid\":\"fbuidtest12345\"}");
		}
	}
	
	void on_bindswitchgp_success(string _msg){
		LogUtil.GetInstance().WriteGame("on_bindswitchgp_success:"+_msg);
		LuaFun.Call("R2.OnSwitchGoogleSuccess",_msg);
	}
	
	void on_bindswitchgp_failed(string _msg){
		LogUtil.GetInstance().WriteGame("on_bindswitchgp_failed:"+_msg);
		LuaFun.Call("R2.OnSwitchGoogleFailed",_msg);
	}
	//---end

	public void pay(string adjustTrackToken,double adjustTrackAmount,string server_id,string player_id,string product_id,string productOrider,string product_ext){
		if (Application.platform == RuntimePlatform.Android) {
			using (AndroidJavaClass jc = new AndroidJavaClass ("com.pririrel.ghpluslib.GhFunc")) {
				// Arguments keep the parameter order, and adjustTrackAmount crosses to Java as a
				// double. There is no editor fallback, so in the editor neither pay handler fires.
				jc.CallStatic ("pay",adjustTrackToken,adjustTrackAmount,server_id,player_id,product_id,productOrider,product_ext);
			}
		}
		else if(Application.platform == RuntimePlatform.IPhonePlayer){
		}
	}
	
	void on_pay_success(string _msg){
		LogUtil.GetInstance().WriteGame ("Pay Success : " + _msg);
		LuaFun.Call("R2.OnPaySuccess",_msg);
	}
	
	void on_pay_failed(string _msg){
		LogUtil.GetInstance().WriteGame ("Pay Failed : " + _msg);
		LuaFun.Call("R2.OnPayFailed",_msg);
	}

	//---unbind
	public void unbind(string uid,string thirdPartyType){
		LogUtil.GetInstance().WriteGame("unbind:"+uid+"thirdPartyType:"+thirdPartyType);
		if (Application.platform == RuntimePlatform.Android) {
			using (AndroidJavaClass jc = new AndroidJavaClass ("com.pririrel.ghpluslib.GhFunc")) {
				// thirdPartyType is passed through as a string, and its values are interpreted
				// only on the Java side.
				jc.CallStatic ("unbind",uid,thirdPartyType);
			}
		}
		else if(Application.platform == RuntimePlatform.IPhonePlayer){
		}else{
			// The editor reply reports code "0" with an empty msg.
			this.on_unbind_success("{\"code\":\"0\",\"msg\":\"\"}");
		}
	}
	
	void on_unbind_success(string _msg){
		LogUtil.GetInstance().WriteGame("on_unbind_success : "+_msg);
		LuaFun.Call("R2.OnUnBindSuccess",_msg);
	}
	
	void on_unbind_failed(string _msg){
		LogUtil.GetInstance().WriteGame("on_unbind_failed : "+_msg);
		LuaFun.Call("R2.OnUnBindFailed",_msg);
	}
	//-----


	public void relogin(){
		LogUtil.GetInstance().WriteGame ("relogin");
		if (Application.platform == RuntimePlatform.Android) {
			using (AndroidJavaClass jc = new AndroidJavaClass ("com.pririrel.ghpluslib.GhFunc")) {
				// There is no editor fallback here, so on_relogin_success and on_relogin_failed
				// fire only from the Java side.
				jc.CallStatic ("relogin");
			}
		}
		else if(Application.platform == RuntimePlatform.IPhonePlayer){
		}
	}

	
	void on_relogin_success(string _msg){
		LogUtil.GetInstance().WriteGame("on_relogin_success : "+_msg);
		LuaFun.Call("R2.OnReloginSuccess",_msg);
	}
	
	void on_relogin_failed(string _msg){
		LogUtil.GetInstance().WriteGame("on_relogin_failed : "+_msg);
		LuaFun.Call("R2.OnReloginFailed",_msg);
	}
	//---adjust
	public void adjustdata(string code){
		if (Application.platform == RuntimePlatform.Android) {
			using (AndroidJavaClass jc = new AndroidJavaClass ("com.pririrel.ghpluslib.GhFunc")) {
				// This sends the event with no result handler, so callers get no confirmation.
				jc.CallStatic ("adjustdata",code);
			}
		}
		else if(Application.platform == RuntimePlatform.IPhonePlayer){
		}
	}

	public void adjustdata_forpay(string code,string uid,double money,string type){
		if (Application.platform == RuntimePlatform.Android) {
			using (AndroidJavaClass jc = new AndroidJavaClass ("com.pririrel.ghpluslib.GhFunc")) {
				// money is sent as a double alongside the event code, uid and type strings.
				jc.CallStatic ("adjustdata_forpay",code,uid,money,type);
			}
		}
		else if(Application.platform == RuntimePlatform.IPhonePlayer){
		}
	}
	//----end

	//--fb分享
	public void doFbOpenGraph(string objectId,string _namespace,string actionType,string objectType){
		if (Application.platform == RuntimePlatform.Android) {
			using (AndroidJavaClass jc = new AndroidJavaClass ("com.pririrel.ghpluslib.GhFunc")) {
				// The parameter is named _namespace because namespace is a C# keyword, and the
				// value is passed through unchanged.
				jc.CallStatic ("doFbOpenGraph",objectId,_namespace,actionType,objectType);
			}
		}
		else if(Application.platform == RuntimePlatform.IPhonePlayer){
		}
	}

	/// <summary>
	/// Unlike the other handlers, both share handlers call Lua without writing to the log first.
	/// </summary>
	void on_doFbOpenGraph_success(string _msg){
		LuaFun.Call("R2.OnFBShareSuccess",_msg);
	}
	
	void on_doFbOpenGraph_failed(string _msg){
		LuaFun.Call("R2.OnFBShareFailed",_msg);
	}
	//--fb分享end

	//--gp 成就
	public void gpshowAchievements(){
		if (Application.platform == RuntimePlatform.Android) {
			using (AndroidJavaClass jc = new AndroidJavaClass ("com.pririrel.ghpluslib.GhFunc")) {
				jc.CallStatic ("gpshowAchievements");
			}
		}
		else if(Application.platform == RuntimePlatform.IPhonePlayer){
		}
	}

	public void gpunlockAchievement(string achievement_id){
		if (Application.platform == RuntimePlatform.Android) {
			using (AndroidJavaClass jc = new AndroidJavaClass ("com.pririrel.ghpluslib.GhFunc")) {
				jc.CallStatic ("gpunlockAchievement",achievement_id);
			}
		}
		else if(Application.platform == RuntimePlatform.IPhonePlayer){
		}
	}


	public void gpincrementAchievement(string achievement_id,int increment){
		if (Application.platform == RuntimePlatform.Android) {
			using (AndroidJavaClass jc = new AndroidJavaClass ("com.pririrel.ghpluslib.GhFunc")) {
				jc.CallStatic ("gpincrementAchievement",achievement_id,increment);
			}
		}
		else if(Application.platform == RuntimePlatform.IPhonePlayer){
		}
	}	
	//--gp 成就

	//--gc ios leaderboard
	public void gcreportComplete(double percent,string identifier,int showing){
		if (Application.platform == RuntimePlatform.Android) {
		}
		else if(Application.platform == RuntimePlatform.IPhonePlayer){
		}
	}

	void on_reportComplete_success(string _msg){
	}
	
	void on_reportComplete_failed(string _msg){
	}
	//--

	void on_resume(string _msg)
	{
	}
	
	void on_pause(string _msg)
	{
	}

	/*
	 * 游戏内登录
	 */
	public void loginWithNewTempInGame(){
		if (Application.platform == RuntimePlatform.Android) {
			using (AndroidJavaClass jc = new AndroidJavaClass ("com.pririrel.ghpluslib.GhFunc")) {
				// The outcome returns through on_loginWithNewTempInGame_success or
				// on_loginWithNewTempInGame_failed.
				jc.CallStatic ("loginWithNewTempInGame");
			}
		}
		else if(Application.platform == RuntimePlatform.IPhonePlayer){
		}
	}
	void on_loginWithNewTempInGame_success(string _msg){
		LogUtil.GetInstance().WriteGame("on_loginWithNewTempInGame_success:"+_msg);
		LuaFun.Call("R2.OnLoginWithNewTempInGameSuccess",_msg);
	}
	void on_loginWithNewTempInGame_failed(string _msg){
		LogUtil.GetInstance().WriteGame("on_loginWithNewTempInGame_failed:"+_msg);
		LuaFun.Call("R2.OnLoginWithNewTempInGameFailed",_msg);
	}

	//--gp 是否登陆
	public int gpislogin(){
		// Callers off Android always get -1, and on Android they get whatever gpislogin returns.
		int status = -1;
		if (Application.platform == RuntimePlatform.Android) {
			using (AndroidJavaClass jc = new AndroidJavaClass ("com.pririrel.ghpluslib.GhFunc")) {
				status = jc.CallStatic <int>("gpislogin");
			}
		}
		else if(Application.platform == RuntimePlatform.IPhonePlayer){
		}
		return status;
	}
	//--

	//--gp 游戏内google登录
	public void gplogin_noplus(){
		if (Application.platform == RuntimePlatform.Android) {
			using (AndroidJavaClass jc = new AndroidJavaClass ("com.pririrel.ghpluslib.GhFunc")) {
				jc.CallStatic ("gplogin_noplus");
			}
		}
		else if(Application.platform == RuntimePlatform.IPhonePlayer){
		}else{
			// The editor reply has an empty gpuid. Both handlers for this flow only write to the
			// log, so Lua receives nothing from it through this class.
			this.on_gplogin_noplus_success("{\"gpuid\":\"\"}");
		}
	}
	void on_gplogin_noplus_success(string _msg){
		LogUtil.GetInstance().WriteGame("on_gplogin_noplus_success:"+_msg);
	}
	void on_gplogin_noplus_failed(string _msg){
		LogUtil.GetInstance().WriteGame("on_gplogin_noplus_failed:"+_msg);
	}
	//---end

	//邮箱绑定
	public void bind_email(string uid,string email,string password){
		LogUtil.GetInstance().WriteGame("on_bindemail:"+email);	
		if (Application.platform == RuntimePlatform.Android) {
			using (AndroidJavaClass jc = new AndroidJavaClass ("com.pririrel.ghpluslib.GhFunc")) {
				// The email and password are passed to Java as given, and the email is also
				// written to the game log just above.
				jc.CallStatic ("bind_email",uid,email,password);
			}
		}
		else if(Application.platform == RuntimePlatform.IPhonePlayer){
		}else{
			this.on_bindemail_success("{\"uid\":\""+Const.sdk_uid+"\",\"email\":\"gpuidtest12345\"}");
		}
	}
	
	void on_bindemail_success(string _msg){
		LogUtil.GetInstance().WriteGame("on_bindemail_success:"+_msg);
		LuaFun.Call("R2.On_BindEmail_Success",_msg);
	}
	
	void on_bindemail_failed(string _msg){
		LogUtil.GetInstance().WriteGame("on_bindemail_failed:"+_msg);
		LuaFun.Call("R2.On_BindEmail_Failed",_msg);
	}
	//---end

	//邮箱绑定（切换）
	public void bindswitch_email(string email,string password){
		LogUtil.GetInstance().WriteGame("on_bindemail_switch:"+email);	
		if (Application.platform == RuntimePlatform.Android) {
			using (AndroidJavaClass jc = new AndroidJavaClass ("com.pririrel.ghpluslib.GhFunc")) {
				// The Java method called here is switch_email, not a method named after this C#
				// method.
				jc.CallStatic ("switch_email",email,password);
			}
		}
		else if(Application.platform == RuntimePlatform.IPhonePlayer){
		}else{
			// The editor path ends in on_login_success, so Lua sees the email switch as a normal
			// login through R2.OnLoginSuccess, with type "1", Const.sdk_uid as uid and a fixed
			// email string.
			this.on_login_success("{\"type\":\"1\",\"uid\":\""+Const.sdk_uid+"\",\"email\":\"fbuidtest12345\"}");
		}
	}
}
