/*
 * Exposes ResourceManager to Lua. regs maps Lua names to the static callbacks below, fields maps
 * m_resIndex to a getter and setter, and Register hands both tables to LuaScriptMgr.RegisterLib.
 * Every callback has the same shape: it checks the argument count, reads arguments from the Lua
 * stack by slot, and calls into ResourceManager. It then pushes any result and returns the number
 * of values pushed, as Lua's C-function convention requires. Of the forwarded calls, only
 * ResLoadAll is an instance call; all the others are static.
 */
using System;
using LuaInterface;

public class ResourceManagerWrap
{
	/// <summary>
	/// Lua-visible names are bound to the callbacks below. New goes to _CreateResourceManager,
	/// GetClassType returns the Type object, and __eq gives Lua a Unity-aware equality for wrapped
	/// objects.
	/// </summary>
	static LuaMethod[] regs = new LuaMethod[]
	{
		new LuaMethod("InitResMap", InitResMap),
		new LuaMethod("ResLoadAll", ResLoadAll),
		new LuaMethod("GetLoadedAssetBundle", GetLoadedAssetBundle),
		new LuaMethod("UnloadAssetBundle", UnloadAssetBundle),
		new LuaMethod("UnloadAssetBundleImmediately", UnloadAssetBundleImmediately),
		new LuaMethod("LoadPrefab", LoadPrefab),
		new LuaMethod("LoadSprite", LoadSprite),
		new LuaMethod("LoadMaterial", LoadMaterial),
		new LuaMethod("LoadObject", LoadObject),
		new LuaMethod("LoadCharactorAnime", LoadCharactorAnime),
		new LuaMethod("UnloadPrefab", UnloadPrefab),
		new LuaMethod("UnloadSprite", UnloadSprite),
		new LuaMethod("UnloadObject", UnloadObject),
		new LuaMethod("New", _CreateResourceManager),
		new LuaMethod("GetClassType", GetClassType),
		new LuaMethod("__eq", Lua_Eq),
	};

	/// <summary>
	/// m_resIndex looks like a field to Lua, but its getter and setter reach the static
	/// ResourceManager.m_resIndex, so every Lua access shares one string array.
	/// </summary>
	static LuaField[] fields = new LuaField[]
	{
		new LuaField("m_resIndex", get_m_resIndex, set_m_resIndex),
	};

	static Type classType = typeof(ResourceManager);

	public static void Register(IntPtr L)
	{
		// MonoBehaviour is passed as the base type alongside the method and field tables.
		LuaScriptMgr.RegisterLib(L, "ResourceManager", typeof(ResourceManager), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateResourceManager(IntPtr L)
	{
		// Lua scripts cannot construct ResourceManager; luaL_error raises a Lua error with this
		// message.
		LuaDLL.luaL_error(L, "ResourceManager class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_resIndex(IntPtr L)
	{
		// Reads nothing from the stack because the array is static, so no target object is needed.
		LuaScriptMgr.PushArray(L, ResourceManager.m_resIndex);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_resIndex(IntPtr L)
	{
		// The new value comes from slot 3, after the target and the key of a __newindex-style
		// call, and replaces the whole array.
		ResourceManager.m_resIndex = LuaScriptMgr.GetArrayString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InitResMap(IntPtr L)
	{
		// Takes no Lua arguments because InitResMap is static and parameterless.
		LuaScriptMgr.CheckArgsCount(L, 0);
		var arg0 = ResourceManager.InitResMap();
		LuaScriptMgr.Push(L, arg0);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResLoadAll(IntPtr L)
	{
		// The count of 1 is the self object. Lua must call this with colon syntax so the
		// ResourceManager sits at slot 1, where GetUnityObjectSelf casts it back.
		LuaScriptMgr.CheckArgsCount(L, 1);
		ResourceManager obj = (ResourceManager)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ResourceManager");
		var arg0 = obj.ResLoadAll();
		LuaScriptMgr.Push(L, arg0);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLoadedAssetBundle(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Slot 1 holds the bundle name, because this static call has no self argument.
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		var arg1 = ResourceManager.GetLoadedAssetBundle(arg0);
		LuaScriptMgr.PushObject(L, arg1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnloadAssetBundle(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		ResourceManager.UnloadAssetBundle(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnloadAssetBundleImmediately(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		ResourceManager.UnloadAssetBundleImmediately(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadPrefab(IntPtr L)
	{
		// The load and unload callbacks share one pattern: a single name string at slot 1 and a
		// static ResourceManager call. Loads push one result and unloads push none.
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		var arg1 = ResourceManager.LoadPrefab(arg0);
		LuaScriptMgr.Push(L, arg1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadSprite(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		var arg1 = ResourceManager.LoadSprite(arg0);
		LuaScriptMgr.Push(L, arg1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadMaterial(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		var arg1 = ResourceManager.LoadMaterial(arg0);
		LuaScriptMgr.Push(L, arg1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadObject(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		var arg1 = ResourceManager.LoadObject(arg0);
		LuaScriptMgr.Push(L, arg1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int LoadCharactorAnime(IntPtr L)
	{
		// Reads two strings from slots 1 and 2, in the order LoadCharactorAnime takes them.
		LuaScriptMgr.CheckArgsCount(L, 2);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		var arg2 = ResourceManager.LoadCharactorAnime(arg0, arg1);
		LuaScriptMgr.Push(L, arg2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnloadPrefab(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		ResourceManager.UnloadPrefab(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnloadSprite(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		ResourceManager.UnloadSprite(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UnloadObject(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		ResourceManager.UnloadObject(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Values that are not UnityEngine.Object become null through as, and Unity's overloaded ==
		// then decides equality, so two such non-Unity values compare as equal.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
