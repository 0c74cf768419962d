/*
 * The first layer-13 collider to enter this trigger sends AddRoad to the RoadManager object and
 * destroys this segment, so each segment asks for one road.
 */
using UnityEngine;

public class Road : MonoBehaviour
{
    private GameObject roadManager;
    private bool isSend;

    void Start()
    {
        roadManager = GameObject.Find("RoadManager");
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.layer == 13 && !isSend)
        {
            roadManager.SendMessage("AddRoad");
            isSend = true;
            Destroy(this.gameObject);
        }
    }
}
