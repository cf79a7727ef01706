/*
 * When enabled, sets the dirt material tint from the weather value on the MAIN object and gives
 * the car body a random texture.
 */
using UnityEngine;

public class TraffCar : MonoBehaviour {
    public Texture[] texcar;
    public Material matcar;
    public GameObject mcar;
    public int Color;
    public Material[] matdirt;
    public int maxTexInt;
    // Use this for initialization
    void OnEnable () {
     
        // Renderer.material gives this renderer its own material instance, so the texture change
        // below affects only this car.
        matcar = mcar.GetComponent<Renderer>().material;
        // The upper bound is exclusive, so maxTexInt 6 yields 0 to 5.
        Color = Random.Range(0, maxTexInt);

        // Needs a scene object named MAIN with a pogoda component; values other than 0, 1 or 2
        // leave the dirt materials untouched.
        if (GameObject.Find("MAIN").GetComponent<pogoda>().pogodaR == 1)
        {
            for (int i = 0; i < matdirt.Length; i++)
            {
                matdirt[i].color = new Color(0.15f, 0.15f, 0.15f, 1.0f);
            }
        }
        else if (GameObject.Find("MAIN").GetComponent<pogoda>().pogodaR == 2)
        {
            for (int i = 0; i < matdirt.Length; i++)
            {
                matdirt[i].color = new Color(0.58f, 0.58f, 0.58f, 1.0f);
            }
        }
        else if (GameObject.Find("MAIN").GetComponent<pogoda>().pogodaR == 0)
        {
            // For 0 each entry keeps its colour and its alpha is set to zero to hide the dirt.
            for (int i = 0; i < matdirt.Length; i++)
            {
                matdirt[i].color = new Color(matdirt[i].color.r, matdirt[i].color.g, matdirt[i].color.b, 0.0f);
            }
        }


        


        // Only indices 0 to 5 set a texture; any higher value keeps the current one.
        if (Color == 0)
        {
            matcar.SetTexture("_MainTex", texcar[0]);
        }
        if (Color == 1)
        {
            matcar.SetTexture("_MainTex", texcar[1]);
        }
        if (Color == 2)
        {
            matcar.SetTexture("_MainTex", texcar[2]);
        }
        if (Color == 3)
        {
            matcar.SetTexture("_MainTex", texcar[3]);
        }
        if (Color == 4)
        {
            matcar.SetTexture("_MainTex", texcar[4]);
        }
        if (Color == 5)
        {
            matcar.SetTexture("_MainTex", texcar[5]);
        }
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
