/*
 * On the first layer-9 trigger entry, plays the shared "youqis" sound and moves itself 6 units up
 * and 20 along local z. It turns tong to (170, 180, 0) and shows penqi.
 */
using UnityEngine;

public class YouQi : MonoBehaviour {
	
	GameObject allen;
	bool isSend = false;
	[SerializeField] GameObject penqi;
	[SerializeField] GameObject tong;

	AudioSource youqis;
	
	// Use this for initialization
	void Start () {
		allen = GameObject.Find("main");
		youqis = GameObject.Find("youqis").GetComponent<AudioSource>();
	}
	
	void OnTriggerEnter (Collider other) {
		if (other.gameObject.layer == 9 && !isSend)
		{
			youqis.Play();
			iTween.MoveBy(gameObject, iTween.Hash("x", 0, "y", 6, "z", 20, "islocal", true, "time", 0.2f, "easetype", "easeoutExpo"));
			iTween.RotateTo(tong, iTween.Hash("x", 170, "y", 180, "z", 0, "islocal", true, "time", 0.4f, "easetype", "linear"));
			penqi.SetActive(true);
			isSend = true;
			collider.enabled = false;
			// "Splash" is sent 0.5 s later, after both the 0.2 s move and the 0.4 s rotation have
			// finished.
			Invoke("Send", 0.5f);
		}
	}

	void Send()
	{
		allen.SendMessage("Splash");
	}
}
