using UnityEngine;

public class Men3 : MonoBehaviour {
	
	float cd = 1;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Rotation pauses while PublicData.isGameSus is true, and the countdown does not advance.
		if (!PublicData.isGameSus)
		{
			if (cd > 0)
			{
				cd -= Time.deltaTime;
			}
			else
			{
				// After the first 1 second, turns 60 degrees every 0.8 seconds.
				transform.Rotate(0, 0, 60);
				cd = 0.8f;
			}
		}
	}
}
