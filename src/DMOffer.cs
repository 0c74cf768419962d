using UnityEngine;
using System.Runtime.InteropServices;

/// <summary>
/// Each public wrapper calls its native _-prefixed entry point declared below.
/// </summary>
public class DMOffer {


	//显示积分墙界面
	[DllImport ("__Internal")]
	private static extern void _ShowOffer();

	//获取总积分, 根据返回结果更新界面
	[DllImport ("__Internal")]
	private static extern void _GetTotalPoints();

	// 消耗积分, 根据积分是否满足做出相应提示; 根据返回结果更新界面UI
	[DllImport ("__Internal")]
	private static extern void _ConsumPointsWithNum(int num);


	//预加载插屏
	[DllImport ("__Internal")]
	private static extern void _LoadOffer();

	//显示插屏
	[DllImport ("__Internal")]
	private static extern void _ShowAd();

	//检查屏蔽效果
	[DllImport ("__Internal")]
	private static extern void _CheckPoints();

	public static void ShowOffer()
	{
		_ShowOffer();
	}
	public static void GetTotalPoints()
	{
		_GetTotalPoints();
	}	
	public static void ConsumPointsWithNum(int num)
	{
		_ConsumPointsWithNum(num);
	}
	public static void LoadOffer()
	{
		_LoadOffer();
	}	
	public static void ShowAd()
	{
		_ShowAd();
	}
	public static void CheckPoints()
	{
		_CheckPoints();
	}

}
