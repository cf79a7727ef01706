/*
 * Applies and remembers player options. Each public handler, wired to a UI control, changes one
 * engine or scene setting at once, copies a small integer code into a field and writes that code
 * to PlayerPrefs. Start reads the same keys back and replays the matching settings. Update runs
 * every frame and shows the marker object for whichever code each field now holds, so markers
 * follow handler calls with no further wiring. The code fields are the state shared by these three
 * paths.
 */
using UnityEngine;
using UnityEngine.UI;
public class Settings : MonoBehaviour {

	public int voicechat;
	/// <summary>
	/// Quality code: 2 = Fantastic, 0 = Good, 1 = Fast, shown by c1, c2 and c3 in that order.
	/// </summary>
	public int settings;
	public GameObject c1;
	public GameObject c2;
	public GameObject c3;
	public GameObject c11;
	public GameObject c22;
	public GameObject c33;
	public GameObject c5;
	public GameObject c6;
	public GameObject c7;
	public GameObject c1t;
	public GameObject c2t;
	public GameObject v1;
	public GameObject v2;
	public GameObject buttv;
	public GameObject c111;
	public GameObject c222;
	public GameObject c333;
	public GameObject c444;
	/// <summary>
	/// Controller code 0, 1 or 2, passed straight to buttonCar.ChangeController and shown by c11,
	/// c22 and c33.
	/// </summary>
	public int control;
	public bool selectsettings;
	/// <summary>
	/// Shadow code: 0 = all shadows (marker c6), 1 = shadows disabled (marker c5).
	/// </summary>
	public int teni;
	public float volume;
	public Slider MySlider;
	/// <summary>
	/// Traffic code: 0 = traffic object active (marker c1t), 1 = inactive (marker c2t).
	/// </summary>
	public int traff;
	public GameObject traffic;
	public Camera camera;
	/// <summary>
	/// Far clip code: 0 = 800, 1 = 400, 2 = 600, 3 = 1000, shown by c333, c111, c222 and c444 in
	/// that order.
	/// </summary>
	public int far;
	public RCC_MobileButtons buttonCar;
    public GameObject teni_hight;
    public GameObject teni_medium;

    /// <summary>
    /// Sets the far clip to 400 and stores code 1, which Start maps back to the same 400.
    /// </summary>
    public void m600()
    {
        camera.far = 400;
        far = 1;
        PlayerPrefs.SetInt("far", far);
    }

    public void m800()
    {
        camera.far = 600;
        far = 2;
        PlayerPrefs.SetInt("far", far);
    }

    public void m1000()
    {

        camera.far = 800;
        far = 0;
        PlayerPrefs.SetInt("far", far);
    }

    public void m1500()
    {
        camera.far = 1000;
        far = 3;
        PlayerPrefs.SetInt("far", far);
    }
	/// <summary>
	/// Volume goes only to AudioListener for this session; nothing here writes it to PlayerPrefs,
	/// and Start does not restore it.
	/// </summary>
	public void volumeF()
	{
		volume = MySlider.value;
		AudioListener.volume = volume;
	}
    public void TeniOff()
    {

        QualitySettings.shadows = ShadowQuality.Disable;
        teni = 1;
        PlayerPrefs.SetInt("teni", teni);
    }
	public void TeniHight()
	{
		QualitySettings.shadows = ShadowQuality.All;
		teni = 0;
		PlayerPrefs.SetInt("teni", teni);
	}
	public void traffOff()
	{
		traffic.gameObject.active = false;
		traff = 1;
		PlayerPrefs.SetInt("traff", traff);
	}
	public void traffOn()
	{
		traffic.gameObject.active = true;
		traff = 0;
		PlayerPrefs.SetInt("traff", traff);
	}
	public void voiceOff()
	{
		buttv.gameObject.active = false;
		voicechat = 1;
		PlayerPrefs.SetInt("voicechat", voicechat);
	}
	public void voiceOn()
	{
		buttv.gameObject.active = true;
		voicechat = 0;
		PlayerPrefs.SetInt("voicechat", voicechat);
	}
	public void strelki()
	{
		buttonCar.ChangeController(0);
		control = 0;
		PlayerPrefs.SetInt("control", control);
	}
	public void accseleration()
	{
		buttonCar.ChangeController(1);
		control = 1;
		PlayerPrefs.SetInt("control", control);
	}
	public void steeringwheel()
	{
		buttonCar.ChangeController(2);
		control = 2;
		PlayerPrefs.SetInt("control", control);
	}

	public void High()
	{
		QualitySettings.currentLevel = QualityLevel.Fantastic;
		settings = 2;
		PlayerPrefs.SetInt("settings", settings);
	}
	public void Medium()
	{
		QualitySettings.currentLevel = QualityLevel.Good;
		settings = 0;
		PlayerPrefs.SetInt("settings", settings);
	}

	public void Low()
	{
		QualitySettings.currentLevel = QualityLevel.Fast;
		settings = 1;
		PlayerPrefs.SetInt("settings", settings);
	}

	/// <summary>
	/// PlayerPrefs.GetInt returns 0 for a key never saved, so a first run gets Good quality,
	/// controller 0, a far clip of 800, all shadows and traffic on.
	/// </summary>
	void Start () 
	{
		voicechat = PlayerPrefs.GetInt("voicechat");
		traff = PlayerPrefs.GetInt("traff");
		teni = PlayerPrefs.GetInt("teni");
		far = PlayerPrefs.GetInt("far");
        settings = PlayerPrefs.GetInt("settings");
		control = PlayerPrefs.GetInt("control");
		// A code outside its range matches no branch in these checks, so the engine or scene keeps
		// its current value for that option.
		if (settings == 2) 
		{
			QualitySettings.currentLevel = QualityLevel.Fantastic;
		}
		if (settings == 0) 
		{
			QualitySettings.currentLevel = QualityLevel.Good;
		}
		if (settings == 1) 
		{
			QualitySettings.currentLevel = QualityLevel.Fast;
		}
		if (control == 0) 
		{
			buttonCar.ChangeController(0);
		}
		if (control == 1) 
		{
			buttonCar.ChangeController(1);
		}
		if (control == 2) 
		{
			buttonCar.ChangeController(2);
		}
		if (far == 0)
		{
			camera.far = 800;
		} else if (far == 1) 
		{
			camera.far = 400;
		} else if (far == 2) 
		{
			camera.far = 600;
		} else if (far == 3) 
		{
			camera.far = 1000;
		}
		if (teni == 0)
		{
            QualitySettings.shadows = ShadowQuality.All;
		}
        if (teni == 0)
        {
            QualitySettings.shadows = ShadowQuality.All;
            teni = 0;
        }
        if (teni == 1)
        {
            QualitySettings.shadows = ShadowQuality.Disable;
            teni = 1;
        }
        if (traff == 0)
        {
            traffic.gameObject.active = true;
        }
		if (traff == 1) 
		{
			traffic.gameObject.active = false;
            traff = 1;
		}
		// Only code 1 touches the voice button; with 0 the button keeps whatever active state the
		// scene gave it.
		if(voicechat == 1)
		{
			buttv.gameObject.active = false;
		}
	}
	/// <summary>
	/// Each group's markers are exclusive: exactly one is active when its code is in range, and all
	/// are off for an out-of-range code. For example, far 5 hides c111 to c444.
	/// </summary>
	void Update()
	{
		if (far == 1) 
		{
			c111.gameObject.active = true;
		} else 
		{
			c111.gameObject.active = false;
		}

		if (far == 2) 
		{
			c222.gameObject.active = true;	
		} else 
		{
			c222.gameObject.active = false;	
		}

		if (far == 0) 
		{
			c333.gameObject.active = true;	
		} else 
		{
			c333.gameObject.active  = false;	
		}

		if (far == 3) 
		{
			c444.gameObject.active = true;	
		} else 
		{
			c444.gameObject.active = false;	
		}
		if (settings == 2) 
		{
			c1.gameObject.active = true;
		}
		else
		{
			c1.gameObject.active = false;
		}
		
		if (settings == 0) 
		{
			c2.gameObject.active = true;
		}
		else
		{
			c2.gameObject.active = false;
		}
		
		if (settings == 1) 
		{
			c3.gameObject.active = true;
		}
		else
		{
			c3.gameObject.active = false;
		}
		if (control == 0) 
		{
			c11.gameObject.active = true;
		}
		else
		{
			c11.gameObject.active = false;
		}
		
		if (control == 1) 
		{
			c22.gameObject.active = true;
		}
		else
		{
			c22.gameObject.active = false;
		}
		
		if (control == 2) 
		{
			c33.gameObject.active = true;
		}
		else
		{
			c33.gameObject.active = false;
		}
        if (teni == 1)
        {
            c5.gameObject.active = true;
        }
        else
        {
            c5.gameObject.active = false;
        }

        if (teni == 0)
        {
            c6.gameObject.active = true;
        }
        else
        {
            c6.gameObject.active = false;
        }
        if (traff == 0)
        {
            c1t.gameObject.active = true;
        }
        else
        {
            c1t.gameObject.active = false;
        }

        if (traff == 1)
        {
            c2t.gameObject.active = true;
        }
        else
        {
            c2t.gameObject.active = false;
        }
		if (voicechat == 0)
		{
			v1.gameObject.active = true;
		}
		else
		{
			v1.gameObject.active = false;
		}
		
		if (voicechat == 1)
		{
			v2.gameObject.active = true;
		}
		else
		{
			v2.gameObject.active = false;
		}
	}

}
