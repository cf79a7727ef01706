/*
 * Opens a fixed external web page in the device's browser.
 */
using UnityEngine;

public class WebMain : MonoBehaviour {

    public void OpenVK()
    {
        Application.OpenURL("https://vk.com/obnevan");
    }
}
