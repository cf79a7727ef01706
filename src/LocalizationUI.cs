/*
 * Fills in UI labels once at start by looking up localized strings, using each listed object's
 * name as the key, and also exposes key generation on the shared Local instance.
 */
using UnityEngine;
using UnityEngine.UI;

public class LocalizationUI : MonoBehaviour {

    public GameObject[] goArray;
    
    // Use this for initialization
	void Start () {
        foreach (GameObject go in goArray)
        {
           if (go != null)
            {
                
            // A Text component takes priority; objects without one fall through to the TextMesh
            // check below.
            if (go.GetComponent<Text>() != null)
            {
                go.GetComponent<Text>().text = Local.getInstance().getText(go.name);
            }
            else
            {
                if (go.GetComponent<Text>() != null)
                {
                    go.GetComponent<Text>().text = Local.getInstance().getText(go.name);
                }
                else
                {
                      
                }
                // Objects with neither component are left unchanged.
                if (go.GetComponent<TextMesh>() != null)
                {
                    go.GetComponent<TextMesh>().text = Local.getInstance().getText(go.name);
                }
                else
                {
                      
                }
                        
            }
            }
        }

	}
	
	public void generateKeys()
    {
        Local.getInstance().generateKeys();
    }
}
