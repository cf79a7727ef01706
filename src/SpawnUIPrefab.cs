/*
 * Spawns a copy of the UI prefab under pivotUI, keeping its local layout values relative to the
 * new parent.
 */
using UnityEngine;

public class SpawnUIPrefab : MonoBehaviour {

    public GameObject UI;
   public RectTransform pivotUI;

 
  
   public void SpanwUI()
    {
        GameObject spawnUI = Instantiate(UI.gameObject);
        spawnUI.transform.SetParent(pivotUI, false);
    }
}
