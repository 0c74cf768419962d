/*
 * Checks that each offer-wall and share wrapper reaches its native function by capturing what the
 * native side prints to standard output during the calls. It also checks that each Android wrapper
 * calls the expected method on the current activity, as read from the Scene's log.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Xunit;

public class NativeTests : Scene
{
    [DllImport("libc")]
    static extern int dup(int fd);

    [DllImport("libc")]
    static extern int dup2(int fd, int fd2);

    /// <summary>
    /// What the native side printed while the calls ran.
    /// </summary>
    static string Native(Action calls)
    {
        string path = Path.GetTempFileName();
        using (FileStream file = new FileStream(path, FileMode.Create))
        {
            // dup saves the real standard output, so dup2 can point descriptor 1 at the temp file
            // during the calls and then put it back. On Unix-like systems, a FileStream's handle
            // is its file descriptor.
            int stdout = dup(1);
            dup2((int)file.SafeFileHandle.DangerousGetHandle(), 1);
            calls();
            dup2(stdout, 1);
        }
        // The file is read after the using block has closed it. Newlines become spaces, so one
        // name per line reads as a space-separated list in call order.
        return File.ReadAllText(path).Replace("\n", " ").Trim();
    }

    [Fact]
    public void OfferWallWrappersReachTheirNativeCalls()
    {
        Assert.Equal("_ShowOffer _GetTotalPoints _ConsumPointsWithNum _LoadOffer _ShowAd _CheckPoints", Native(() =>
        {
            DMOffer.ShowOffer();
            DMOffer.GetTotalPoints();
            DMOffer.ConsumPointsWithNum(10);
            DMOffer.LoadOffer();
            DMOffer.ShowAd();
            DMOffer.CheckPoints();
        }));
    }

    [Fact]
    public void ShareWrappersReachTheirNativeCalls()
    {
        Assert.Equal("_Share _BaiduShare _ShowFullscreenAd _ShowJianlv _ShowJianlvHD _ShowGouyu _ShowGouyuHD _ShowRate "
            + "_PlXiuLian _PlWuQi _PlIAP _PlOffer _PlScore100 _ShowShopWarn _ShowVideoWarn _ShowRestoreWarn", Native(() =>
        {
            ShareBanding.Share();
            ShareBanding.BaiduShare();
            ShareBanding.ShowFullscreenAd();
            ShareBanding.ShowJianlv();
            ShareBanding.ShowJianlvHD();
            ShareBanding.ShowGouyu();
            ShareBanding.ShowGouyuHD();
            ShareBanding.ShowRate();
            ShareBanding.PlXiuLian();
            ShareBanding.PlWuQi();
            ShareBanding.PlIAP();
            ShareBanding.PlOffer();
            ShareBanding.PlScore100();
            ShareBanding.ShowShopWarn();
            ShareBanding.ShowVideoWarn();
            ShareBanding.ShowRestoreWarn();
        }));
    }

    [Fact]
    public void AndroidWrappersCallTheActivitysJavaMethods()
    {
        ShareAndroid.Share1();
        ShareAndroid.Share2();
        ShareAndroid.Rate();
        ShareAndroid.ShowAd();
        ShareAndroid.ShowStoreWarn();
        ShareAndroid.ShowVideoWarn();
        const string activity = "com.unity3d.player.UnityPlayer.currentActivity.";
        // Each call must add one line made of the activity path, the method name and "()", in call
        // order; ShowAd is expected to reach showFullAd.
        Assert.Equal(string.Concat(new[] { "Share1", "Share2", "Rate", "showFullAd", "ShowStoreWarn", "ShowVideoWarn" }
            .Select(m => activity + m + "()" + Environment.NewLine)), log.ToString());
    }
}
