/*
 * Switches the menu between online and offline layouts and keeps an RP balance in ObscuredPrefs
 * under the key valuta. Online and Offline flip the same objects to opposite states, including
 * every entry of buttonsOnline and buttonsOffline. Start loads the balance into valuta. SaveRP
 * writes the field back, and obnovitrp reloads it and shows it in two labels. EnterGarageRP
 * charges 5000 directly against the stored value.
 */
using UnityEngine;

using CodeStage.AntiCheat.ObscuredTypes;

using UnityEngine.UI;

public class MAIN : MonoBehaviour {
	
	
	
	public bool online;
	
	public int pogoda;
	
	public GameObject GarageTriggerOnline;
	
	public GameObject GarageTriggerOffline;
	
	public GameObject buttonOnline1;
	public GameObject buttonOnline2;
	public GameObject buttonOnline3;
	
	public GameObject bgarageOnline;
	public GameObject bgarageOffline;
	
	/// <summary>
	/// Kept in memory as an ObscuredInt and persisted through ObscuredPrefs rather than
	/// PlayerPrefs.
	/// </summary>
	public ObscuredInt valuta;
	
	public Text textrp;
	public Text textrp2;
	
	public GameObject strelOnline;
	public GameObject strelOffline;
	
	public GameObject collbutton;
	
	public GameObject[] buttonsOffline;
	public GameObject[] buttonsOnline;

		
		
		
		
		
		/// <summary>
		/// Sets online to true; Offline undoes what this sets.
		/// </summary>
		public void Online () 
		{
			
			online = true;
			
			GarageTriggerOnline.gameObject.active = true;
			GarageTriggerOffline.gameObject.active = false;
			
			bgarageOnline.gameObject.active = true;
			bgarageOffline.gameObject.active = false;
			
			
			buttonOnline1.gameObject.active = true;
			buttonOnline2.gameObject.active = true;
			buttonOnline3.gameObject.active = true;
			
			strelOnline.gameObject.active = true;
			strelOffline.gameObject.active = false;
			
			// collbutton has no offline counterpart; it is shown here and hidden by Offline.
			collbutton.gameObject.active = true;
			
			for (int i = 0; i < buttonsOffline.Length; i++) 
			{
				
				buttonsOffline[i].gameObject.active = false;
				
			}
			
			for (int i = 0; i < buttonsOnline.Length; i++) 
			{
				
				buttonsOnline[i].gameObject.active = true;
				
			}
			
			
		}
		
		
		
		/// <summary>
		/// Clears online and turns the garage triggers back, undoing what Online set.
		/// </summary>
		public void Offline () 
		{
			
			online = false;
			
			GarageTriggerOnline.gameObject.active = false;
			GarageTriggerOffline.gameObject.active = true;
			
			buttonOnline1.gameObject.active = false;
			buttonOnline2.gameObject.active = false;
			buttonOnline3.gameObject.active = false;
			
			
			bgarageOnline.gameObject.active = false;
			bgarageOffline.gameObject.active = true;
			
			strelOnline.gameObject.active = false;
			strelOffline.gameObject.active = true;
			
			collbutton.gameObject.active = false;
			
			
			
			for (int i = 0; i < buttonsOffline.Length; i++) 
			{
				
				buttonsOffline[i].gameObject.active = true;
				
			}
			
			for (int i = 0; i < buttonsOnline.Length; i++) 
			{
				
				buttonsOnline[i].gameObject.active = false;
				
			}
			
		}
		
		
		
		
		public void SaveRP () 
		{
			
			ObscuredPrefs.SetInt("valuta", valuta);
			
		}
		
		
		
		public void obnovitrp () 
		{
			
			valuta = ObscuredPrefs.GetInt("valuta");
			
			// The two labels differ only in the space after the colon.
			textrp.text = "RP:" + valuta;
			textrp2.text = "RP: " + valuta;
			
			
		}
		
		
		
		public void EnterGarageRP () 
		{
			
			
			// Starts from the stored balance, not the field, so an unsaved change to valuta is
			// overwritten: a stored 12000 becomes 7000. A stored 3000 becomes -2000. The labels
			// keep the old figure until obnovitrp runs.
			valuta = ObscuredPrefs.GetInt("valuta");
			
			valuta -= 5000;
			
			ObscuredPrefs.SetInt("valuta", valuta);
			
			
		}
		
		
		void Start () 
		{
			
			
			valuta = ObscuredPrefs.GetInt("valuta");
			
		}
		
		
		
		
		void Update () 
		{
			
			
			
			
		}
	
}
