/*
 * Hides okno after it has been shown for timernas seconds, then resets the timer. If Destroy is
 * set, it also destroys this object. If tonirovka is set, enabling this object calls SpanwUI on
 * spawnUIprefab.
 */
using UnityEngine;
using UnityEngine.UI;

public class OknoActive : MonoBehaviour
{
    public GameObject okno;
    public float timernas = 3; // обратный отсчет
    public float timer;
    public SpawnUIPrefab spawnUIprefab;
    public bool tonirovka;
    public bool Destroy;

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
        // The timer runs only while okno is active, so a hidden okno keeps the remaining time
        // until it is shown again.
        if(okno.gameObject.active)
        {
            timer -= Time.deltaTime;
            
        }
        if (timer <= 0)
        {
            okno.gameObject.active = false;
            timer = timernas;
            if(Destroy)
            {
                Destroy(gameObject);
            }
           
        }
    }
}
