/*
 * Makes each listed wrap class add its bindings to the given Lua state by calling its Register
 * method, in the order written. A script can use one of these tables only after Bind has run on
 * its state, so Bind must run before any script that touches them. When a wrap is added, its
 * position in the list must keep the base-before-subclass order the summary states.
 */
using System;

/// <summary>
/// Registers every wrap in the build into Lua. A base class's wrap comes before its subclasses'.
/// </summary>
public static class LuaBinder
{
	public static void Bind(IntPtr L)
	{
		AudioManagerWrap.Register(L);
		AudioSourceAgentWrap.Register(L);
		BuildingTimeModWrap.Register(L);
		BulletWrap.Register(L);
		ByteBufferWrap.Register(L);
		CaltanoSDKWrap.Register(L);
		Camera2DWrap.Register(L);
		CharacterWrap.Register(L);
		CityWrap.Register(L);
		ConstWrap.Register(L);
		FightAnimeControllerWrap.Register(L);
		FightCharacterWrap.Register(L);
		GameManagerWrap.Register(L);
		HomeStageWrap.Register(L);
		ImageScreenBlurWrap.Register(L);
		R2SDKWrap.Register(L);
		HWSDKWrap.Register(L);
		LegionWrap.Register(L);
		FightLegionWrap.Register(L);
		LuaDelegateWrap.Register(L);
		NativeNotificationManagerWrap.Register(L);
		NetworkManagerWrap.Register(L);
		ResourceManagerWrap.Register(L);
		ResourceModWrap.Register(L);
		ScenceManagerWrap.Register(L);
		SDKHelperWrap.Register(L);
		ScreenBlurWrap.Register(L);
		ShakeWrap.Register(L);
		ShowPingWrap.Register(L);
		TableUtilWrap.Register(L);
		TypeWriterWrap.Register(L);
		UIAsyncImageDownloadWrap.Register(L);
		UIInputFieldWrap.Register(L);
		UIPopWindowWrap.Register(L);
		UITextTimeCountdownWrap.Register(L);
		UITextTimeCountdown_DirectTypeWrap.Register(L);
		UITweenWrap.Register(L);
		UITweenSizeDeltaWrap.Register(L);
		UtilsWrap.Register(L);
	}
}
