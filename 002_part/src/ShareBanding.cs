using UnityEngine;
using System.Runtime.InteropServices;

/// <summary>
/// The externs bind to native functions linked into the iOS build through __Internal. The public
/// wrappers here make no native call, so calling any of them has no effect.
/// </summary>
public class ShareBanding {
	
	/// <summary>
	/// Only this declaration binds to the native symbol. The wrapper below does not use it.
	/// </summary>
	[DllImport("__Internal")]
	private static extern void _Share();
	
	public static void Share(){
		
	}
	
	[DllImport("__Internal")]
	private static extern void _BaiduShare();
	
	public static void BaiduShare(){
		
	}
	
	[DllImport("__Internal")]
	private static extern void _ShowFullscreenAd();
	
	public static void ShowFullscreenAd(){
	}
	
	[DllImport("__Internal")]
	private static extern void _ShowJianlv();
	
	public static void ShowJianlv(){
	}
	
	
	[DllImport("__Internal")]
	private static extern void _ShowJianlvHD();
	
	public static void ShowJianlvHD(){
	}
	
	[DllImport("__Internal")]
	private static extern void _ShowGouyu();
	
	public static void ShowGouyu(){
	}
	
	
	[DllImport("__Internal")]
	private static extern void _ShowGouyuHD();
	
	public static void ShowGouyuHD(){
	}
	
	[DllImport("__Internal")]
	private static extern void _ShowRate();
	public static void ShowRate(){
	}
	
	[DllImport("__Internal")]
	private static extern void _PlXiuLian();
	
	public static void PlXiuLian(){
	}
	
	[DllImport("__Internal")]
	private static extern void _PlWuQi();
	
	public static void PlWuQi(){
	}
	
	[DllImport("__Internal")]
	private static extern void _PlIAP();
	
	public static void PlIAP(){
	}
	
	[DllImport("__Internal")]
	private static extern void _PlOffer();
	
	public static void PlOffer(){
	}
	
	[DllImport("__Internal")]
	private static extern void _PlScore100();
	
	public static void PlScore100(){
	}
	
	[DllImport("__Internal")]
	private static extern void _ShowShopWarn();
	
	public static void ShowShopWarn(){
	}
	
	[DllImport("__Internal")]
	private static extern void _ShowVideoWarn();
	
	public static void ShowVideoWarn(){
	}
	
	[DllImport("__Internal")]
	private static extern void _ShowRestoreWarn();
	
	public static void ShowRestoreWarn(){
	}
}
