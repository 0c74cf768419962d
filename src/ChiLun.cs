/*
 * On the first trigger entry by a layer-9 collider, sends "ChiLun" to the "main" object, then
 * disables its own collider so it fires only once.
 */
using UnityEngine;

public class ChiLun : MonoBehaviour {
	
	GameObject allen;
	bool isSend = false;
	// Use this for initialization
	void Start () {
		allen = GameObject.Find("main");
	}
	
	void OnTriggerEnter (Collider other) {
		if (other.gameObject.layer == 9 && !isSend)
		{
			allen.SendMessage("ChiLun");
			isSend = true;
			collider.enabled = false;
		}
	}
}
