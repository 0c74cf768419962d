using UnityEngine;

public class Road_Toy : MonoBehaviour
{	
	private GameObject allen;
	private bool isSend;
	
	void Start()
	{	
		allen = GameObject.Find("ToyManager");
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.layer == 13 && !isSend)
		{
			// Calls AddToy by name, so ToyManager must define that method.
			allen.SendMessage("AddToy");
			isSend = true;
			Destroy(this.gameObject);
		}
	}
}
