/*
 * Works like Reverse but spawns "zuoyoub2" and sends "Unreverse": plays its sound, spawns once at
 * a fixed spot and disables its collider.
 */
using UnityEngine;

public class Unreverse : MonoBehaviour {
	
	GameObject allen;
	bool isSend = false;
	Object bao;

	AudioSource hits;

	// Use this for initialization
	void Start () {
		bao = Resources.Load("zuoyoub2");
		allen = GameObject.Find("main");
		hits = gameObject.GetComponent<AudioSource>();
	}
	
	void OnTriggerEnter (Collider other) {
		if (other.gameObject.layer == 9 && !isSend)
		{
			hits.Play();
			// Spawns at world position (0, -3, -999), not at this object.
			Instantiate(bao, new Vector3(0, -3, -999), Quaternion.identity);
			allen.SendMessage("Unreverse");
			isSend = true;
			collider.enabled = false;
		}
	}
}
