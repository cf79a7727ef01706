using UnityEngine;

public class SpawnUIPrefab : MonoBehaviour {

    public GameObject UI;
   /// <summary>
   /// Passing false keeps the prefab's own local layout under pivotUI instead of preserving its
   /// world position.
   /// </summary>
   public RectTransform pivotUI;

 
  
   public void SpanwUI()
    {
        GameObject spawnUI = Instantiate(UI.gameObject);
        spawnUI.transform.SetParent(pivotUI, false);
    }
}
