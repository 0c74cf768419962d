/*
 * A layer-9 trigger entry plays "open" and disables the collider. A separate "Bao" message, such
 * as Men_s sends up its hierarchy, plays the shared hit sound, pushes the object 10 units along
 * local z, plays "bao" and sends "Hurt" once.
 */
using UnityEngine;

public class Men : MonoBehaviour {
	
	GameObject allen;
	bool isSended = false;
	Object bao;

	AudioSource hits;
	
	// Use this for initialization
	void Start () {
		allen = GameObject.Find("main");
		// Slows the "bao" clip to 70% speed before it is first played.
		animation["bao"].speed = 0.7f;
		hits = GameObject.Find("hits").GetComponent<AudioSource>();
	}
	
	void Bao () {
		if (!isSended)
		{
			hits.Play();
			iTween.MoveBy(gameObject, iTween.Hash("x", 0, "y", 0, "z", 10, "islocal", true, "time", 0.3f));
			animation.Play("bao");
			allen.SendMessage("Hurt");
			isSended = true;
		}
	}
	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.layer == 9)
		{
			animation.Play("open");
			collider.enabled = false;
		}
	}
}
