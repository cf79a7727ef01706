/*
 * On enable, freezes carRigidbody and spawns the panelzagruz UI. On disable, unfreezes it, sets
 * dveranim's "Samples" float to 0 and turns that Animator off.
 */
using UnityEngine;
using Photon.Pun;

public class animtaxi : MonoBehaviour
{
    public float time;
    public GameObject dveranim; 
    public Rigidbody carRigidbody;

    void OnEnable()
    {
        carRigidbody.isKinematic = true;
        GameObject.Find("panelzagruz").GetComponent<SpawnUIPrefab>().SpanwUI();
    }
    private void OnDisable()
    {
        carRigidbody.isKinematic = false;
        dveranim.gameObject.GetComponent<Animator>().SetFloat("Samples", 0);
        dveranim.gameObject.GetComponent<Animator>().enabled = false;
    }
}
