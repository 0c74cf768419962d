/*
 * Drives ToyManager and RoadManager on the World scene through messages and reflective calls. Each
 * check compares the "(Clone)" objects present before and after a call, so it sees only what that
 * call placed. Tests read and set private counters by name, so renaming daojuCount, zhangaiCount,
 * multiToyCount or rightToyCount breaks them. Rows are 40 units apart in z, so row n sits at z = n
 * * 40. A toy's orientation is read back as one of six 60-degree faces.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class ToyTests : Scene
{
    /// <summary>
    /// Returns only the clones that appeared during act, so a test counts exactly what one call
    /// placed and ignores clones already in the scene.
    /// </summary>
    GameObject[] Fresh(Action act)
    {
        GameObject[] before = Placed();
        act();
        return Placed().Except(before).ToArray();
    }

    /// <summary>
    /// Maps the z rotation to a face from 0 to 5. For example, 300 degrees gives 5, and 359 degrees
    /// rounds to 6, which the modulo folds back to 0.
    /// </summary>
    static int Face(GameObject g)
    {
        return (int)Math.Round(g.transform.eulerAngles.z / 60f) % 6;
    }

    [Fact]
    public void RoadTriggersLayARoadAndARow()
    {
        World();
        // A layer-13 collider that rides on the runner. Ten frames later the test expects both z-5
        // triggers to be gone, one Road1 clone at z 400, and curPo advanced by exactly one.
        Make("sensor", 0f, 13, main.gameObject).AddComponent<Collider>();
        Make("RoadManager").AddComponent<RoadManager>();
        Make("road", 5f).AddComponent<Collider>().gameObject.AddComponent<Road>();
        Make("row", 5f).AddComponent<Collider>().gameObject.AddComponent<Road_Toy>();
        // curPo is read after the first step, so whatever that step does falls outside the one-row
        // advance checked below.
        Host.Step(0.02f);
        int curPo = toys.curPo;
        Host.Run(10, 1f / 60f);
        Assert.Equal(400f, Placed("Road/Road1").Single().transform.position.z);
        Assert.Equal(curPo + 1, toys.curPo);
        Assert.Null(GameObject.Find("road"));
        Assert.Null(GameObject.Find("row"));
    }

    [Fact]
    public void RoadPrefabsServe40SegmentsEachAndCycleEvery400()
    {
        RoadManager roads = Make("RoadManager").AddComponent<RoadManager>();
        Host.Step(0.02f);
        // Each value probes a different 40-row band, because curPo / 40 + 1 picks the prefab: 130
        // gives Road4, and 410 wraps back to Road1 since the bands repeat every 400 rows. The
        // clone lands at z = curPo * 40, so 10 lands at 400.
        foreach (int curPo in new[] { 10, 45, 90, 130, 170, 210, 250, 290, 330, 370, 410 })
        {
            roads.curPo = curPo;
            GameObject road = Fresh(() => roads.SendMessage("AddRoad")).Single();
            Assert.Equal("Road/Road" + (curPo == 410 ? 1 : curPo / 40 + 1) + "(Clone)", road.name);
            Assert.Equal(curPo * 40f, road.transform.position.z);
            Assert.Equal(curPo + 1, roads.curPo);
        }
    }

    /// <summary>
    /// The columns after level are the inclusive ranges expected for zhangaiCount, rightToyCount
    /// and multiToyCount once each is refilled. The counters are zeroed so that successive AddToy
    /// calls place, in order, an item, an obstacle, a single target toy, and then a group of at
    /// least three.
    /// </summary>
    [Theory]
    [InlineData(0, 4, 6, 5, 8, 5, 7)]
    [InlineData(1, 3, 5, 7, 9, 4, 6)]
    [InlineData(2, 2, 4, 7, 10, 3, 5)]
    [InlineData(3, 2, 3, 8, 11, 1, 3)]
    public void RowsPutItemBeforeObstacleBeforeToyAndResetCountersByLevel(int level, int zMin, int zMax, int rMin, int rMax, int mMin, int mMax)
    {
        World();
        Host.Step(0.02f);
        ToyManager.curLevel = level;
        Host.Set(toys, "daojuCount", 0);
        Host.Set(toys, "zhangaiCount", 0);
        int items = Logged("Add Daoju");
        int obstacles = Logged("Add Zhangai");
        // Placing the item refills daojuCount to 6 to 14 and leaves zhangaiCount at 0. The next
        // call is then expected to place the obstacle while daojuCount drops by only one.
        Assert.Single(Fresh(() => toys.SendMessage("AddToy")), g => g.name.StartsWith("Daoju/daoju_"));
        Assert.InRange((int)Get(toys, "daojuCount"), 6, 14);
        Assert.Equal(0, Get(toys, "zhangaiCount"));
        Assert.Equal(items + 1, Logged("Add Daoju"));

        int daoju = (int)Get(toys, "daojuCount");
        Assert.NotEmpty(Fresh(() => toys.SendMessage("AddToy")));
        Assert.Equal(obstacles + 1, Logged("Add Zhangai"));
        Assert.Equal(daoju - 1, Get(toys, "daojuCount"));
        Assert.InRange((int)Get(toys, "zhangaiCount"), zMin, zMax);

        // With multiToyCount at 1 and rightToyCount at 0, the call should place one target of type
        // 3, 5 or 7. Levels above 1 use the Toys2 prefabs.
        Host.Set(toys, "multiToyCount", 1);
        Host.Set(toys, "rightToyCount", 0);
        GameObject target = Fresh(() => toys.SendMessage("AddToy")).Single();
        Assert.Contains(target.name, new[] { 3, 5, 7 }.Select(t => (level > 1 ? "Toys2" : "Toys1") + "/toy" + t + "(Clone)"));
        Assert.InRange((int)Get(toys, "rightToyCount"), rMin, rMax);

        Assert.True(Fresh(() => toys.SendMessage("AddToy")).Length >= 3);
        Assert.InRange((int)Get(toys, "multiToyCount"), mMin, mMax);
    }

    [Fact]
    public void LevelOutside0To3PlacesNoGroup()
    {
        World();
        Host.Step(0.02f);
        ToyManager.curLevel = 4;
        Host.Set(toys, "daojuCount", 5);
        Host.Set(toys, "zhangaiCount", 5);
        Host.Set(toys, "multiToyCount", 0);
        int curPo = toys.curPo;
        // All counters are at or below what should trigger a placement, yet level 4 places nothing
        // and leaves multiToyCount at 0. curPo still advances by one.
        Assert.Empty(Fresh(() => toys.SendMessage("AddToy")));
        Assert.Equal(0, Get(toys, "multiToyCount"));
        Assert.Equal(curPo + 1, toys.curPo);
    }

    [Fact]
    public void GroupPutsEachToyOnADifferentFace()
    {
        World();
        Host.Step(0.02f);
        // The group is expected to cover all six faces, with exactly one toy3 clone among them.
        GameObject[] group = Fresh(() => Call(toys, "AddTGroup", 3, 6));
        Assert.Equal(6, group.Select(Face).Distinct().Count());
        Assert.Single(group, g => g.name == "Toys1/toy3(Clone)");
    }

    [Fact]
    public void TargetsShareTheRollByWhatIsMet()
    {
        World();
        Host.Step(0.02f);
        // With no target met, each type's share is 34. Setting target 0's y to 2, its count in
        // World, cuts its share to 11 and raises the other two to 45.
        Call(toys, "GetCurTyp");
        Assert.Equal(new[] { 34, 34, 34 }, toys.proList);
        MainManager.curTarList[0].y = 2;
        Call(toys, "GetCurTyp");
        Assert.Equal(new[] { 11, 45, 45 }, toys.proList);
        MainManager.curTarList[1].y = 2;
        MainManager.curTarList[2].y = 2;
        // With all three met, each share is 11 and the roll falls into cumulative bands: curPro
        // below 11 gives 3, below 22 gives 5, below 33 gives 7, and anything higher gives 0. For
        // example, curPro 15 yields 5. Thirty calls sample several rolls.
        for (int i = 0; i < 30; i++)
        {
            int typ = (int)Call(toys, "GetCurTyp");
            Assert.Equal(new[] { 11, 11, 11 }, toys.proList);
            Assert.Equal(toys.curPro < 11 ? 3 : toys.curPro < 22 ? 5 : toys.curPro < 33 ? 7 : 0, typ);
        }
    }

    [Fact]
    public void EachToyTypePlacesItsOwnPrefabAndOthersNone()
    {
        World();
        Host.Step(0.02f);
        // Types 0 and 33 sit just outside the valid range. AddT and AddST each place one clone
        // only for types 1 to 32, from Toys1 and Toys2 respectively.
        for (int typ = 0; typ <= 33; typ++)
        {
            string[] placed = Fresh(() => Call(toys, "AddT", typ, toys.curPo, 0)).Concat(Fresh(() => Call(toys, "AddST", typ, toys.curPo, 0))).Select(g => g.name).ToArray();
            Assert.Equal(typ < 1 || typ > 32 ? new string[0] : new[] { "Toys1/toy" + typ + "(Clone)", "Toys2/toy" + typ + "(Clone)" }, placed);
        }
    }

    [Fact]
    public void SwitchRestartsAtLeast6RowsAhead()
    {
        World();
        Host.Step(0.02f);
        // The runner at z 400 is on row 10. After StartSwitch, AddToy places nothing and holds
        // curPo. Switch must then start at z 640, six 40-unit rows ahead.
        main.transform.position = new Vector3(0f, 0f, 400f);
        MainManager.speed = 21f;
        toys.SendMessage("StartSwitch");
        int curPo = toys.curPo;
        Assert.Empty(Fresh(() => toys.SendMessage("AddToy")));
        Assert.Equal(curPo, toys.curPo);
        Assert.Equal(640f, Fresh(() => toys.SendMessage("Switch")).Min(g => g.transform.position.z));
    }

    [Fact]
    public void ThreeRowObstaclesMoveCurPoWithThem()
    {
        World();
        Host.Step(0.02f);
        ToyManager.curLevel = 1;
        bool spanned = false;
        // AddZhangai is random, so the test makes twenty tries. A one-row obstacle leaves curPo
        // alone. A three-row obstacle advances curPo by two and lays the same prefab at curPo *
        // 40, +40 and +80.
        for (int i = 0; i < 20; i++)
        {
            int curPo = toys.curPo;
            int curOri = toys.curOri;
            GameObject[] placed = Fresh(() => Call(toys, "AddZhangai")).OrderBy(g => g.transform.position.z).ToArray();
            if (toys.curPo == curPo)
            {
                Assert.Single(placed);
                continue;
            }
            spanned = true;
            Assert.Equal(curPo + 2, toys.curPo);
            Assert.Equal(new[] { curPo * 40f, curPo * 40f + 40f, curPo * 40f + 80f }, placed.Select(g => g.transform.position.z));
            Assert.Single(placed.Select(g => g.name).Distinct());
            // zhangai2 pieces turn one face per row starting from curOri. For example, curOri 5
            // gives faces 5, 0, 1.
            if (placed[0].name == "Daoju/zhangai2(Clone)")
            {
                Assert.Equal(new[] { curOri % 6, (curOri + 1) % 6, (curOri + 2) % 6 }, placed.Select(Face));
            }
            Call(toys, "AddPo");
        }
        Assert.True(spanned);
    }
}
