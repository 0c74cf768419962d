/*
 * On the first layer-9 trigger entry, sends "Bao" to its grandparent object and disables its own
 * collider.
 */
using UnityEngine;

public class Men_s : MonoBehaviour {
	
	bool isSend = false;

	// Use this for initialization
	void Start () {
	}
	
	void OnTriggerEnter (Collider other) {
		if (other.gameObject.layer == 9 && !isSend)
		{
			transform.parent.parent.gameObject.SendMessage("Bao");
			isSend = true;
			collider.enabled = false;
		}
	}
}
