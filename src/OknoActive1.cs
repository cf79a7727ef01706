/*
 * Hides okno once it has been shown for timernas seconds and resets the timer for the next
 * showing. When tonirovka is set, enabling this object also calls SpanwUI on spawnUIprefab.
 */
using UnityEngine;
using UnityEngine.UI;
using Photon.Pun;

public class OknoActive1 : MonoBehaviour
{
    public GameObject okno;
    public float timernas = 3; // обратный отсчет
    public float timer;
    public SpawnUIPrefab spawnUIprefab;
    public bool tonirovka;
    public int kick;
    public GameObject error;

    void OnEnable()
    {
        if (tonirovka)
        {
            spawnUIprefab.SpanwUI();
        }
        timer = timernas;
    }

    // Update is called once per frame
    void Update()
    {
        

        if (okno.gameObject.active)
        {
            timer -= Time.deltaTime;

        }
        // With timernas at 3 and 60 frames per second, about 180 frames pass before okno is
        // hidden.
        if (timer <= 0)
        {
            okno.gameObject.active = false;
            timer = timernas;
        }
    }
}
