/*
 * Switches the scene between three weather modes held in pogodaR: 0 clear day, 1 rain, 2 snow. The
 * choice is saved under the PlayerPrefs key pogodaR. Start restores the saved mode and sets the
 * selection markers, then Rregim applies the skybox, fog, lights, reflections, ambient colour,
 * effect cameras, asphalt friction and the matching zt.regim call. The three Set methods are UI
 * entry points that update the markers, save and then call Rregim, so Rregim always works from a
 * pogodaR that is already set.
 */
using UnityEngine;

public class pogoda : MonoBehaviour {
	/// <summary>
	/// Mode code 0 to 2. A missing key reads as 0, and any other value matches no branch, leaving
	/// the scene and markers unchanged.
	/// </summary>
	public int pogodaR;
	public GameObject dayOK;
	public GameObject rainOK;
	public GameObject snowOK;
	public Material materialClear;
	public Material materialRain;
	public Color ambColorDay;
	public Color ambColorPasmurno;
	public Color fogColorR;
	public Color fogColorC;
	public GameObject light1;
	public GameObject lightRain;
	public Cubemap dayC;
	public Cubemap rainC;
	public GameObject raincamera;
	public GameObject snowcamera;
	public PhysicMaterial asphalt;
	public ZamTex zt;
	public GameObject elka;
	/// <summary>
	/// time1 is shown only in mode 0; time2 is shown in modes 1 and 2.
	/// </summary>
	public GameObject time1;
	public GameObject time2;
	// Use this for initialization
	void Start () 
	{
		pogodaR = PlayerPrefs.GetInt("pogodaR");
		if (pogodaR == 0) 
		{
			dayOK.gameObject.active = true;
			rainOK.gameObject.active = false;
			snowOK.gameObject.active = false;
			time1.gameObject.active = true;
			time2.gameObject.active = false;
		}
		if (pogodaR == 1) 
		{
			dayOK.gameObject.active = false;
			rainOK.gameObject.active = true;
			snowOK.gameObject.active = false;
			time1.gameObject.active = false;
			time2.gameObject.active = true;
		}
		if (pogodaR == 2) 
		{
			asphalt.dynamicFriction = 0.5f;
			asphalt.staticFriction = 0.5f;
			dayOK.gameObject.active = false;
			rainOK.gameObject.active = false;
			snowOK.gameObject.active = true;
			time1.gameObject.active = false;
			time2.gameObject.active = true;
		}
		Rregim ();
	}

	/// <summary>
	/// Fog density rises from .001 in clear mode to .004 for snow and .005 for rain. Rain and snow
	/// share the rain skybox, light and reflection cubemap, and differ only in their effect camera
	/// and friction.
	/// </summary>
	public void Rregim()
	{
		if (pogodaR == 0) 
		{
			zt.regim0();
			RenderSettings.skybox = materialClear;
			RenderSettings.fog = true;
			RenderSettings.fogColor = fogColorC;
			light1.gameObject.active = true;
			lightRain.gameObject.active = false;
			RenderSettings.customReflection = dayC;
			RenderSettings.ambientSkyColor = ambColorDay;
			raincamera.gameObject.active = false;
			snowcamera.gameObject.active = false;
			RenderSettings.fogDensity = .001f;
			// asphalt is a PhysicMaterial shared by every collider that uses it, so this 0.8 (0.5
			// for snow) changes grip for all of them at once.
			asphalt.dynamicFriction = 0.8f;
			asphalt.staticFriction = 0.8f;
		}
		if (pogodaR == 1) 
		{
			zt.regim1();
			RenderSettings.skybox = materialRain;
			RenderSettings.fog = true;
			RenderSettings.fogColor = fogColorR;
			light1.gameObject.active = false;
			lightRain.gameObject.active = true;
			RenderSettings.customReflection = rainC;
			RenderSettings.ambientSkyColor = ambColorPasmurno;
			raincamera.gameObject.active = true;
			snowcamera.gameObject.active = false;
			RenderSettings.fogDensity = .005f;
			asphalt.dynamicFriction = 0.8f;
			asphalt.staticFriction = 0.8f;
		}
		if (pogodaR == 2) 
		{
			zt.regim2();
			RenderSettings.skybox = materialRain;
			RenderSettings.fog = true;
			RenderSettings.fogColor = fogColorR;
			light1.gameObject.active = false;
			lightRain.gameObject.active = true;
			RenderSettings.customReflection = rainC;
			RenderSettings.ambientSkyColor = ambColorPasmurno;
			raincamera.gameObject.active = false;
			snowcamera.gameObject.active = true;
			RenderSettings.fogDensity = .004f;
			asphalt.dynamicFriction = 0.5f;
			asphalt.staticFriction = 0.5f;
		}
		}

	public void daySet()
	{
		time1.gameObject.active = true;
		time2.gameObject.active = false;
		pogodaR = 0;
		dayOK.gameObject.active = true;
		rainOK.gameObject.active = false;
		snowOK.gameObject.active = false;
		PlayerPrefs.SetInt("pogodaR", pogodaR);
		Rregim ();

	}
	public void rainrSet()
	{
		time1.gameObject.active = false;
		time2.gameObject.active = true;
		pogodaR = 1;
		dayOK.gameObject.active = false;
		rainOK.gameObject.active = true;
		snowOK.gameObject.active = false;
		PlayerPrefs.SetInt("pogodaR", pogodaR);
		Rregim ();
	}

	public void SnowSet()
	{
		time1.gameObject.active = false;
		time2.gameObject.active = true;
		pogodaR = 2;
		dayOK.gameObject.active = false;
		rainOK.gameObject.active = false;
		snowOK.gameObject.active = true;
		PlayerPrefs.SetInt("pogodaR", pogodaR);
		Rregim ();
	}
}
