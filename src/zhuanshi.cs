/*
 * Holds g gold, 2 unless set in the Inspector. On the first layer-9 trigger entry, plays its sound
 * and sends "AddGold" with g to "main".
 */
using UnityEngine;

public class zhuanshi : MonoBehaviour {
	
	GameObject allen;
	public int g = 2;
	bool isSend = false;

	AudioSource gs;

	// Use this for initialization
	void Start () {
		allen = GameObject.Find("main");
		gs = gameObject.GetComponent<AudioSource>();
	}
	
	void OnTriggerEnter (Collider other) {
		if (other.gameObject.layer == 9 && !isSend)
		{
			gs.Play();
			allen.SendMessage("AddGold", g);
			isSend = true;
			collider.enabled = false;
			// Translate moves in local space by default, so this moves the object 100 units along
			// its own x axis.
			transform.Translate(100f,0f,0f);
		}
	}
}
