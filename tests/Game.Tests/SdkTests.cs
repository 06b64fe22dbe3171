/*
 * Checks the SDK wrappers as Lua calls them. In the editor the R2 calls answer straight back into
 * the Lua handlers. On Android every call is recorded in AndroidJavaObject.calls with its class,
 * method and arguments, and answers come back as Unity messages sent to the callback entry
 * objects. The file also checks local notification scheduling and that the SDKHelper calls reach
 * Java only on Android.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.iOS;
using Xunit;

public class SdkTests
{
	/// <summary>
	/// Every handler in both tables appends its name and message to got, so the order of got shows
	/// which callbacks ran.
	/// </summary>
	const string Handlers = @"
		local function record(name) return function(m) got[#got + 1] = name .. ' ' .. m end end
		R2, Caltano = {}, {}
		for _, k in ipairs({'OnLoginSuccess', 'OnBindFBSuccess', 'OnSwitchFBSuccess', 'OnUnBindSuccess', 'OnReloginSuccess', 'OnReloginFailed'}) do
			R2[k] = record(k)
			Caltano[k] = record(k)
		end";

	[Fact]
	public void EditorR2CallsReachTheirLuaHandlers()
	{
		using (Game g = new Game(Handlers))
		{
			// gpislogin answers -1 in the editor, and the number comes back to C# as a double.
			Assert.Equal(-1.0, g.Lua("Run", @"
				R2SDK.Instance:login()
				R2SDK.Instance:bindfb('u')
				R2SDK.Instance:bindswitchfb('u2')
				R2SDK.Instance:unbind('a', 'b')
				return R2SDK.Instance:gpislogin()"));
			string got = (string)g.Lua("Got");
			// In the editor, login succeeds with the device's unique identifier as the uid.
			Assert.Contains("OnLoginSuccess {\"uid\":\"" + SystemInfo.deviceUniqueIdentifier + "\"", got);
			Assert.Contains("OnBindFBSuccess", got);
			Assert.Contains("OnSwitchFBSuccess {\"type\":\"1\",\"uid\":\"u2\"", got);
			Assert.Contains("OnUnBindSuccess", got);
		}
	}

	[Fact]
	public void AndroidCallsGoToJavaAndAnswersComeBackByMessage()
	{
		using (Game g = new Game(Handlers))
		{
			// Switching to Android sends the same Lua calls through Java, and clearing calls first
			// keeps earlier records out.
			Application.platform = RuntimePlatform.Android;
			AndroidJavaObject.calls.Clear();
			g.Lua("Run", @"
				CaltanoSDK.Instance:login()
				CaltanoSDK.Instance:pay(100, 's1', 'sn', 'p1', 'pn', 'prod', 'pname', 'order', 'ext', '5', 'detail')
				HWSDK.Instance:login()
				HWSDK.Instance:exit()");
			Assert.Equal(new[] { "caltanoLogin", "caltanoRecharge", "login", "exit" }, AndroidJavaObject.calls.Select(c => c.method));
			AndroidJavaCall pay = AndroidJavaObject.calls[1];
			Assert.Equal("com.unity3d.player.UnityPlayer.currentActivity", pay.className);
			// The argument order differs from the Lua call: order moves ahead of the product id
			// and name.
			Assert.Equal(new object[] { 100, "s1", "sn", "p1", "pn", "order", "prod", "pname", "ext", "5", "detail" }, pay.args);
			Assert.Equal("com.pririrel.ghpluslib.GhFunc", AndroidJavaObject.calls[3].className);
			// Messages sent to the callback entry children are how Java answers arrive, and each
			// one reaches the matching Lua handler with its string.
			g.gm.transform.Find("SdkAndroidCallbackEntry").gameObject.SendMessage("on_login_success", "tok");
			g.gm.transform.Find("R2SdkAndroidCallbackEntry").gameObject.SendMessage("on_relogin_success", "again");
			Assert.Equal("OnLoginSuccess tok,OnReloginSuccess again", g.Lua("Got"));
		}
	}

	[Fact]
	public void NotificationsAreScheduledAndCleaned()
	{
		using (Game g = new Game(Handlers))
		{
			// A delay of 60 and an id of 7 schedule exactly one notification: the title becomes
			// alertAction, the body becomes alertBody and the id goes into userInfo.
			g.Lua("Run", "G.gameObject:GetComponent('NativeNotificationManager'):Message('title', 'body', 60, false, 7)");
			LocalNotification n = NotificationServices.scheduledLocalNotifications.Single();
			Assert.Equal("title body", n.alertAction + " " + n.alertBody);
			Assert.Equal(7, n.userInfo["id"]);
			g.Lua("Run", "G.gameObject:GetComponent('NativeNotificationManager'):Clean()");
			Assert.Empty(NotificationServices.scheduledLocalNotifications);
		}
	}

	[Fact]
	public void HelpshiftAndAdjustGoToGhFuncOnlyOnAndroid()
	{
		using (Game g = new Game(Handlers))
		{
			const string calls = "SDKHelper.Helpshift_Init('key', 'domain', 'app') SDKHelper.AdjustGameLevelData('lv5')";
			AndroidJavaObject.calls.Clear();
			g.Lua("Run", calls);
			// On the editor platform neither call reaches Java.
			Assert.Empty(AndroidJavaObject.calls);
			Application.platform = RuntimePlatform.Android;
			g.Lua("Run", calls);
			Assert.All(AndroidJavaObject.calls, c => Assert.Equal("com.pririrel.ghpluslib.GhFunc", c.className));
			Assert.Equal(new[] { "Helpshift_Init key domain app", "AdjustGameLevelData lv5" }, AndroidJavaObject.calls.Select(c => c.method + " " + string.Join(" ", c.args)));
		}
	}
}
