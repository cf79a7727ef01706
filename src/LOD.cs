/*
 * While the main camera is at least dist units away, disables the car's controller, its network
 * component and its wheel-collider objects, and it turns them back on when the camera is closer.
 * Each trailer's collider object is switched only if its WheelTrailer flag is set. Every four
 * seconds phot is forced on regardless of distance.
 */
using UnityEngine;

public class LOD : MonoBehaviour {
	
	public GameObject Cam;
	public float CamDist;
	
	public RCC_PhotonNetwork phot;
	
	public RCC_CarControllerV3 rcc3;
	
	public int dist;
	
	public int dist2;

	public GameObject wheelcolliders;
	
	public bool WheelTrailer1;
	public GameObject wheelcolliders1;
	
	public bool WheelTrailer2;
	public GameObject wheelcolliders2;

	public bool WheelTrailer3;
	public GameObject wheelcolliders3;
	
	public bool WheelTrailer4;
	public GameObject wheelcolliders4;
	
	public bool WheelTrailer5;
	public GameObject wheelcolliders5;
	
	public float timer;

	public GameObject[] gamOff;
	public GameObject shadows;
		
	void Start () 
	{
		
		// Camera.main is read once, so a later change of main camera is not followed.
		Cam = Camera.main.gameObject;
		
	}
	
	void Update () 
	{
		
		CamDist = Vector3.Distance (Cam.transform.position, transform.position);
		
		
		// Runs every frame, so the states are set again each frame, not only when the distance
		// crosses dist.
		if(CamDist >= dist)
		{
			
			rcc3.enabled = false;
			wheelcolliders.gameObject.active = false;
			phot.enabled = false;
			
			if(WheelTrailer1 == true)
			{
				wheelcolliders1.gameObject.active = false;
			}
			
			if(WheelTrailer2 == true)
			{
				wheelcolliders2.gameObject.active = false;
			}
			
			if(WheelTrailer3 == true)
			{
				wheelcolliders3.gameObject.active = false;
			}
			
			if(WheelTrailer4 == true)
			{
				wheelcolliders4.gameObject.active = false;
			}
			
			if(WheelTrailer5 == true)
			{
				wheelcolliders5.gameObject.active = false;
			}
			
			
		}
		else
		{
			rcc3.enabled = true;
			wheelcolliders.gameObject.active = true;
			phot.enabled = true;
			
			if(WheelTrailer1 == true)
			{
				wheelcolliders1.gameObject.active = true;
			}
			
			if(WheelTrailer2 == true)
			{
				wheelcolliders2.gameObject.active = true;
			}
			if(WheelTrailer3 == true)
			{
				wheelcolliders3.gameObject.active = true;
			}
			if(WheelTrailer4 == true)
			{
				wheelcolliders4.gameObject.active = true;
			}
			if(WheelTrailer5 == true)
			{
				wheelcolliders5.gameObject.active = true;
			}
			
		}
		
		
			timer += Time.deltaTime;
			// If the car is still beyond dist, the next Update disables phot again, so it only
			// gets a brief enable every four seconds.
			if(timer >= 4)
			{
				timer = 0;
				phot.enabled = true;
			
			
			
			}
		
	}
	

}
