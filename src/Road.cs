using UnityEngine;

public class Road : MonoBehaviour
{
    private GameObject allen;
    private bool isSend;

    void Start()
    {
        allen = GameObject.Find("RoadManager");
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.layer == 13 && !isSend)
        {
            allen.SendMessage("AddRoad");
            // Destroy waits until frame end, so this flag blocks repeat triggers meanwhile.
            isSend = true;
            Destroy(this.gameObject);
        }
    }
}
