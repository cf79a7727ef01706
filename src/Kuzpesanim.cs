/*
 * When this component or its object is disabled, stops the Animator on kuzov and hides
 * pesokstatic.
 */
using UnityEngine;

public class Kuzpesanim : MonoBehaviour
{
    public GameObject pesokstatic;
    public GameObject kuzov;
    private void OnDisable()
    {
        kuzov.gameObject.GetComponent<Animator>().enabled = false;
        pesokstatic.gameObject.active = false;
    }
}
