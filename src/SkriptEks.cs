/*
 * EnterT shows panel and eksOn and hides eks. Update then counts time down from 63 seconds and, at
 * zero, hides eksOn and shows eks again.
 */
using UnityEngine;
using UnityEngine.UI;

public class SkriptEks : MonoBehaviour
{
    public GameObject eks;
    public GameObject eksOn;
    public float time;
    public GameObject panel;
    public JobGlobal jg;

    public void EnterT()
    {
        panel.gameObject.active = true;
        time = 63;
        eksOn.gameObject.active = true;
        eks.gameObject.active = false;
    }

    // Update is called once per frame
    void Update()
    {
        // time keeps falling below zero, so the swap back repeats every frame until EnterT resets
        // it to 63.
        time -= Time.deltaTime;
        if (time <= 0) 
        {
            eksOn.gameObject.active = false;
            eks.gameObject.active = true;
        }
    }
}
