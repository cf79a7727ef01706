/*
 * Button handler that loads build scene Level, quits, or does both, depending on its two flags.
 */
using UnityEngine;

public class MenuLoadLevel : MonoBehaviour {


	public int Level;
	

	public bool Exit;
	
	public bool LoadLevel;

	void Start () 
	{
	
	
	
	
	}

	
	void Update () 
	{
	
	
	
	
	}
	
	
	
		
	public void OnClick () 
	{
	
		if(LoadLevel == true)
		{
			
			Application.LoadLevel(Level);
		}
		
		if(Exit == true)
		{
			
			Application.Quit();
		}
	
	
	
	}
		
		
}
