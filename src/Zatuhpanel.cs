using UnityEngine;

public class Zatuhpanel : MonoBehaviour {
    private float time;
 
    // Use this for initialization
    void Start () {

        time = 2f;
    }
	
	// Update is called once per frame
	void Update () {
        time -= Time.deltaTime;
        // The panel is removed once about 1.9 seconds have passed since Start.
        if(time <= 0.1f)
        {
            Destroy(this.gameObject);
        }
	}
}
