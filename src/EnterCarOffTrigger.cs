/*
 * Destroys any object tagged Player that enters this object's trigger collider.
 */
using UnityEngine;

public class EnterCarOffTrigger : MonoBehaviour
{
 
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            Destroy(other.gameObject);
        }
    }
}
