/* Stand-in for the iOS native side that DMOffer and ShareBanding reach through
   [DllImport("__Internal")]: its offer wall, ads, share and rating sheets are not here,
   so each entry point only prints its own name. The purchase prompt buys nothing. */
#include <stdio.h>

static void say(const char *name)
{
    printf("%s\n", name);
    fflush(stdout);
}

/* DMOffer */
void _ShowOffer(void) { say("_ShowOffer"); }
void _GetTotalPoints(void) { say("_GetTotalPoints"); }
void _ConsumPointsWithNum(int num) { say("_ConsumPointsWithNum"); }
void _LoadOffer(void) { say("_LoadOffer"); }
void _ShowAd(void) { say("_ShowAd"); }
void _CheckPoints(void) { say("_CheckPoints"); }

/* ShareBanding */
void _Share(void) { say("_Share"); }
void _BaiduShare(void) { say("_BaiduShare"); }
void _ShowFullscreenAd(void) { say("_ShowFullscreenAd"); }
void _ShowJianlv(void) { say("_ShowJianlv"); }
void _ShowJianlvHD(void) { say("_ShowJianlvHD"); }
void _ShowGouyu(void) { say("_ShowGouyu"); }
void _ShowGouyuHD(void) { say("_ShowGouyuHD"); }
void _ShowRate(void) { say("_ShowRate"); }
void _PlXiuLian(void) { say("_PlXiuLian"); }
void _PlWuQi(void) { say("_PlWuQi"); }
void _PlIAP(void) { say("_PlIAP"); }
void _PlOffer(void) { say("_PlOffer"); }
void _PlScore100(void) { say("_PlScore100"); }
void _ShowShopWarn(void) { say("_ShowShopWarn"); }
void _ShowVideoWarn(void) { say("_ShowVideoWarn"); }
void _ShowRestoreWarn(void) { say("_ShowRestoreWarn"); }
