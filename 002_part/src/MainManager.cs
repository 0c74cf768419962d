using UnityEngine;

public class MainManager : MonoBehaviour {
	
	/// <summary>
	/// x: toy type 1 to 32, y: how many are wanted.
	/// </summary>
	public static Vector2[] tarList;
	/// <summary>
	/// The same types as tarList, y: how many are collected.
	/// </summary>
	public static Vector2[] curTarList;
	public static float speed;
	
	[SerializeField]private Vector2[] targets = new Vector2[0];
	[SerializeField]private float runSpeed = 70f;
	
	// Awake runs before any Start, so ToyManager.Start finds the targets and the speed set.
	void Awake () {
		tarList = targets;
		curTarList = new Vector2[targets.Length];
		for (int i = 0; i < targets.Length; i++) {
			curTarList[i] = new Vector2(targets[i].x, 0f);
		}
		speed = runSpeed;
	}
}
