/*
 * Stores a PlayerPrefs flag under "green": CollOff writes 1, CollOn writes 0.
 */
using UnityEngine;

public class CollisionOnOff : MonoBehaviour
{
    public void CollOff()
    {
        PlayerPrefs.SetInt("green", 1);
    }
    public void CollOn()
    {
        PlayerPrefs.SetInt("green", 0);
    }
}
