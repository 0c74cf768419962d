/*
 * Gives C# callers parameterless static methods that hand control straight to native code; no
 * method takes input, returns a value or keeps state. Each underscored symbol must exist in the
 * linked binary, or the call fails at runtime rather than at build time.
 */
using UnityEngine;
using System.Runtime.InteropServices;

/// <summary>
/// The externs bind to native functions linked into the iOS build through __Internal. Each public
/// wrapper calls its own extern.
/// </summary>
public class ShareBanding {
	
	/// <summary>
	/// The extern name must match the native symbol exactly; the public wrapper keeps callers from
	/// depending on that name.
	/// </summary>
	[DllImport("__Internal")]
	private static extern void _Share();
	
	public static void Share(){
		_Share();
	}
	
	[DllImport("__Internal")]
	private static extern void _BaiduShare();
	
	public static void BaiduShare(){
		_BaiduShare();
	}
	
	[DllImport("__Internal")]
	private static extern void _ShowFullscreenAd();
	
	public static void ShowFullscreenAd(){
		_ShowFullscreenAd();
	}
	
	[DllImport("__Internal")]
	private static extern void _ShowJianlv();
	
	public static void ShowJianlv(){
		_ShowJianlv();
	}
	
	
	/// <summary>
	/// This is a separate symbol from _ShowJianlv, so the native side must define both even if one
	/// only forwards to the other.
	/// </summary>
	[DllImport("__Internal")]
	private static extern void _ShowJianlvHD();
	
	public static void ShowJianlvHD(){
		_ShowJianlvHD();
	}
	
	[DllImport("__Internal")]
	private static extern void _ShowGouyu();
	
	public static void ShowGouyu(){
		_ShowGouyu();
	}
	
	
	/// <summary>
	/// This is likewise separate from _ShowGouyu and needs its own native definition.
	/// </summary>
	[DllImport("__Internal")]
	private static extern void _ShowGouyuHD();
	
	public static void ShowGouyuHD(){
		_ShowGouyuHD();
	}
	
	[DllImport("__Internal")]
	private static extern void _ShowRate();
	public static void ShowRate(){
		_ShowRate();
	}
	
	[DllImport("__Internal")]
	private static extern void _PlXiuLian();
	
	public static void PlXiuLian(){
		_PlXiuLian();
	}
	
	[DllImport("__Internal")]
	private static extern void _PlWuQi();
	
	public static void PlWuQi(){
		_PlWuQi();
	}
	
	[DllImport("__Internal")]
	private static extern void _PlIAP();
	
	public static void PlIAP(){
		_PlIAP();
	}
	
	[DllImport("__Internal")]
	private static extern void _PlOffer();
	
	public static void PlOffer(){
		_PlOffer();
	}
	
	[DllImport("__Internal")]
	private static extern void _PlScore100();
	
	public static void PlScore100(){
		_PlScore100();
	}
	
	[DllImport("__Internal")]
	private static extern void _ShowShopWarn();
	
	public static void ShowShopWarn(){
		_ShowShopWarn();
	}
	
	[DllImport("__Internal")]
	private static extern void _ShowVideoWarn();
	
	public static void ShowVideoWarn(){
		_ShowVideoWarn();
	}
	
	/// <summary>
	/// Adding a binding takes three matching parts: an extern here, a public wrapper and a native
	/// function with the same underscored name.
	/// </summary>
	[DllImport("__Internal")]
	private static extern void _ShowRestoreWarn();
	
	public static void ShowRestoreWarn(){
		_ShowRestoreWarn();
	}
}
