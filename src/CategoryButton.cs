/*
 * Shows AcS and disables this object's collider when active, or the reverse, so an active button
 * stops receiving collider hits.
 */
using UnityEngine;

public class CategoryButton : MonoBehaviour {
	[SerializeField]GameObject AcS;
	public bool isActive = false;
	// Use this for initialization
	void Start () {
	}
	
	void SetActive(bool isA){
		if(isA){
			NGUITools.SetActive(AcS, true);
			isActive = true;
			collider.enabled = false;
		}else {
			NGUITools.SetActive(AcS, false);
			isActive = false;
			collider.enabled = true;
		}
	}
}
