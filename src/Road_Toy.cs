/*
 * The first layer-13 collider to enter this trigger sends AddToy to the ToyManager object, and
 * then this object destroys itself.
 */
using UnityEngine;

public class Road_Toy : MonoBehaviour
{	
	private GameObject toyManager;
	private bool isSend;
	
	void Start()
	{	
		toyManager = GameObject.Find("ToyManager");
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.layer == 13 && !isSend)
		{
			toyManager.SendMessage("AddToy");
			isSend = true;
			Destroy(this.gameObject);
		}
	}
}
