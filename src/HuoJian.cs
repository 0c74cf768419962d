/*
 * On the first layer-9 trigger entry, plays its sound and tells "Rocket" to AddCount and "main" to
 * run HuoJian. It then disables its collider and moves 1000 units up.
 */
using UnityEngine;

public class HuoJian : MonoBehaviour {
	
	GameObject allen;
	GameObject rocket;
	bool isSend = false;
	Object bao;

	 AudioSource hits;

	void Start () {
		bao = Resources.Load("baoxing");
		// "Rocket" is looked up once in Start, so it must already exist when this object starts.
		rocket = GameObject.Find("Rocket");
		allen = GameObject.Find("main");
		hits = gameObject.GetComponent<AudioSource>();
	}

	void OnTriggerEnter (Collider other) {
		if (other.gameObject.layer == 9 && !isSend)
		{
			hits.Play();
			rocket.SendMessage("AddCount");
			allen.SendMessage("HuoJian");
			isSend = true;
			collider.enabled = false;
			transform.Translate(0f,1000f,0f);
		}
	}
}
