/*
 * Mirrors this component's enabled state onto fonar's active state.
 */
using UnityEngine;

public class Fonar : MonoBehaviour
{
    public GameObject fonar;
    void OnEnable() { fonar.gameObject.SetActive(true); }
    void OnDisable() { fonar.gameObject.SetActive(false); }
}
