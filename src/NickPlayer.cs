/*
 * Turns nameCanvas every LateUpdate so that its forward axis points away from the main camera.
 */
using UnityEngine;

public class NickPlayer : MonoBehaviour
{

public GameObject nameCanvas;
    
    
	
	
	void  LateUpdate (){
	
	
	
		nameCanvas.transform.LookAt(Camera.main.transform);
		nameCanvas.transform.Rotate(0, 180, 0);
		
	}
	
	
	
	

}
