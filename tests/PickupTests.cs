/*
 * Places each pickup or obstacle ahead of the runner through the Scene base and steps the host at
 * 60 frames a second. It then checks the runner's blood, reversal and speed, the time scale, the
 * toy manager's state, the sounds and the objects' own moves. The door, soul and send-once tests
 * also build trigger children, targets and labels by hand.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class PickupTests : Scene
{
    const float frame = 1f / 60f;

    [Fact]
    public void GearHurtsTheRunner()
    {
        World();
        Ahead<ChiLun>(5f);
        Host.Run(10, frame);
        Assert.Equal(2, main.blood);
    }

    [Fact]
    public void TimerItemSlowsTheRunFor3Seconds()
    {
        World();
        Daoju item = Ahead<Daoju>(5f);
        Host.Run(10, frame);
        // 400 further frames are about 6.7 s of host time, or 3.3 s at half scale, so the 3 s
        // slow-down must be over either way.
        Assert.Equal(0.5f, Time.timeScale);
        Assert.Equal(1000f, item.transform.position.y);
        Assert.True(item.GetComponent<AudioSource>().isPlaying);
        Host.Run(400, frame);
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void ReverseAndUnreverseTurnTheControls()
    {
        World();
        Ahead<Reverse>(5f);
        Ahead<Unreverse>(30f);
        Host.Run(10, frame);
        Assert.True(main.isReverse);
        // The reversal marker zuoyoub1 is expected at z -999, and after the unreverse pickup
        // exactly one zuoyoub2 must be placed.
        Assert.Equal(-999f, Placed("zuoyoub1").Single().transform.position.z);
        Host.Run(30, frame);
        Assert.False(main.isReverse);
        Assert.Single(Placed("zuoyoub2"));
    }

    [Fact]
    public void SpringboardStartsTheRowsAgainOnLanding()
    {
        World();
        Ahead<TiaoBan>(5f);
        Host.Run(10, frame);
        Assert.Equal(true, Get(toys, "isSwitching"));
        Host.Run(90, frame);
        Assert.Equal(false, Get(toys, "isSwitching"));
        Assert.Equal(70f, MainManager.speed);
    }

    [Fact]
    public void PaintBucketTipsAndSplashesTheRunner()
    {
        World();
        GameObject penqi = Make("penqi");
        penqi.SetActive(false);
        GameObject tong = Make("tong");
        YouQi bucket = Ahead<YouQi>(5f, "penqi", penqi, "tong", tong);
        Host.Run(30, frame);
        Assert.True(penqi.activeSelf);
        Assert.Equal(3, main.blood);
        Vector3 p = bucket.transform.position;
        Assert.True(Math.Abs(p.y - 6f) < 0.01f && Math.Abs(p.z - 25f) < 0.01f);
        Quaternion r = tong.transform.rotation;
        Quaternion want = Quaternion.Euler(170f, 180f, 0f);
        // An absolute dot product of two unit quaternions near 1 means the same rotation, since q
        // and -q turn alike.
        Assert.True(Math.Abs(r.x * want.x + r.y * want.y + r.z * want.z + r.w * want.w) > 0.9999f);
        Host.Run(10, frame);
        Assert.Equal(2, main.blood);
    }

    [Fact]
    public void DoorsOpenAndHurtThroughTheirLowerTrigger()
    {
        World();
        Men men = Ahead<Men>(5f);
        men.animation.AddClip("open");
        Men_s trigger = Make("Men_s", 5f, 0, Make("frame", 5f, 0, men.gameObject)).AddComponent<Collider>().gameObject.AddComponent<Men_s>();
        Host.Run(25, frame);
        Assert.True(men.animation.IsPlaying("bao"));
        Assert.Equal(0.7f, men.animation["bao"].speed);
        Assert.False(men.collider.enabled || trigger.collider.enabled);
        Assert.True(GameObject.Find("hits").GetComponent<AudioSource>().isPlaying);
        // Placed at z 5, the first door ends at 15 to three decimals, while Men2, placed at 30,
        // stays there.
        Assert.Equal(15f, men.transform.position.z, 3);
        Assert.Equal(2, main.blood);

        // Renaming the first hits object leaves the new AudioSource as the only one named hits, so
        // its isPlaying reflects the second door's hit.
        GameObject.Find("hits").name = "first hits";
        AudioSource hits = Make("hits").AddComponent<AudioSource>();
        Men2 men2 = Ahead<Men2>(30f);
        Make("Men_s", 30f, 0, Make("frame", 30f, 0, men2.gameObject)).AddComponent<Collider>().gameObject.AddComponent<Men_s>();
        Host.Run(20, frame);
        Assert.True(hits.isPlaying);
        Assert.Equal(1, main.blood);
        Assert.True(men2.animation.IsPlaying("bao"));
        Assert.Equal(30f, men2.transform.position.z);
    }

    [Fact]
    public void TurningDoorTurnsEvery08SecondsUnlessPaused()
    {
        Men3 door = Make("Men3").AddComponent<Men3>();
        // In steps of 0.25 s, four steps (1 s) leave z at 0, the fifth brings it to 60 and five
        // more bring it to 120. While isGameSus is set, eight more steps change nothing.
        Host.Run(4, 0.25f);
        Assert.Equal(0f, door.transform.eulerAngles.z);
        Host.Run(1, 0.25f);
        Assert.Equal(60f, door.transform.eulerAngles.z, 3);
        Host.Run(5, 0.25f);
        Assert.Equal(120f, door.transform.eulerAngles.z, 3);
        PublicData.isGameSus = true;
        Host.Run(8, 0.25f);
        Assert.Equal(120f, door.transform.eulerAngles.z, 3);
    }

    [Fact]
    public void SoulChasesItsTargetAndCountsThere()
    {
        GameObject bad = Make("bad", 0f, 10);
        bad.transform.position = new Vector3(3f, 0f, 4f);
        bad.AddComponent<Collider>();
        UILabel cur = Make("cur").AddComponent<UILabel>();
        Host.Add<BadCount>(bad, "totalL", Make("total").AddComponent<UILabel>(), "curL", cur);
        GameObject hun = Make("Hun");
        hun.AddComponent<Collider>();
        hun.AddComponent<Hun>().SendMessage("SetTar", bad.transform);
        Host.Run(60, frame);
        // Moving 2.3 units straight towards (3, 0, 4), which is 5 away, gives x = 2.3 × 3/5 =
        // 1.38, checked to two decimals.
        Assert.Equal(2.3f * 0.6f, hun.transform.position.x, 2);
        Host.Run(30, frame);
        Assert.Equal("1", cur.text);
        // By now cur shows 1 and no object named Hun is left.
        Assert.Null(GameObject.Find("Hun"));
    }

    [Theory]
    [InlineData(typeof(ChiLun), "ChiLun", null)]
    [InlineData(typeof(HuoJian), "HuoJian", "HuoJian")]
    [InlineData(typeof(TiaoBan), "Jump", null)]
    [InlineData(typeof(Reverse), "Reverse", "Reverse")]
    [InlineData(typeof(Unreverse), "Unreverse", "Unreverse")]
    [InlineData(typeof(zhuanshi), "AddGold", "zhuanshi")]
    [InlineData(typeof(guai), "Hurt", "hits")]
    [InlineData(typeof(YouQi), "Splash", "youqis")]
    public void PickupsSendOnceWithTheirSound(Type type, string message, string sound)
    {
        World();
        Host.Add<BadCount>(Make("Rocket"), "totalL", Make("total").AddComponent<UILabel>(), "curL", Make("cur").AddComponent<UILabel>());
        // Only YouQi is given penqi and tong objects.
        Component pickup = Ahead(type, 5f, type == typeof(YouQi) ? new object[] { "penqi", Make("penqi"), "tong", Make("tong") } : new object[0]);
        Host.Run(40, frame);
        // A null sound skips the sound check; the first touch must disable the pickup's collider.
        Assert.True(sound == null || GameObject.Find(sound).GetComponent<AudioSource>().isPlaying);
        Assert.False(pickup.collider.enabled);
        // Re-enabling the collider and putting the runner on the pickup again must not make the
        // message count rise above one.
        pickup.collider.enabled = true;
        main.transform.position = pickup.transform.position;
        Host.Run(40, frame);
        Assert.Equal(1, Logged(message));
    }
}
