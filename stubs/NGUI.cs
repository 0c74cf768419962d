// Stand-in for the NGUI package's widgets and helpers the scripts use (global namespace, as NGUI's
// are): widgets hold their values, nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = new Color(1f, 1f, 1f, 1f);
}

public class UILabel : UIWidget
{
	public string text;
}

public class UISprite : UIWidget
{
	public enum Type
	{
		Simple,
		Sliced,
		Tiled,
		Filled,
	}

	public virtual Type type { get { return Type.Simple; } }
}

public class UISlicedSprite : UISprite
{
	public override Type type { get { return Type.Sliced; } }
}

public class UISlider : MonoBehaviour
{
	public float sliderValue = 1f;
}

public static class NGUITools
{
	public static void SetActive(GameObject go, bool state)
	{
		go.SetActive(state);
	}
}

public class BetterList<T>
{
	readonly List<T> items = new List<T>();

	public int size { get { return items.Count; } }

	public T this[int i]
	{
		get { return items[i]; }
		set { items[i] = value; }
	}

	public void Add(T item)
	{
		items.Add(item);
	}

	public bool Remove(T item)
	{
		return items.Remove(item);
	}

	public void RemoveAt(int index)
	{
		items.RemoveAt(index);
	}
}
