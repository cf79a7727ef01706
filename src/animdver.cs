/*
 * While enabled, holds carRigidbody kinematic. Just after 1.25 seconds it spawns the panelzagruz
 * UI and shows ludi only when the saved "rabota" value is 1. Disabling releases the body, stops
 * dveranim's Animator and hides camera.
 */
using UnityEngine;
using Photon.Pun;

public class animdver : MonoBehaviour
{
    public float time;
    public GameObject ludi;
    public GameObject dveranim;
    public Rigidbody carRigidbody;
    public SkriptCar skcar;
    public int rabota;
    public GameObject camera;
    
    void OnEnable()
    {
        
            // Read once per enable, so later changes to the saved value are not seen until the
            // next enable.
            rabota = PlayerPrefs.GetInt("rabota");
        time = 0;
        camera.gameObject.active = true;
        
        
    }
    private void OnDisable()
    {
        carRigidbody.isKinematic = false;
        dveranim.gameObject.GetComponent<Animator>().enabled = false;
        camera.gameObject.active = false;
    }
    // Update is called once per frame
    void Update()
    {
        time += Time.deltaTime;
        carRigidbody.isKinematic = true;
            // The window is 0.05 s wide, so it can catch several frames or none. At 60 frames per
            // second (steps of about 0.0167 s), two or three frames land in it, and each one calls
            // SpanwUI.
            if (time >= 1.25 && time <= 1.3)
            {
                GameObject.Find("panelzagruz").GetComponent<SpawnUIPrefab>().SpanwUI();
                if (rabota == 1)
                {
                    ludi.gameObject.active = true;
                }
                else
                {
                    ludi.gameObject.active = false;
                }
            }
    }
}
