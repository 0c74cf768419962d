// The start: does Unity's part for one game scene on the stand-in engine. It builds the scene's
// objects with their serialized fields set, as a scene file would, runs 40 seconds of frames at 60
// a second with a tap every 2 seconds, prints what the game printed, then a summary.
using System;
using System.Linq;
using UnityEngine;

// Scene
Camera mainCamera = Make("Main Camera", -10f).AddComponent<Camera>();
GameObject ui = Make("UI Camera", -20f);
ui.AddComponent<Camera>().orthographic = true;
GameObject topLeft = Make("top left");
GameObject bottomRight = Make("bottom right");
topLeft.transform.position = new Vector3(-5f, 3f, 0f);
bottomRight.transform.position = new Vector3(5f, -3f, 0f);
// Each name and value pair after the object sets the serialized field of that name, as a scene
// file would.
Host.Add<UIViewport>(ui, "topLeft", topLeft.transform, "bottomRight", bottomRight.transform);

// main is on layer 9. Its child sensor is on layer 13, the only layer Road and Road_Toy react to,
// so the triggers fire through the child.
GameObject main = Make("main", 0f, null, 9);
main.AddComponent<Collider>();
Make("sensor", 0f, main, 13).AddComponent<Collider>();
// Each target is a toy type and a wanted count. MainManager.Awake copies them before
// ToyManager.Start reads them.
MainManager manager = Host.Add<MainManager>(main, "runSpeed", 70f,
    "targets", new[] { new Vector2(3, 5), new Vector2(7, 5), new Vector2(12, 5) });

GameObject bar = Make("BloodBar");
// BloodBar takes its six segments as name and object pairs, b1 to b6, so the array holds 12
// entries.
object[] markers = new object[12];
GameObject[] lit = new GameObject[6];
for (int i = 0; i < 6; i++)
{
    GameObject b = Make("blood" + (i + 1), 0f, bar);
    lit[i] = Make("on", 0f, b);
    Host.Add<Blood>(b, "b_t", lit[i], "b_f", Make("off", 0f, b));
    markers[2 * i] = "b" + (i + 1);
    markers[2 * i + 1] = b;
}
Host.Add<BloodBar>(bar, markers);

// Road and Road_Toy find these managers by these exact names.
Make("RoadManager").AddComponent<RoadManager>();
// At speed 70 the runner reaches the triggers at z 100 about 1.4 seconds in.
Make("road trigger", 100f).AddComponent<Collider>().gameObject.AddComponent<Road>();
Host.Add<ToyManager>(Make("ToyManager"), "allienT", main.transform);
Make("toy trigger", 100f).AddComponent<Collider>().gameObject.AddComponent<Road_Toy>();

GameObject rocket = Make("Rocket");
UILabel count = Make("count", 0f, rocket).AddComponent<UILabel>();
Host.Add<BadCount>(rocket, "totalL", Make("total", 0f, rocket).AddComponent<UILabel>(), "curL", count);
rocket.SendMessage("SetTotal", 3);
Make("hits").AddComponent<AudioSource>();
Make("youqis").AddComponent<AudioSource>();
Host.Add<HintControl>(Make("HintControl"), "hintM1", Make("hint1"), "hintM2", Make("hint2"),
    "hintM3", Make("hint3"), "hintM4", Make("hint4"), "mainT", main.transform);

Ahead<zhuanshi>(60f);
Ahead<Daoju>(120f);
Ahead<ChiLun>(200f);
GameObject youqi = Make("YouQi", 260f);
Host.Add<YouQi>(Equip(youqi), "penqi", Make("penqi", 0f, youqi), "tong", Make("tong", 0f, youqi));
Ahead<guai>(320f);
Door(Ahead<Men>(400f).gameObject);
Door(Ahead<Men2>(460f).gameObject);
Ahead<Men3>(520f);
Ahead<Reverse>(580f);
Ahead<Unreverse>(640f);
Ahead<TiaoBan>(700f);
Ahead<HuoJian>(800f);
Make("FPS").AddComponent<FpsDisplay>();

// Loop
for (int frame = 1; frame <= 2400; frame++)
{
    // Every 120th frame is a tap, one every 2 seconds, and 2400 frames make the 40 seconds.
    if (frame % 120 == 0)
    {
        Host.Touch();
    }
    Host.Step(1f / 60f);
}

// Summary
Console.WriteLine();
Console.WriteLine("main z: " + main.transform.position.z.ToString("f1"));
Console.WriteLine("blood: " + manager.blood + ", gold: " + manager.gold + ", isReverse: " + manager.isReverse);
Console.WriteLine("Rocket: " + count.text + ", colour " + count.color.r + " " + count.color.g + " " + count.color.b);
Console.WriteLine("lit markers: " + string.Concat(lit.Select(o => o.activeSelf ? "1" : "0")));
foreach (var path in UnityEngine.Object.FindObjectsOfType(typeof(GameObject)).Cast<GameObject>()
    .Where(g => g.name.EndsWith("(Clone)")).GroupBy(g => g.name.Replace("(Clone)", "")).OrderBy(p => p.Key))
{
    Console.WriteLine(path.Key + ": " + path.Count() + ", furthest z " + path.Max(g => g.transform.position.z));
}
// The FPS Display object exists only once FpsDisplay has finished its first one-second interval.
Console.WriteLine("fps: " + GameObject.Find("FPS Display").guiText.text);
Rect r = ui.GetComponent<Camera>().rect;
Console.WriteLine("UI camera rect: " + r.x.ToString("f3") + " " + r.y.ToString("f3") + " " + r.width.ToString("f3") + " " + r.height.ToString("f3"));

static GameObject Make(string name, float z = 0f, GameObject parent = null, int layer = 0)
{
    GameObject g = new GameObject(name) { layer = layer };
    if (parent != null)
    {
        g.transform.parent = parent.transform;
    }
    // The position is set after parenting, so z is a world z even for a child.
    g.transform.position = new Vector3(0f, 0f, z);
    return g;
}

// What the pickups' and obstacles' Starts look up: a trigger, a sound and the "bao" clip.
static GameObject Equip(GameObject g)
{
    g.AddComponent<Collider>();
    g.AddComponent<AudioSource>();
    g.AddComponent<Animation>().AddClip("bao");
    return g;
}

// The object takes the component's type name, such as Men or ChiLun.
static T Ahead<T>(float z) where T : Component
{
    return Equip(Make(typeof(T).Name, z)).AddComponent<T>();
}

// A door's trigger sits two levels down.
static void Door(GameObject door)
{
    Make("Men_s", door.transform.position.z, Make("frame", door.transform.position.z, door)).AddComponent<Collider>().gameObject.AddComponent<Men_s>();
}
