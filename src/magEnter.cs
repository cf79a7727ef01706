/*
 * Hides trigger for good once a qualifying collider enters, by saving 1 under the PlayerPrefs key
 * named by magint. Start hides trigger in later sessions when that key already holds 1.
 */
using UnityEngine;

public class magEnter : MonoBehaviour
{
    public GameObject trigger;
    public MAIN main;
    public string magint;
    private int magoff;
    void Start()
    {
        magoff = PlayerPrefs.GetInt(magint);

        if(magoff == 1)
        {
            trigger.gameObject.active = false;
        }
    }

    private void OnTriggerEnter(Collider other)
    {
        

      // Online, only colliders tagged "ismine" count; offline, only "Player".
      if(main.online && other.tag == "ismine")
        {
            trigger.gameObject.active = false;

            magoff = 1;
            PlayerPrefs.SetInt(magint, magoff);
        }
       else if (!main.online && other.tag == "Player")
        {
            trigger.gameObject.active = false;

            magoff = 1;
            PlayerPrefs.SetInt(magint, magoff);
        }

    }
}
