/*
 * On the first layer-9 trigger entry, sends "Jump" to "main" and disables its collider so it fires
 * once.
 */
using UnityEngine;

public class TiaoBan : MonoBehaviour {
	
	GameObject allen;
	bool isSend = false;
	
	
	// Use this for initialization
	void Start () {
		allen = GameObject.Find("main");
	}
	
	void OnTriggerEnter (Collider other) {
		if (other.gameObject.layer == 9 && !isSend)
		{
			allen.SendMessage("Jump");
			isSend = true;
			collider.enabled = false;
		}
	}
}
