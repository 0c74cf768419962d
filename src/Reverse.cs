/*
 * On the first layer-9 trigger entry, plays its sound, spawns the "zuoyoub1" resource, sends
 * "Reverse" to "main" and disables its collider.
 */
using UnityEngine;

public class Reverse : MonoBehaviour {
	
	GameObject allen;
	bool isSend = false;
	Object bao;

	AudioSource hits;	

	// Use this for initialization
	void Start () {
		allen = GameObject.Find("main");
		bao = Resources.Load("zuoyoub1");
		hits = gameObject.GetComponent<AudioSource>();
	}
	
	void OnTriggerEnter (Collider other) {
		if (other.gameObject.layer == 9 && !isSend)
		{
			hits.Play();
			// The spawn point is a fixed world position, (0, -3, -999), and does not depend on
			// where this object is.
			Instantiate(bao, new Vector3(0, -3, -999), Quaternion.identity);
			allen.SendMessage("Reverse");
			isSend = true;
			collider.enabled = false;
		}
	}
}
