/*
 * Destroys any object that enters this object's trigger collider.
 */
using UnityEngine;

public class TriggerScript : MonoBehaviour {

    void OnTriggerEnter(Collider other)
    {
        Destroy(other.gameObject);
    }
}
