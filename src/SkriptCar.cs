/*
 * Sets up one car from PlayerPrefs and scene state, then keeps its job state, looks and extras in
 * step with the triggers it drives through. Start reads the online flag and pogodaR from the
 * object named MAIN. It handles the garage case, restores the saved "rabota" value and calls
 * JobGlobal to match it, then applies paint and dopkm parts. Trigger callbacks start and finish
 * jobs, refuel at "Zapravka", reapply looks in "garage" and toggle Car/Carismine collisions around
 * "baza". Most per-player work is gated on rcc3.canControl.
 */
using UnityEngine;

public class SkriptCar : MonoBehaviour
{

    public bool mainS;
    public RCC_PhotonNetwork rccP;

    public RCC_CarControllerV3 rcc3;
    public GameObject go;
    private int garage;

    /// <summary>
    /// Indexed by Color (0 to 5) when ColorPalitraON is false; ColorPalitra is indexed the same way
    /// when it is true.
    /// </summary>
    public Texture[] texcar;
    public Material matcar;
    public GameObject mcar;
    public string colorS;
    /// <summary>
    /// Index into texcar or ColorPalitra. For the controlled car, Colorup reloads it from the
    /// PlayerPrefs key named by colorS.
    /// </summary>
    public int Color;
    public bool ColorPalitraON;
    public Color[] ColorPalitra;
    /// <summary>
    /// When true, mdetal must hold at least two entries; Start takes material instances from the
    /// first two.
    /// </summary>
    public bool dopTexture;
    public Texture[] texcar2;
    public Material matdetal;
    public Material matdetal2;
    public GameObject[] mdetal;

    /// <summary>
    /// Copied into JobGlobal.spawn before every SpawnJob call made here.
    /// </summary>
    public int carint;
    /// <summary>
    /// Kept at 0 or 1 by this class and mirrored to the PlayerPrefs key "rabota". At 1, gruz is 1
    /// and gruzO is shown; at 0, both are cleared.
    /// </summary>
    public int rabota;
    public int gruz;
    public bool gruzis;
    public GameObject[] gruzO;
    public GameObject kuzov;
    /// <summary>
    /// When true, the finish trigger only counts while rcc3.speed is 20 or less.
    /// </summary>
    public bool speedTrigger;
    public GameObject dv1;
    public GameObject dv2;
    public Material[] matdirt;

    public GameObject zvukzapravka;
    public bool taxi;

    public GameObject avar;

    public bool VIP;

    /// <summary>
    /// Loaded from PlayerPrefs "green". At 1, Collision turns Car/Carismine collisions off and
    /// leaving "baza" does not turn them back on.
    /// </summary>
    public int green;
    public int gruzsinh;
    public GameObject GruzGameObject;

    /// <summary>
    /// When true, kuzovdopF chooses which dopkm parts to show; dopkm then needs six entries.
    /// </summary>
    public bool DopKuzov;
    public GameObject[] dopkm;
    /// <summary>
    /// PlayerPrefs key holding dopkint for the controlled car.
    /// </summary>
    public string kuzovS;
    public int dopkint;
    private void Start()
    {
        // Reading Renderer.material gives this renderer its own material instance, so later
        // texture and color changes affect only this car.
        matcar = mcar.GetComponent<Renderer>().material;
        if (dopTexture)
        {
            matdetal = mdetal[0].GetComponent<Renderer>().material;
            matdetal2 = mdetal[1].GetComponent<Renderer>().material;
        }

        // Start requires a scene object named "MAIN" carrying MAIN, pogoda and JobGlobal
        // components; every lookup below repeats the Find.
        mainS = GameObject.Find("MAIN").GetComponent<MAIN>().online;
        // Offline, go, rccP and the LOD component are switched off.
        if (!mainS)
        {

            go.gameObject.active = false;
            rccP.enabled = false;
            GetComponent<LOD>().enabled = false;
        }

        // pogodaR 1 swaps dv1 for dv2 and sets every matdirt color to grey 0.15. pogodaR 2 sets
        // grey 0.58. pogodaR 0 keeps RGB but sets alpha to 0. Any other value leaves them
        // unchanged.
        if (GameObject.Find("MAIN").GetComponent<pogoda>().pogodaR == 1)
        {
            dv1.gameObject.active = false;
            dv2.gameObject.active = true;
            for(int i = 0; i < matdirt.Length; i++)
            {
                matdirt[i].color = new Color(0.15f, 0.15f, 0.15f, 1);
            }
        }
        else if (GameObject.Find("MAIN").GetComponent<pogoda>().pogodaR == 2)
        {

            for (int i = 0; i < matdirt.Length; i++)
            {
                matdirt[i].color = new Color(0.58f, 0.58f, 0.58f, 1);
            }
        }
        else if (GameObject.Find("MAIN").GetComponent<pogoda>().pogodaR == 0)
        {
            
            for (int i = 0; i < matdirt.Length; i++)
            {
                matdirt[i].color = new Color(matdirt[i].color.r, matdirt[i].color.g, matdirt[i].color.b,0);
            }
        }
        // Because && short-circuits, "RCCCanvasGame" is only looked up for the controlled car. In
        // the garage, that car cancels its job, fills Benzin to Bak, switches dv1 back on and
        // clears matdirt alpha, which overrides the pogodaR branch above.
        if (rcc3.canControl && GameObject.Find("RCCCanvasGame").GetComponent<RCC_PhotonDemo>().garage == 1)
        {

            RabotaOtmena();
            rcc3.Benzin = rcc3.Bak;
            dv1.gameObject.active = true;
            dv2.gameObject.active = false;
            for (int i = 0; i < matdirt.Length; i++)
            {
                matdirt[i].color = new Color(matdirt[i].color.r, matdirt[i].color.g, matdirt[i].color.b, 0);
            }
        }
        if (rcc3.canControl)
        {
            // green must be loaded before Collision, which reads it.
            green = PlayerPrefs.GetInt("green");
            Collision();
            dopkint = PlayerPrefs.GetInt(kuzovS);
            // After the garage branch, RabotaOtmena has already stored 0 under "rabota", so a
            // garage start always takes the rabota == 0 path.
            rabota = PlayerPrefs.GetInt("rabota");
            if (rabota == 0)
            {
                
                // spawn and kuzov are set before SpawnJob so JobGlobal reads this car's values
                // during that call.
                GameObject.Find("MAIN").GetComponent<JobGlobal>().spawn = carint;
                GameObject.Find("MAIN").GetComponent<JobGlobal>().kuzov = dopkint;
                GameObject.Find("MAIN").GetComponent<JobGlobal>().SpawnJob();

                gruz = 0;
                if (gruzis)
                {
                    for (int i = 0; i < gruzO.Length; i++)
                    {
                        gruzO[i].gameObject.active = false;
                    }
                }
                // Writes back the value just read, so PlayerPrefs is unchanged here.
                PlayerPrefs.SetInt("rabota", rabota);
            }
            // Value 1 restores a job in progress: SpawnJob, then SpawnCel, then gruz 1 with gruzO
            // shown.
            if (rabota == 1)
            {
                GameObject.Find("MAIN").GetComponent<JobGlobal>().spawn = carint;
                GameObject.Find("MAIN").GetComponent<JobGlobal>().kuzov = dopkint;
                GameObject.Find("MAIN").GetComponent<JobGlobal>().SpawnJob();
                GameObject.Find("MAIN").GetComponent<JobGlobal>().SpawnCel();
                gruz = 1;
                if (gruzis)
                {
                    for (int i = 0; i < gruzO.Length; i++)
                    {
                        gruzO[i].gameObject.active = true;
                    }
                }
                PlayerPrefs.SetInt("rabota", rabota);

            }

        }
        // Runs for every car. A car not under local control applies its serialized Color and
        // dopkint, because only the controlled car reloads them from PlayerPrefs.
        Colorup();
        kuzovdopF();
    }
    /// <summary>
    /// Only ever turns collisions off. Physics.IgnoreLayerCollision is global, so it affects every
    /// object on the two layers; OnTriggerExit at "baza" is where they are turned back on.
    /// </summary>
    public void Collision()
    {
        if(green == 1)
        {
            Physics.IgnoreLayerCollision(LayerMask.NameToLayer("Car"), LayerMask.NameToLayer("Carismine"), true);
        }
    }
    /// <summary>
    /// Gives go's TextMesh translucent green (alpha 0.4), or translucent red when VIP, the same
    /// colors as entering "baza".
    /// </summary>
    public void CollisionOnline()
    {
        go.gameObject.GetComponent<TextMesh>().color = new Color(0, 1, 0, 0.4f);
        if (VIP)
        {
            go.gameObject.GetComponent<TextMesh>().color = new Color(1f, 0, 0, 0.4f);
        }
    }
    /// <summary>
    /// Ends a job: JobGlobal gets kuzov and spawn before SpawnJob, then gruz, gruzO and rabota are
    /// reset to 0 and 0 is saved.
    /// </summary>
    public void RabotaSpawn()
    {
        GameObject.Find("MAIN").GetComponent<JobGlobal>().kuzov = dopkint;
        GameObject.Find("MAIN").GetComponent<JobGlobal>().spawn= carint;
        GameObject.Find("MAIN").GetComponent<JobGlobal>().SpawnJob();
        gruz = 0;
        if (gruzis)
        {
            for (int i = 0; i < gruzO.Length; i++)
            {
                gruzO[i].gameObject.active = false;
            }
        }
        rabota = 0;
        
        PlayerPrefs.SetInt("rabota", rabota);
    }
    /// <summary>
    /// Same sequence as RabotaSpawn, but it also calls SpawnCelPanel, shows gruzO and saves rabota
    /// as 1.
    /// </summary>
    public void RabotaStart()
    {
        GameObject.Find("MAIN").GetComponent<JobGlobal>().kuzov = dopkint;
        GameObject.Find("MAIN").GetComponent<JobGlobal>().spawn = carint;
        GameObject.Find("MAIN").GetComponent<JobGlobal>().SpawnJob();
        GameObject.Find("MAIN").GetComponent<JobGlobal>().SpawnCelPanel();
        gruz = 1;
        if (gruzis)
        {
            for (int i = 0; i < gruzO.Length; i++)
            {
                gruzO[i].gameObject.active = true;
            }
        }
        rabota = 1;
        
        PlayerPrefs.SetInt("rabota", rabota);
    }
    public void rp_plus()
    {
        GameObject.Find("MAIN").GetComponent<JobGlobal>().RP();
    }
    /// <summary>
    /// Calls rabotaotmena on JobGlobal instead of SpawnJob, then clears gruz, gruzO and the saved
    /// "rabota" value.
    /// </summary>
    public void RabotaOtmena()
    {
        GameObject.Find("MAIN").GetComponent<JobGlobal>().rabotaotmena();
        gruz = 0;
        if (gruzis)
        {
            for (int i = 0; i < gruzO.Length; i++)
            {
                gruzO[i].gameObject.active = false;
            }
        }
        rabota = 0;
        
        PlayerPrefs.SetInt("rabota", rabota);
    }
    private void OnTriggerEnter(Collider other)
    {
        // Fires on every entry while controlled, so re-entering the start trigger calls
        // RabotaStart again.
        if(other.tag == "StartJobTrigger"  && rcc3.canControl)
        {
            
            RabotaStart();
            if(taxi)
            {
                kuzov.gameObject.GetComponent<Animator>().enabled = true;
            }
            
        }
        // Counts when the car is controlled and either speedTrigger is false or rcc3.speed is at
        // most 20. For example, with speedTrigger true, entering at 25 does nothing, but leaving
        // and re-entering at 15 calls RabotaSpawn and then rp_plus.
        if (other.tag == "FinishJobTrigger" && rcc3.canControl && rcc3.speed<=20 && speedTrigger
            ||
            (other.tag == "FinishJobTrigger" && rcc3.canControl && !speedTrigger))
        {
            
            RabotaSpawn();
            rp_plus();
            
            if(gruzis)
            {
                kuzov.gameObject.GetComponent<Animator>().enabled = true;
            }
            
        }
        // For the controlled car, entering "baza" turns Car/Carismine collisions off globally. The
        // color lines repeat what the next block sets for every car.
        if (other.tag == "baza" && rcc3.canControl)
        {
            Physics.IgnoreLayerCollision(LayerMask.NameToLayer("Car"), LayerMask.NameToLayer("Carismine"), true);
            go.gameObject.GetComponent<TextMesh>().color = new Color(0, 1, 0, 0.4f);
            if (VIP)
            {
                go.gameObject.GetComponent<TextMesh>().color = new Color(1f, 0, 0, 0.4f);
            }
        }
        if (other.tag == "baza")
        {
            go.gameObject.GetComponent<TextMesh>().color = new Color(0, 1, 0, 0.4f);
            if (VIP)
            {
                go.gameObject.GetComponent<TextMesh>().color = new Color(1f, 0, 0, 0.4f);
            }
        }
    }
    /// <summary>
    /// OnTriggerStay is called once per physics step for each overlapping collider.
    /// </summary>
    private void OnTriggerStay(Collider other)
    {
        if (other.tag == "garage")
        {
            kuzovdopF();
            Colorup();
        }
        if (other.tag == "Zapravka")
        {

            if (rcc3.Benzin < rcc3.Bak)
            {
                // Time.deltaTime inside a physics callback is the fixed step, so Benzin rises by 1
                // per second of overlap. It can pass Bak by up to one step, e.g. Bak 50 and Benzin
                // 49.99 give 50.01.
                rcc3.Benzin += Time.deltaTime;
                zvukzapravka.gameObject.active = true;
            }
            else
            {
                zvukzapravka.gameObject.active = false;
            }
        }
        else
        {
            zvukzapravka.gameObject.active = false;
        }
    }
    private void OnTriggerExit(Collider other)
    {
        if (other.tag == "Zapravka")
        {
                    zvukzapravka.gameObject.active = false;
        }
        // When green is 1, collisions stay ignored after leaving "baza".
        if (other.tag == "baza" && rcc3.canControl && green == 0)
        {
            Physics.IgnoreLayerCollision(LayerMask.NameToLayer("Car"), LayerMask.NameToLayer("Carismine"), false);
        }

        // Restores opaque white, or opaque red for VIP; skipped when green is 1, so the
        // translucent colors remain.
        if (other.tag == "baza" && green == 0)
        {
            go.gameObject.GetComponent<TextMesh>().color = new Color(1f, 1f, 1f, 1);
            if (VIP)
            {
                go.gameObject.GetComponent<TextMesh>().color = new Color(1f, 0, 0, 1f);
            }
        }
    }
    /// <summary>
    /// For the controlled car, dopkint is reloaded from PlayerPrefs first. Values 0 to 5 show only
    /// dopkm[dopkint]. Value 6 shows parts 0 and 3, 7 shows 1 and 4, and 8 shows 2 and 5. Any other
    /// value, or DopKuzov false, changes nothing.
    /// </summary>
    public void kuzovdopF()
    {
        if (rcc3.canControl)
        {
            dopkint = PlayerPrefs.GetInt(kuzovS);
        }
        if(DopKuzov && dopkint == 0)
        {
            dopkm[0].gameObject.active = true;
            dopkm[1].gameObject.active = false;
            dopkm[2].gameObject.active = false;
            dopkm[3].gameObject.active = false;
            dopkm[4].gameObject.active = false;
            dopkm[5].gameObject.active = false;
        }
        if (DopKuzov && dopkint == 1)
        {
            dopkm[1].gameObject.active = true;
            dopkm[0].gameObject.active = false;
            dopkm[2].gameObject.active = false;
            dopkm[3].gameObject.active = false;
            dopkm[4].gameObject.active = false;
            dopkm[5].gameObject.active = false;
        }
        if (DopKuzov && dopkint == 2)
        {
            dopkm[2].gameObject.active = true;
            dopkm[1].gameObject.active = false;
            dopkm[0].gameObject.active = false;  
            dopkm[3].gameObject.active = false;
            dopkm[4].gameObject.active = false;
            dopkm[5].gameObject.active = false;
        }
        if (DopKuzov && dopkint == 3)
        {
            dopkm[3].gameObject.active = true;
            dopkm[1].gameObject.active = false;
            dopkm[2].gameObject.active = false;  
            dopkm[0].gameObject.active = false;
            dopkm[4].gameObject.active = false;
            dopkm[5].gameObject.active = false;
        }
        if (DopKuzov && dopkint == 4)
        {
            dopkm[4].gameObject.active = true;
            dopkm[1].gameObject.active = false;
            dopkm[2].gameObject.active = false;  
            dopkm[0].gameObject.active = false;
            dopkm[3].gameObject.active = false;
            dopkm[5].gameObject.active = false;
        }
        if (DopKuzov && dopkint == 5)
        {
            dopkm[5].gameObject.active = true;
            dopkm[1].gameObject.active = false;
            dopkm[2].gameObject.active = false;  
            dopkm[0].gameObject.active = false;
            dopkm[3].gameObject.active = false;
            dopkm[4].gameObject.active = false;
        }
        if (DopKuzov && dopkint == 6)
        {
            dopkm[5].gameObject.active = false;
            dopkm[1].gameObject.active = false;
            dopkm[2].gameObject.active = false;  
            dopkm[0].gameObject.active = true;
            dopkm[3].gameObject.active = true;
            dopkm[4].gameObject.active = false;
        }
        if (DopKuzov && dopkint == 7)
        {
            dopkm[5].gameObject.active = false;
            dopkm[1].gameObject.active = true;
            dopkm[2].gameObject.active = false;  
            dopkm[0].gameObject.active = false;
            dopkm[3].gameObject.active = false;
            dopkm[4].gameObject.active = true;
        }
        if (DopKuzov && dopkint == 8)
        {
            dopkm[5].gameObject.active = true;
            dopkm[1].gameObject.active = false;
            dopkm[2].gameObject.active = true;  
            dopkm[0].gameObject.active = false;
            dopkm[3].gameObject.active = false;
            dopkm[4].gameObject.active = false;
        }
    }
    /// <summary>
    /// Without the palette, Color 0 to 5 picks texcar[Color] for matcar. With dopTexture, Color 0
    /// to 4 also puts texcar2[Color] on both detail materials. With the palette, only matcar.color
    /// is set and the texture is left as it was. Values outside these ranges change nothing.
    /// </summary>
    public void Colorup()
    {
        if (rcc3.canControl)
        {
            Color = PlayerPrefs.GetInt(colorS);
        }
        if(!ColorPalitraON)
        { 
        if (Color == 0)
        {
            matcar.SetTexture("_MainTex", texcar[0]);
        }
        if (Color == 1)
        {
            matcar.SetTexture("_MainTex", texcar[1]);
        }
        if (Color == 2)
        {
            matcar.SetTexture("_MainTex", texcar[2]);
        }
        if (Color == 3)
        {
            matcar.SetTexture("_MainTex", texcar[3]);
        }
        if (Color == 4)
        {
            matcar.SetTexture("_MainTex", texcar[4]);
        }
        if (Color == 5)
        {
            matcar.SetTexture("_MainTex", texcar[5]);
        }

        if(dopTexture && Color == 0)
        {
            matdetal.SetTexture("_MainTex", texcar2[0]);
            matdetal2.SetTexture("_MainTex", texcar2[0]);
        }
        if (dopTexture && Color == 1)
        {
            matdetal.SetTexture("_MainTex", texcar2[1]);
            matdetal2.SetTexture("_MainTex", texcar2[1]);
        }
        if (dopTexture && Color == 2)
        {
                matdetal.SetTexture("_MainTex", texcar2[2]);
                matdetal2.SetTexture("_MainTex", texcar2[2]);
            }
        if (dopTexture && Color == 3)
        {
                matdetal.SetTexture("_MainTex", texcar2[3]);
                matdetal2.SetTexture("_MainTex", texcar2[3]);
            }
        if (dopTexture && Color == 4)
        {
                matdetal.SetTexture("_MainTex", texcar2[4]);
                matdetal2.SetTexture("_MainTex", texcar2[4]);
            }
        }
        if (ColorPalitraON)
        {
            if (Color == 0)
            {
                matcar.color = ColorPalitra[0];
            }
            if (Color == 1)
            {
                matcar.color = ColorPalitra[1];
            }
            if (Color == 2)
            {
                matcar.color = ColorPalitra[2];
            }
            if (Color == 3)
            {
                matcar.color = ColorPalitra[3];
            }
            if (Color == 4)
            {
                matcar.color = ColorPalitra[4];
            }
            if (Color == 5)
            {
                matcar.color = ColorPalitra[5];
            }
        }

    }
}
