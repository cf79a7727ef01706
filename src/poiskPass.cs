/*
 * Sets active to 1 and shows the first child of a "Celtaxi" collider when it enters, and sets
 * active to 0 and hides that child when it leaves.
 */
using UnityEngine;

public class poiskPass : MonoBehaviour
{
    public int active;
    private void OnTriggerEnter(Collider other)
    {
        if(other.tag == "Celtaxi")
        {
            active = 1;
            
            // GetChild(0) throws if the entering object has no children.
            other.gameObject.transform.GetChild(0).gameObject.active = true;
        }
    }
    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Celtaxi")
        {
            active = 0;
            other.gameObject.transform.GetChild(0).gameObject.active = false;
        }
    }
}
