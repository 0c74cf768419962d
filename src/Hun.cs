using UnityEngine;

/// <summary>
/// Moves toward the target given through SetTar at 2.3 units per second, and on touching a layer-10
/// collider sends it AddCount and destroys itself.
/// </summary>
public class Hun : MonoBehaviour
{

    Transform targetT;
    float speed = 2.3f;
    // Use this for initialization
    void Start()
    {

    }

    void SetTar(Transform ta)
    {
        targetT = ta;
    }

    // Update is called once per frame
    void Update()
    {
        // Turning every frame makes it follow a moving target.
        transform.LookAt(targetT);
        transform.Translate(0, 0, speed * Time.deltaTime);
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.layer == 10)
        {
            other.gameObject.SendMessage("AddCount");
            Destroy(this.gameObject);
        }
    }
}
