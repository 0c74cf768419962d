/*
 * Each static method invokes one argument-less Java method on the current Android activity, taken
 * from UnityPlayer's static currentActivity field; nothing is cached, so every call repeats the
 * lookup.
 */
using UnityEngine;

public class ShareAndroid {
	public static void Share1(){
		// AndroidJavaClass is only usable in an Android player, so these calls belong behind an
		// Android platform check.
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		jo.Call("Share1");
	}
	public static void Share2(){
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		jo.Call("Share2");
	}
	public static void Rate(){
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		jo.Call("Rate");
	}
	
	public static void ShowAd(){
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		// The Java name differs from the C# name here, and it must match the activity's method
		// exactly, including case.
		jo.Call("showFullAd");
	}
	
	public static void ShowStoreWarn(){
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		jo.Call("ShowStoreWarn");
	}
	
	public static void ShowVideoWarn(){
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
		jo.Call("ShowVideoWarn");
	}
}
