/*
 * Saves CurrentPlayerPosition1's position and pitch and yaw to PlayerPrefs every five seconds.
 * Awake restores them once a save has set Restart to 1. resetcars instead moves it to pos1.
 */
using UnityEngine;

public class SavePosition : MonoBehaviour {
	
	
	public Transform CurrentPlayerPosition1;
	public int Restart;
	public float timer;
	public Transform pos1;
	
   

	public void resetcars () 
	{
		CurrentPlayerPosition1.transform.position = pos1.transform.position;
		CurrentPlayerPosition1.transform.rotation = pos1.transform.rotation;
	}
	
	
	void Awake () 
	{
		
		
		// GetInt gives 0 when the key is absent, so a first run skips the restore.
		Restart = PlayerPrefs.GetInt("Restart");
		
		if(Restart == 1)
		{
		
		Vector3  Pos1 = new Vector3(PlayerPrefs.GetFloat("PosX"), PlayerPrefs.GetFloat("PosY"), PlayerPrefs.GetFloat("PosZ"));
		// Roll is not saved, so the restored Z angle is always 0.
		Vector3  Ang1 = new Vector3(PlayerPrefs.GetFloat("AngX"), PlayerPrefs.GetFloat("AngY"), 0);
		
		CurrentPlayerPosition1.position = Pos1;
		CurrentPlayerPosition1.eulerAngles = Ang1;
		
		}
		
	
	}
	
	void Update () 
	{
		
		
		timer += Time.deltaTime;
		
		if(timer >= 5.0f)
		{
		
		
		// Set before it is written, so the first save already makes the restore happen.
		Restart = 1;
		
		PlayerPrefs.SetInt("Restart", Restart);
		
		PlayerPrefs.SetFloat("PosX", CurrentPlayerPosition1.position.x);
			
		PlayerPrefs.SetFloat("PosY", CurrentPlayerPosition1.position.y);
			
		PlayerPrefs.SetFloat("PosZ", CurrentPlayerPosition1.position.z);
			
		PlayerPrefs.SetFloat("AngX", CurrentPlayerPosition1.eulerAngles.x);
			
		PlayerPrefs.SetFloat("AngY", CurrentPlayerPosition1.eulerAngles.y);
		
		// Reset to 0 rather than reduced by 5, so the part of a frame past five seconds is dropped
		// each cycle.
		timer = 0;
		
		}
		
	}
}
