/*
 * Checks the UI and runner scripts by sending them the game's messages and reading back label
 * text, colours, active flags, marker positions and camera state. Some tests build only the
 * objects one script needs. Others start from World and take one Host step first so the scripts'
 * setup has run. Hints and the runner share the PublicData.isGameSus pause flag, which Scene
 * clears before each test.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class UiTests : Scene
{
    [Fact]
    public void CounterTurnsRedExactlyAtItsTotal()
    {
        // SetTotal 3 shows "/3". Below the total the count stays full green; the third AddCount
        // reaches the total exactly and lowers green.
        UILabel total = Make("total").AddComponent<UILabel>();
        UILabel cur = Make("cur").AddComponent<UILabel>();
        GameObject rocket = Make("Rocket");
        Host.Add<BadCount>(rocket, "totalL", total, "curL", cur);
        rocket.SendMessage("SetTotal", 3);
        rocket.SendMessage("AddCount");
        rocket.SendMessage("AddCount");
        Assert.Equal("/3", total.text);
        Assert.Equal("2", cur.text);
        Assert.Equal(1f, cur.color.g);
        rocket.SendMessage("AddCount");
        Assert.Equal("3", cur.text);
        Assert.Equal(0.09765625f, cur.color.g);
    }

    [Fact]
    public void MarkerShowsLitOnlyFor1()
    {
        World();
        GameObject marker = markers[0];
        GameObject off = (GameObject)Get(marker.GetComponent<Blood>(), "b_f");
        // Before any step every marker is lit. A single marker lights only for 1, so both 0 and 2
        // dim it, and 0 also shows its off object.
        Assert.Equal("111111", Lit());
        Assert.False(off.activeSelf);
        marker.SendMessage("SetBlood", 0);
        Assert.Equal("011111", Lit());
        Assert.True(off.activeSelf);
        marker.SendMessage("SetBlood", 1);
        Assert.Equal("111111", Lit());
        marker.SendMessage("SetBlood", 2);
        Assert.Equal("011111", Lit());
    }

    [Fact]
    public void BloodBarLaysOutAndLightsMarkers()
    {
        World();
        Host.Step(0.02f);
        GameObject bar = GameObject.Find("BloodBar");
        // After setup, the bar lights three of its six markers.
        Assert.Equal("111000", Lit());
        // Markers are preset to x -1 so any that SetBloodNum leaves alone stay visible. The first
        // n markers are laid 80 apart from 0, so n = 3 gives 0, 80, 160, -1, -1, -1.
        foreach (GameObject m in markers)
        {
            m.transform.localPosition = new Vector3(-1f, 0f, 0f);
        }
        for (int n = 1; n <= 6; n++)
        {
            bar.SendMessage("SetBloodNum", n);
            Assert.Equal(Enumerable.Range(0, 6).Select(i => i < n ? i * 80f : -1f), markers.Select(m => m.transform.localPosition.x));
        }
        // Lighting is absolute: starting from 0 lit or 6 lit, SetBlood n always ends with exactly
        // the first n lit.
        for (int n = 0; n <= 6; n++)
        {
            foreach (int from in new[] { 0, 6 })
            {
                bar.SendMessage("SetBlood", from);
                bar.SendMessage("SetBlood", n);
                Assert.Equal(new string('1', n) + new string('0', 6 - n), Lit());
            }
        }
        // 7 and -1 are out of range and leave the pattern from 2 unchanged. ResetBlood then lights
        // all six even with argument 2.
        bar.SendMessage("SetBlood", 2);
        bar.SendMessage("SetBlood", 7);
        bar.SendMessage("SetBlood", -1);
        Assert.Equal("110000", Lit());
        bar.SendMessage("ResetBlood", 2);
        Assert.Equal("111111", Lit());
    }

    [Fact]
    public void CategoryButtonMarksItselfActive()
    {
        GameObject mark = Make("AcS");
        GameObject button = Make("button");
        button.AddComponent<Collider>();
        CategoryButton category = Host.Add<CategoryButton>(button, "AcS", mark);
        // While the button is active its own collider is off. Going inactive turns the collider
        // back on and hides the mark.
        button.SendMessage("SetActive", true);
        Assert.True(mark.activeSelf && category.isActive);
        Assert.False(button.GetComponent<Collider>().enabled);
        button.SendMessage("SetActive", false);
        Assert.False(mark.activeSelf || category.isActive);
        Assert.True(button.GetComponent<Collider>().enabled);
    }

    GameObject[] hints;
    GameObject runner;

    /// <summary>
    /// Four hint objects and a runner whose transform HintControl is given as mainT.
    /// </summary>
    void Hints()
    {
        hints = new[] { Make("hint1"), Make("hint2"), Make("hint3"), Make("hint4") };
        runner = Make("main");
        Host.Add<HintControl>(Make("HintControl"), "hintM1", hints[0], "hintM2", hints[1], "hintM3", hints[2], "hintM4", hints[3], "mainT", runner.transform);
    }

    string Shown()
    {
        return string.Concat(hints.Select(h => h.activeSelf ? "1" : "0"));
    }

    [Fact]
    public void HintPausesTheRunUntilATapAfterItsDelay()
    {
        Hints();
        Host.Step(0.1f);
        Assert.Equal("0000", Shown());
        // At z 0 nothing shows; at z 151 the first hint appears and pauses the run. A tap right
        // away followed by 1.5 s of steps leaves it open. Only a later tap closes it and unpauses
        // the run.
        runner.transform.position = new Vector3(0f, 0f, 151f);
        Host.Step(0.1f);
        Assert.Equal("1000", Shown());
        Assert.True(PublicData.isGameSus);
        Host.Touch();
        Host.Run(15, 0.1f);
        Assert.Equal("1000", Shown());
        Host.Touch();
        Host.Step(0.1f);
        Assert.Equal("0000", Shown());
        Assert.False(PublicData.isGameSus);
    }

    [Fact]
    public void HintsWaitWhilePausedAndOneTapClosesOnlyTheEarliest()
    {
        Hints();
        // While paused, even at z 1601, no hint opens. Once unpaused, all four show within 2 s,
        // and each tap closes only the earliest one still open.
        PublicData.isGameSus = true;
        runner.transform.position = new Vector3(0f, 0f, 1601f);
        Host.Run(2, 0.1f);
        Assert.Equal("0000", Shown());
        PublicData.isGameSus = false;
        Host.Run(20, 0.1f);
        foreach (string shown in new[] { "1111", "0111", "0011", "0001", "0000" })
        {
            Assert.Equal(shown, Shown());
            Host.Touch();
            Host.Step(0.1f);
        }
    }

    [Fact]
    public void TiledSpriteReportsTiled()
    {
        Assert.Equal(UISprite.Type.Tiled, Make("sprite").AddComponent<UITiledSprite>().type);
    }

    [Fact]
    public void ViewportFitsTheCameraBetweenItsMarkersOnly()
    {
        // With both markers set, the UI camera's rect and orthographic size follow the span
        // between them. The camera given only topLeft keeps Unity's full-screen rect and size 5.
        Make("Main Camera", -10f).AddComponent<Camera>();
        GameObject topLeft = Make("top left");
        topLeft.transform.position = new Vector3(-5f, 3f, 0f);
        GameObject bottomRight = Make("bottom right");
        bottomRight.transform.position = new Vector3(2.5f, 0f, 0f);
        Camera alone = Make("alone").AddComponent<Camera>();
        alone.gameObject.AddComponent<UIViewport>().topLeft = topLeft.transform;
        GameObject ui = Make("UI Camera");
        Camera cam = ui.AddComponent<Camera>();
        Host.Add<UIViewport>(ui, "topLeft", topLeft.transform, "bottomRight", bottomRight.transform);
        Host.Step(0.02f);
        Assert.True(cam.rect == new Rect(160f / 960f, 0.5f, 0.5f, 0.3f));
        Assert.Equal(0.3f, cam.orthographicSize, 4);
        Assert.True(alone.rect == new Rect(0f, 0f, 1f, 1f));
        Assert.Equal(5f, alone.orthographicSize);
    }

    [Fact]
    public void RunnerRunsUnlessPausedAndShakesTheCameraBackInPlace()
    {
        World();
        // Sixty 1/60 s frames move the runner to z 70. The paused frames that follow move it not
        // at all.
        Host.Run(60, 1f / 60f);
        Assert.Equal(70f, main.transform.position.z, 1);
        PublicData.isGameSus = true;
        Host.Run(60, 1f / 60f);
        Assert.Equal(70f, main.transform.position.z, 1);
        Transform cam = Camera.main.transform;
        // Hurt offsets the camera 0.5 in x at once, and half a second later it is back at (0, 0,
        // -10). A ShakePo started directly likewise returns x to 0 within 0.3 s.
        main.SendMessage("Hurt");
        Assert.Equal(0.5f, cam.position.x);
        Host.Run(30, 1f / 60f);
        Assert.Equal(new Vector3(0f, 0f, -10f), cam.position);
        main.GetComponent<MainManager>().StartCoroutine(cam.gameObject.ShakePo(new Vector3(1f, 0f, 0f), 1f));
        Host.Run(15, 0.02f);
        Assert.Equal(0f, cam.position.x, 4);
    }
}
