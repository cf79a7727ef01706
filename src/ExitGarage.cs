/*
 * At scene start, reads thirteen integer entries, car1 to car13, from ObscuredPrefs. If the car
 * selected in rccpd is one these entries cover and its entry is 0, it sends the player back
 * through rccpd.EnterGarage. The entries map in order onto selected indices 3 to 8, 11 to 14 and
 * 17 to 19, and any other index is never checked.
 */
using UnityEngine;

public class ExitGarage : MonoBehaviour {
	/// <summary>
	/// Supplies selectedCarIndex and receives EnterGarage; it must be assigned before Start runs,
	/// or the first comparison throws a null reference.
	/// </summary>
	public RCC_PhotonDemo rccpd;

	// Use this for initialization
	void Start () {
		
		int car1var = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("car1");
		int car2var = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("car2");
		int car3var = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("car3");
		int car4var = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("car4");
		int car5var = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("car5");
		int car6var = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("car6");
		int car7var = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("car7");
		int car8var = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("car8");
		int car9var = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("car9");
		int car10var = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("car10");
		int car11var = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("car11");
		int car12var = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("car12");
		int car13var = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt("car13");
		// Worked case: with selectedCarIndex 11, only the car7 test can pass, so EnterGarage is
		// called only if car7 reads 0.
		if (rccpd.selectedCarIndex == 3 && car1var == 0) 
		{
			rccpd.EnterGarage();
		}
		if (rccpd.selectedCarIndex == 4 && car2var == 0) 
		{
			rccpd.EnterGarage();
		}
		if (rccpd.selectedCarIndex == 5 && car3var == 0) 
		{
			rccpd.EnterGarage();
		}
		if (rccpd.selectedCarIndex == 6 && car4var == 0) 
		{
			rccpd.EnterGarage();
		}
		if (rccpd.selectedCarIndex == 7 && car5var == 0) 
		{
			rccpd.EnterGarage();
		}
		if (rccpd.selectedCarIndex == 8 && car6var == 0) 
		{
			rccpd.EnterGarage();
		}
		if (rccpd.selectedCarIndex == 11 && car7var == 0) 
		{
			rccpd.EnterGarage();
		}
		if (rccpd.selectedCarIndex == 12 && car8var == 0) 
		{
			rccpd.EnterGarage();
		}
		if (rccpd.selectedCarIndex == 13 && car9var == 0) 
		{
			rccpd.EnterGarage();
		}
		if (rccpd.selectedCarIndex == 14 && car10var == 0) 
		{
			rccpd.EnterGarage();
		}
		if (rccpd.selectedCarIndex == 17 && car11var == 0) 
		{
			rccpd.EnterGarage();
		}
		if (rccpd.selectedCarIndex == 18 && car12var == 0) 
		{
			rccpd.EnterGarage();
		}
		if (rccpd.selectedCarIndex == 19 && car13var == 0) 
		{
			rccpd.EnterGarage();
		}
	}

	// Update is called once per frame
	void Update () 
	{

	}
}
