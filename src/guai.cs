/*
 * On the first layer-9 trigger entry, plays the shared "hits" sound, pushes itself 10 units along
 * local z over 0.3 s and plays "bao" at 70% speed. It then disables its collider and sends "Hurt"
 * to "main".
 */
using UnityEngine;

public class guai : MonoBehaviour {
	
	GameObject allen;
	bool isSended = false;

	 AudioSource hits;

	// Use this for initialization
	void Start () {
		allen = GameObject.Find("main");
		animation["bao"].speed = 0.7f;
		hits = GameObject.Find("hits").GetComponent<AudioSource>();
	}
	
	void OnTriggerEnter (Collider other) {
		if (other.gameObject.layer == 9 && !isSended)
		{
			hits.Play();
			iTween.MoveBy(gameObject, iTween.Hash("x", 0, "y", 0, "z", 10, "islocal", true, "time", 0.3f));
			animation.Play("bao");
			collider.enabled = false;
			allen.SendMessage("Hurt");
			isSended = true;
		}
	}
}
