/*
 * Spends 500 of the stored currency once to show an object and call damagecar on the connection.
 */
using UnityEngine;

public class activeicon : MonoBehaviour {
	public GameObject go;
	public Connect conn;
	public int status;
	public float timer;

	public void gogo(){
		// status becomes 1 afterwards, so later calls do nothing.
		if (status == 0) {
		CodeStage.AntiCheat.ObscuredTypes.ObscuredInt cvalue = CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.GetInt ("valuta");
		go.gameObject.active = true;
		cvalue = cvalue - 500;
		CodeStage.AntiCheat.ObscuredTypes.ObscuredPrefs.SetInt("valuta", cvalue);
		conn.damagecar ();
			status = 1;
		}
	}


}
