using UnityEngine;

/// <summary>
/// The body's sand loading: Zagruz plays the loading animation, staticpes leaves the body with its
/// static sand. KuzovTrigger and StopAnimKuz call it; Kuzpesanim undoes both when it is disabled.
/// </summary>
public class AnimKuz1 : MonoBehaviour
{
    public GameObject kuzov;
    public GameObject pesokstatic;

    public void Zagruz()
    {
        pesokstatic.gameObject.active = false;
        kuzov.gameObject.GetComponent<Animator>().enabled = true;
    }

    public void staticpes()
    {
        kuzov.gameObject.GetComponent<Animator>().enabled = false;
        pesokstatic.gameObject.active = true;
    }
}
