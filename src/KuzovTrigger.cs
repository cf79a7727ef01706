/*
 * Calls Zagruz on anims when a collider tagged "StartJobTrigger" enters this trigger.
 */
using UnityEngine;

public class KuzovTrigger : MonoBehaviour
{
    public AnimKuz1 anims;
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "StartJobTrigger")
        {
            anims.Zagruz();
        }
        
    }
}
