/*
 * Shows b_t and hides b_f for SetBlood(1), and the reverse for any other value; Awake starts at 1.
 */
using UnityEngine;

public class Blood : MonoBehaviour {
	
	[SerializeField]private GameObject b_t;
	[SerializeField]private GameObject b_f;

	void Start () {
	
	}
	
	
	void Awake ()
	{
		SetBlood(1);
	}

	void  SetBlood (int isOn  )
	{
		if (isOn==1) {
			NGUITools.SetActive (b_t,true);
			NGUITools.SetActive (b_f,false);
		}else{
			NGUITools.SetActive (b_t,false);
			NGUITools.SetActive (b_f,true);
		}
	}
}
