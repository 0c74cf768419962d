// Stand-in for the iTween package (global namespace, as iTween is): MoveBy and RotateTo run over
// "time" seconds of the frame loop, every easetype linear.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	bool rotate;
	bool local;
	float time;
	float done;
	Vector3 from;
	Vector3 amount;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	/// <summary>
	/// Moves by x, y and z: in the object's own space with "islocal", else in world space.
	/// </summary>
	public static void MoveBy(GameObject target, Hashtable args)
	{
		Launch(target, args, false);
	}

	/// <summary>
	/// Turns to the angles x, y and z, local with "islocal", each by its shorter way round.
	/// </summary>
	public static void RotateTo(GameObject target, Hashtable args)
	{
		Launch(target, args, true);
	}

	static void Launch(GameObject target, Hashtable args, bool rotate)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.rotate = rotate;
		tween.local = args.ContainsKey("islocal") && (bool)args["islocal"];
		tween.time = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1f;
		tween.amount = new Vector3(Value(args, "x"), Value(args, "y"), Value(args, "z"));
		if (rotate)
		{
			tween.from = tween.local ? target.transform.localEulerAngles : target.transform.eulerAngles;
			Vector3 d = tween.amount - tween.from;
			tween.amount = new Vector3(Shorter(d.x), Shorter(d.y), Shorter(d.z));
		}
	}

	static float Value(Hashtable args, string key)
	{
		return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : 0f;
	}

	static float Shorter(float degrees)
	{
		return ((degrees % 360f) + 540f) % 360f - 180f;
	}

	void Update()
	{
		float before = done / time;
		done = Math.Min(done + Time.deltaTime, time);
		float now = done / time;
		if (rotate)
		{
			Vector3 angles = from + amount * now;
			if (local)
			{
				transform.localEulerAngles = angles;
			}
			else
			{
				transform.eulerAngles = angles;
			}
		}
		else if (local)
		{
			transform.Translate(amount * (now - before));
		}
		else
		{
			transform.position = transform.position + amount * (now - before);
		}
		if (done >= time)
		{
			Destroy(this);
		}
	}
}
