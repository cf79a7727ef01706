/*
 * Shows Cisterna when a collider enters this trigger on the layer matching the mode: "Carismine"
 * when mains.online is true, "Car" when it is false.
 */
using UnityEngine;

public class ActivCisterna : MonoBehaviour
{
    public GameObject Cisterna;
    public MAIN mains;
    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.layer == LayerMask.NameToLayer("Carismine") && mains.online
         || other.gameObject.layer == LayerMask.NameToLayer("Car") && !mains.online)
        {
            Cisterna.gameObject.active=true;
        }
    }
}
