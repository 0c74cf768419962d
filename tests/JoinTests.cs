/*
 * Builds a world through the Scene base, places one object ahead of the runner, steps the host at
 * 1/60 s and asserts the runner's and the object's state afterwards. The lock and frame-rate tests
 * set up their objects by hand. The last two tests drive the toy manager's fields directly.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class JoinTests : Scene
{
    [Fact]
    public void DiamondAddsItsGoldToTheRunner()
    {
        World();
        zhuanshi diamond = Ahead<zhuanshi>(5f, "g", 5);
        Host.Run(10, 1f / 60f);
        Assert.Equal(5, main.gold);
        Assert.Equal(100f, diamond.transform.position.x);
    }

    [Fact]
    public void MonsterHurtsTheRunnerAndDimsAMarker()
    {
        World();
        guai monster = Ahead<guai>(5f);
        Host.Step(1f / 60f);
        // Three of the six markers are lit before the hit and two after it, as blood falls to 2.
        Assert.Equal("111000", Lit());
        Host.Run(10, 1f / 60f);
        Assert.Equal(2, main.blood);
        Assert.Equal("110000", Lit());
        Assert.True(monster.animation.IsPlaying("bao"));
    }

    [Fact]
    public void RocketStartsTheRowsAgainAheadOfTheRunner()
    {
        World();
        GameObject rocket = Make("Rocket");
        Host.Add<BadCount>(rocket, "totalL", Make("total").AddComponent<UILabel>(), "curL", Make("cur").AddComponent<UILabel>());
        HuoJian pickup = Ahead<HuoJian>(5f);
        Host.Run(10, 1f / 60f);
        // 140 is twice the 70 asserted at the end, which comes after 200 frames in all, about 3.3
        // s at 1/60 s a frame.
        Assert.Equal(140f, MainManager.speed);
        Assert.Equal(1000f, pickup.transform.position.y);
        GameObject[] before = Placed();
        Host.Run(90, 1f / 60f);
        // Except keeps only the objects placed during these 90 frames, and the nearest of them
        // must lie at least 240 ahead of the runner.
        GameObject[] fresh = Placed().Except(before).ToArray();
        Assert.NotEmpty(fresh);
        Assert.True(fresh.Min(g => g.transform.position.z) >= main.transform.position.z + 240f);
        Host.Run(100, 1f / 60f);
        Assert.Equal(70f, MainManager.speed);
    }

    [Theory]
    [InlineData(40, true, 1f)]
    [InlineData(100, false, 0.5f)]
    [InlineData(0, true, 1f)]
    public void LockOpensWithEnoughStars(int unlockNum, bool open, float slider)
    {
        // Stars are 50 except in the zero case. With 40 ≤ 50 the lock opens and the slider is
        // full; with 100 > 50 it stays locked and the slider shows 50 / 100 = 0.5; with 0 it opens
        // with no stars.
        DataBinding.SetInt("XingNum", unlockNum == 0 ? 0 : 50);
        GameObject item = Make("item");
        GameObject suo = Make("suo", 0f, 0, item);
        GameObject buyB = Make("buyB", 0f, 0, item);
        buyB.AddComponent<Collider>();
        Host.Add<ShopItem>(item, "suo", suo, "buyB", buyB);
        UISlider bar = Make("slider").AddComponent<UISlider>();
        UILabel label = Make("num").AddComponent<UILabel>();
        Host.Add<Lock>(Make("lock", 0f, 0, item), "suoSlider", bar, "unL", label, "unlockNum", unlockNum);
        Host.Step(0.02f);
        Assert.Equal(unlockNum.ToString(), label.text);
        Assert.Equal(!open, suo.activeSelf);
        Assert.Equal(open, buyB.GetComponent<Collider>().enabled);
        Assert.Equal(slider, bar.sliderValue);
    }

    [Fact]
    public void FpsDisplayShowsTheRate()
    {
        Make("fps").AddComponent<FpsDisplay>();
        Host.Run(70, 1f / 60f);
        string text = GameObject.Find("FPS Display").guiText.text;
        Assert.EndsWith(" FPS", text);
        // The text must be a number followed by " FPS", with the number between 59 and 62 after 70
        // frames of 1/60 s.
        Assert.InRange(float.Parse(text.Split(' ')[0]), 59f, 62f);
    }

    [Fact]
    public void PlainToysLeaveOutTheTargetTypes()
    {
        World();
        Host.Step(0.02f);
        int[] plain = (int[])Get(toys, "ranTyp");
        // Sorting makes the order irrelevant; the set must be exactly 1 to 32 without 3, 5 and 7,
        // which is 29 values with no repeats.
        Assert.Equal(Enumerable.Range(1, 32).Except(new[] { 3, 5, 7 }), plain.OrderBy(t => t));
    }

    [Fact]
    public void FinishedReversalPlacesTheUnreverseItem()
    {
        World();
        Host.Step(0.02f);
        // With a reversal under way and its count at 0, one AddToy must place a single
        // daoju_unreverse and clear isReverse.
        Host.Set(toys, "isReverse", true);
        Host.Set(toys, "reverseCount", 0);
        toys.SendMessage("AddToy");
        Assert.Single(Placed("Daoju/daoju_unreverse"));
        Assert.Equal(false, Get(toys, "isReverse"));
    }
}
