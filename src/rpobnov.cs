/*
 * Calls obnovitrp on the assigned MAIN every frame.
 */
using UnityEngine;

public class rpobnov : MonoBehaviour {

    public MAIN main;
	void Update () {
        main.obnovitrp();
	}
}
