/*
 * When a layer-9 collider enters the trigger, plays this object's sound, sends "HitDaoju" with
 * daojuTyp to "main", then moves itself 1000 units up.
 */
using UnityEngine;

public class Daoju : MonoBehaviour {
	
	GameObject allen;
	public int daojuTyp;
								
	AudioSource hits;
	Object bao;
	// Use this for initialization
	void Start () {
		bao = Resources.Load("zuoyoub2");
		allen = GameObject.Find("main");
		hits = gameObject.GetComponent<AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter (Collider other) {
		if (other.gameObject.layer == 9)
		{
			hits.Play();
			allen.SendMessage("HitDaoju", daojuTyp);
			// There is no once-only flag and the collider stays enabled, so moving away is the
			// only step that follows a hit.
			transform.Translate(0f,1000f,0f);
		}
	}
}
