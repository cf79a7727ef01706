/*
 * Each LateUpdate, orbits this transform around rccCamera.playerCar, driven by the control vector.
 * Its x turns the view 4 degrees per frame, and its z changes the distance by 0.5, clamped to
 * 3..maxdistance. Enabling or disabling the component shows or hides two panels.
 */
using UnityEngine;

public class RCCCameraOrbit : MonoBehaviour {

	[SerializeField]
	private RCC_Camera rccCamera;
	public Transform target;
	public Camera cam_holder;
	public float x_axis;
	public float y_axis;
	public float z_axis;
	public float mouse_sens = 1f;
	public float mouse_sens2 = 1f;
	public float _rotY;
	public float _rotX;
	public Vector3 control;
	public float zoomSpeed = 0.5f;
	public float distance = 3.0f;
	public float maxdistance = 20.0f;
	
	public GameObject panels;
	public GameObject panels2;
	
	public Transform m_Cam;
	public Vector3 centr;
	public float timer;
	
	public void Camcentr () 
	{
		
		m_Cam.eulerAngles = centr;
		
	}
	
void OnEnable ()
{
panels.gameObject.active = true;
panels2.gameObject.active = true;
}

void OnDisable ()
{
panels.gameObject.active = false;
panels2.gameObject.active = false;
}

	
	
	
	

	void LookAtTarget(){
	
	
		// Exact comparisons, so only values of precisely ±1 act; an analog (0.7, 0, 0.7) does
		// nothing.
		if(control.x == 1){
			_rotX += 4f;
		}
	
		if(control.x == -1){
			_rotX -= 4f;
		}
		
		if(control.z == 1){
			distance += 0.5f;
		}
		
		if(control.z == -1){
			distance -= 0.5f;
		}
		
		if(distance >= maxdistance){
			distance = maxdistance;
		}
		
		// The lower clamp is checked last: distance 3 with z = -1 goes to 2.5, then back to 3.
		if(distance <= 3){
			distance = 3;
		}
		
			

			Quaternion rotation = Quaternion.Euler(_rotY, 0f, 0f);
			rotation *= Quaternion.Euler(15.0f, _rotX, 0.0f);
			

			
			
 			transform.rotation = rotation;
			// Backs off along the new forward, so the car sits on the view axis at distance units.
			transform.position = transform.forward * -distance + rccCamera.playerCar.position;
			
			
	}










	void LateUpdate () 
	{
		LookAtTarget();
		
		
	}
}
