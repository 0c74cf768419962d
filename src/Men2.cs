/*
 * Has no trigger of its own. On the first "Bao" message, plays the shared "hits" sound and the
 * "bao" animation at 70% speed, then sends "Hurt" to "main".
 */
using UnityEngine;

public class Men2 : MonoBehaviour {
	
	GameObject allen;
	bool isSended = false;
	Object bao;

	 AudioSource hits;
	
	// Use this for initialization
	void Start () {
		allen = GameObject.Find("main");
		animation["bao"].speed = 0.7f;
		hits = GameObject.Find("hits").GetComponent<AudioSource>();
	}
	
	void Bao () {
		if (!isSended)
		{
			hits.Play();
			animation.Play("bao");
			allen.SendMessage("Hurt");
			isSended = true;
		}
	}
}
