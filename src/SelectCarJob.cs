/*
 * Runs a car shop screen. Each public carNbuy method checks whether the currency valuta covers
 * cenaN. If it does, it stores car N as owned and saves the reduced balance through ObscuredPrefs,
 * then calls Obnovlenie. Obnovlenie reloads the balance from storage and, for each car whose
 * stored flag equals 1, hides that car's lock overlay in zamok and its buy button. Start loads the
 * 26 owned flags and runs the same refresh, so purchases saved in earlier sessions show on the
 * screen. Achievement progress is reported to Unity's Social API on every purchase and, for three
 * particular cars, on every refresh.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// State lives in two places: the inspector-visible fields below and the ObscuredPrefs keys "car1"
/// to "car26" and "valuta". Obnovlenie reads the keys, not the fields, so a field change that is
/// not saved has no effect on the screen.
/// </summary>
public class SelectCarJob : MonoBehaviour
{
    /// <summary>
    /// Lock overlays indexed from zero: zamok[n-1] belongs to car n, so zamok[0] is car 1 and
    /// zamok[25] is car 26. Obnovlenie indexes only the entries of owned cars, so an array shorter
    /// than the highest owned car number makes it throw IndexOutOfRangeException.
    /// </summary>
    public GameObject[] zamok;
    /// <summary>
    /// Buy buttons, one per car with the same number. Obnovlenie switches off but N once car N's
    /// stored flag is 1.
    /// </summary>
    public GameObject but1;
    public GameObject but2;
    public GameObject but3;
    public GameObject but4;
    public GameObject but5;
    public GameObject but6;
    public GameObject but7;
    public GameObject but8;
    public GameObject but9;
    public GameObject but10;
    public GameObject but11;
    public GameObject but12;
    public GameObject but13;
    public GameObject but14;
    public GameObject but15;
    public GameObject but16;
    public GameObject but17;
    public GameObject but18;
    public GameObject but19;
    public GameObject but20;
    public GameObject but21;
    public GameObject but22;
    public GameObject but23;
    public GameObject but24;
    public GameObject but25;
    public GameObject but26;
    public GameObject buys1;
    public GameObject buys2;
    public GameObject buys3;
    public GameObject buys4;
    public GameObject buys5;
    public GameObject buys6;
    public GameObject buys7;
    public GameObject buys8;
    public GameObject buys9;
    public GameObject buys10;
    public GameObject buys11;
    public GameObject buys12;
    public GameObject buys13;
    public GameObject buys14;
    public GameObject buys15;
    public GameObject buys16;
    public GameObject buys17;
    public GameObject buys18;
    public GameObject buys19;
    public GameObject buys20;
    public GameObject buys21;
    public GameObject buys22;
    public GameObject buys23;
    public GameObject buys24;
    public GameObject buys25;
    public GameObject buys26;
    /// <summary>
    /// Owned flags, 1 meaning bought. Start fills them from the keys of the same name, and a
    /// purchase sets them before saving, so after Start a field and its key hold the same value.
    /// </summary>
    public ObscuredInt car1;
    public ObscuredInt car2;
    public ObscuredInt car3;
    public ObscuredInt car4;
    public ObscuredInt car5;
    public ObscuredInt car6;
    public ObscuredInt car7;
    public ObscuredInt car8;
    public ObscuredInt car9;
    public ObscuredInt car10;
    public ObscuredInt car11;
    public ObscuredInt car12;
    public ObscuredInt car13;
    public ObscuredInt car14;
    public ObscuredInt car15;
    public ObscuredInt car16;
    public ObscuredInt car17;
    public ObscuredInt car18;
    public ObscuredInt car19;
    public ObscuredInt car20;
    public ObscuredInt car21;
    public ObscuredInt car22;
    public ObscuredInt car23;
    public ObscuredInt car24;
    public ObscuredInt car25;
    public ObscuredInt car26;
    /// <summary>
    /// Current balance. Obnovlenie overwrites it from the "valuta" key, so a value set in the
    /// inspector lasts only until Start runs.
    /// </summary>
    public ObscuredInt valuta;
    /// <summary>
    /// Price of car N, compared with valuta and subtracted from it by carNbuy. None of these prices
    /// is ever written to storage, so only the value set in the inspector counts.
    /// </summary>
    public ObscuredInt cena1;
    public ObscuredInt cena2;
    public ObscuredInt cena3;
    public ObscuredInt cena4;
    public ObscuredInt cena5;
    public ObscuredInt cena6;
    public ObscuredInt cena7;
    public ObscuredInt cena8;
    public ObscuredInt cena9;
    public ObscuredInt cena10;
    public ObscuredInt cena11;
    public ObscuredInt cena12;
    public ObscuredInt cena13;
    public ObscuredInt cena14;
    public ObscuredInt cena15;
    public ObscuredInt cena16;
    public ObscuredInt cena17;
    public ObscuredInt cena18;
    public ObscuredInt cena19;
    public ObscuredInt cena20;
    public ObscuredInt cena21;
    public ObscuredInt cena22;
    public ObscuredInt cena23;
    public ObscuredInt cena24;
    public ObscuredInt cena25;
    public ObscuredInt cena26;
    /// <summary>
    /// Error panel, switched on when a purchase is refused because valuta is below the price.
    /// Nothing in this class switches it off again.
    /// </summary>
    public GameObject panelerror;
    public RCC_PhotonDemo rccpd;

    /// <summary>
    /// Buys car 1. With valuta 500 and cena1 300, car1 becomes 1 and valuta drops to 200, both are
    /// saved, and the lock and button are hidden. With valuta 200 nothing changes except that
    /// panelerror appears. car1 is not checked first, so calling this a second time charges cena1
    /// again.
    /// </summary>
    public void car1buy()
    {
        // The comparison is inclusive, so a balance equal to the price is accepted and leaves
        // valuta at exactly 0.
        if (valuta >= cena1)
        { 
            car1 = 1;
            // The flag must be saved before Obnovlenie runs, because Obnovlenie decides what to
            // hide from the stored key, not from this field.
            ObscuredPrefs.SetInt("car1", car1);
            valuta -= cena1;
            // Saving here has to come before the Obnovlenie call, which reloads valuta from the
            // "valuta" key. If the save were skipped, that reload would restore the old balance
            // and undo the deduction.
            ObscuredPrefs.SetInt("valuta", valuta);
            Obnovlenie();
            // Reports the purchase achievement as fully complete, with 100 meaning done. The
            // callback ignores the success flag, so a failed report goes unnoticed here.
            Social.ReportProgress("ACHIEVEMENT_CAR_BOUGHT_ID", 100.0f, (success) => { });
        }
        else
        { panelerror.gameObject.active = true; }
    }

    /// <summary>
    /// Same flow as car1buy, using the "car2" key, cena2, and, through Obnovlenie, zamok[1] and
    /// but2.
    /// </summary>
    public void car2buy()
    {
        if (valuta >= cena2)
        { 
            car2 = 1;
            ObscuredPrefs.SetInt("car2", car2);
            valuta -= cena2;
            ObscuredPrefs.SetInt("valuta", valuta);
            Obnovlenie();
            Social.ReportProgress("ACHIEVEMENT_CAR_BOUGHT_ID", 100.0f, (success) => { });
        }
        else
            { panelerror.gameObject.active = true; }
    }

    /// <summary>
    /// Same flow as car1buy for car 3. A refused purchase saves nothing and only shows panelerror.
    /// </summary>
    public void car3buy()
    {
        if (valuta >= cena3)
        { 
            car3 = 1;
            ObscuredPrefs.SetInt("car3", car3);
            valuta -= cena3;
            ObscuredPrefs.SetInt("valuta", valuta);
            Obnovlenie();
            Social.ReportProgress("ACHIEVEMENT_CAR_BOUGHT_ID", 100.0f, (success) => { });
        }
        else
        { panelerror.gameObject.active = true; }
    }

    public void car4buy()
    {
        if (valuta >= cena4)
        {
            car4 = 1;
            ObscuredPrefs.SetInt("car4", car4);
            valuta -= cena4;
            ObscuredPrefs.SetInt("valuta", valuta);
            Obnovlenie();
            Social.ReportProgress("ACHIEVEMENT_CAR_BOUGHT_ID", 100.0f, (success) => { });
        }
        else
        { panelerror.gameObject.active = true; }
    }

    /// <summary>
    /// Same flow as car1buy for car 5, with the inclusive price check and the save-before-refresh
    /// order.
    /// </summary>
    public void car5buy()
    {
        if (valuta >= cena5)
        { 
            car5 = 1;
            ObscuredPrefs.SetInt("car5", car5);
            valuta -= cena5;
            ObscuredPrefs.SetInt("valuta", valuta);
            Obnovlenie();
            Social.ReportProgress("ACHIEVEMENT_CAR_BOUGHT_ID", 100.0f, (success) => { });
        }
        else
        { panelerror.gameObject.active = true; }
    }

    public void car6buy()
    {
        if (valuta >= cena6)
        { 
            car6 = 1;
            ObscuredPrefs.SetInt("car6", car6);
            valuta -= cena6;
            ObscuredPrefs.SetInt("valuta", valuta);
            Obnovlenie();
            Social.ReportProgress("ACHIEVEMENT_CAR_BOUGHT_ID", 100.0f, (success) => { });
        }
        else
            { panelerror.gameObject.active = true; }
    }

    /// <summary>
    /// Buys car 7. On top of the purchase achievement reported here, the Obnovlenie call it makes
    /// also reports ACHIEVEMENT_SPECIAL_CAR_ID, because car 7 is one of the cars checked for that
    /// achievement.
    /// </summary>
    public void car7buy()
    {
        if (valuta >= cena7)
        { 
            car7 = 1;
            ObscuredPrefs.SetInt("car7", car7);
            valuta -= cena7;
            ObscuredPrefs.SetInt("valuta", valuta);
            Obnovlenie();
            Social.ReportProgress("ACHIEVEMENT_CAR_BOUGHT_ID", 100.0f, (success) => { });
        }
        else
        { panelerror.gameObject.active = true; }
    }

    /// <summary>
    /// Buys car 8, which like car 7 also triggers the special-car achievement through Obnovlenie
    /// once its flag is stored.
    /// </summary>
    public void car8buy()
    {
        if (valuta >= cena8)
        { 
            car8 = 1;
            ObscuredPrefs.SetInt("car8", car8);
            valuta -= cena8;
            ObscuredPrefs.SetInt("valuta", valuta);
            Obnovlenie();
            Social.ReportProgress("ACHIEVEMENT_CAR_BOUGHT_ID", 100.0f, (success) => { });
        }
        else
        { panelerror.gameObject.active = true; }
    }

    public void car9buy()
    {
        if (valuta >= cena9)
        { 
            car9 = 1;
            ObscuredPrefs.SetInt("car9", car9);
            valuta -= cena9;
            ObscuredPrefs.SetInt("valuta", valuta);
            Obnovlenie();
            Social.ReportProgress("ACHIEVEMENT_CAR_BOUGHT_ID", 100.0f, (success) => { });
        }
        else
        { panelerror.gameObject.active = true; }
    }

    /// <summary>
    /// Same flow as car1buy for car 10. The matching overlay is zamok[9].
    /// </summary>
    public void car10buy()
    {
        if (valuta >= cena10)
        { 
            car10 = 1;
            ObscuredPrefs.SetInt("car10", car10);
            valuta -= cena10;
            ObscuredPrefs.SetInt("valuta", valuta);
            Obnovlenie();
            Social.ReportProgress("ACHIEVEMENT_CAR_BOUGHT_ID", 100.0f, (success) => { });
        }
        else
            { panelerror.gameObject.active = true; }
    }

    public void car11buy()
    {
        if (valuta >= cena11)
        { 
            car11 = 1;
            ObscuredPrefs.SetInt("car11", car11);
            valuta -= cena11;
            ObscuredPrefs.SetInt("valuta", valuta);
            Obnovlenie();
            Social.ReportProgress("ACHIEVEMENT_CAR_BOUGHT_ID", 100.0f, (success) => { });
        }
        else
        { panelerror.gameObject.active = true; }
    }

    public void car12buy()
    {
        if (valuta >= cena12)
        { 
            car12 = 1;
            ObscuredPrefs.SetInt("car12", car12);
            valuta -= cena12;
            ObscuredPrefs.SetInt("valuta", valuta);
            Obnovlenie();
            Social.ReportProgress("ACHIEVEMENT_CAR_BOUGHT_ID", 100.0f, (success) => { });
        }
        else
            { panelerror.gameObject.active = true; }
    }

    public void car13buy()
    {
        if (valuta >= cena13)
        { 
            car13 = 1;
            ObscuredPrefs.SetInt("car13", car13);
            valuta -= cena13;
            ObscuredPrefs.SetInt("valuta", valuta);
            Obnovlenie();
            Social.ReportProgress("ACHIEVEMENT_CAR_BOUGHT_ID", 100.0f, (success) => { });
        }
        else
            { panelerror.gameObject.active = true; }
    }

    public void car14buy()
    {
        if (valuta >= cena14)
        { 
            car14 = 1;
            ObscuredPrefs.SetInt("car14", car14);
            valuta -= cena14;
            ObscuredPrefs.SetInt("valuta", valuta);
            Obnovlenie();
            Social.ReportProgress("ACHIEVEMENT_CAR_BOUGHT_ID", 100.0f, (success) => { });
        }
        else
        { panelerror.gameObject.active = true; }
    }

    /// <summary>
    /// Same flow as car1buy for car 15. The matching overlay is zamok[14].
    /// </summary>
    public void car15buy()
    {
        if (valuta >= cena15)
        { 
            car15 = 1;
            ObscuredPrefs.SetInt("car15", car15);
            valuta -= cena15;
            ObscuredPrefs.SetInt("valuta", valuta);
            Obnovlenie();
            Social.ReportProgress("ACHIEVEMENT_CAR_BOUGHT_ID", 100.0f, (success) => { });
        }
        else
        { panelerror.gameObject.active = true; }
    }

    public void car16buy()
    {
        if (valuta >= cena16)
        { 
            car16 = 1;
            ObscuredPrefs.SetInt("car16", car16);
            valuta -= cena16;
            ObscuredPrefs.SetInt("valuta", valuta);
            Obnovlenie();
            Social.ReportProgress("ACHIEVEMENT_CAR_BOUGHT_ID", 100.0f, (success) => { });
        }
        else
            { panelerror.gameObject.active = true; }
    }

    public void car17buy()
    {
        if (valuta >= cena17)
        { 
            car17 = 1;
            ObscuredPrefs.SetInt("car17", car17);
            valuta -= cena17;
            ObscuredPrefs.SetInt("valuta", valuta);
            Obnovlenie();
            Social.ReportProgress("ACHIEVEMENT_CAR_BOUGHT_ID", 100.0f, (success) => { });
        }
        else
        { panelerror.gameObject.active = true; }
    }

    public void car18buy()
    {
        if (valuta >= cena18)
        { 
            car18 = 1;
            ObscuredPrefs.SetInt("car18", car18);
            valuta -= cena18;
            ObscuredPrefs.SetInt("valuta", valuta);
            Obnovlenie();
            Social.ReportProgress("ACHIEVEMENT_CAR_BOUGHT_ID", 100.0f, (success) => { });
        }
        else
        { panelerror.gameObject.active = true; }
    }

    public void car19buy()
    {
        if (valuta >= cena19)
        { 
            car19 = 1;
            ObscuredPrefs.SetInt("car19", car19);
            valuta -= cena19;
            ObscuredPrefs.SetInt("valuta", valuta);
            Obnovlenie();
            Social.ReportProgress("ACHIEVEMENT_CAR_BOUGHT_ID", 100.0f, (success) => { });
        }
        else
        { panelerror.gameObject.active = true; }
    }

    /// <summary>
    /// Same flow as car1buy for car 20. The matching overlay is zamok[19].
    /// </summary>
    public void car20buy()
    {
        if (valuta >= cena20)
        { 
            car20 = 1;
            ObscuredPrefs.SetInt("car20", car20);
            valuta -= cena20;
            ObscuredPrefs.SetInt("valuta", valuta);
            Obnovlenie();
            Social.ReportProgress("ACHIEVEMENT_CAR_BOUGHT_ID", 100.0f, (success) => { });
        }
        else
            { panelerror.gameObject.active = true; }
    }

    public void car21buy()
    {
        if (valuta >= cena21)
        { 
            car21 = 1;
            ObscuredPrefs.SetInt("car21", car21);
            valuta -= cena21;
            ObscuredPrefs.SetInt("valuta", valuta);
            Obnovlenie();
            Social.ReportProgress("ACHIEVEMENT_CAR_BOUGHT_ID", 100.0f, (success) => { });
        }
        else
            { panelerror.gameObject.active = true; }
    }

    public void car22buy()
    {
        if (valuta >= cena22)
        { 
            car22 = 1;
            ObscuredPrefs.SetInt("car22", car22);
            valuta -= cena22;
            ObscuredPrefs.SetInt("valuta", valuta);
            Obnovlenie();
            Social.ReportProgress("ACHIEVEMENT_CAR_BOUGHT_ID", 100.0f, (success) => { });
        }
        else
        { panelerror.gameObject.active = true; }
    }

    public void car23buy()
    {
        if (valuta >= cena23)
        { 
            car23 = 1;
            ObscuredPrefs.SetInt("car23", car23);
            valuta -= cena23;
            ObscuredPrefs.SetInt("valuta", valuta);
            Obnovlenie();
            Social.ReportProgress("ACHIEVEMENT_CAR_BOUGHT_ID", 100.0f, (success) => { });
        }
        else
        { panelerror.gameObject.active = true; }
    }

    public void car24buy()
    {
        if (valuta >= cena24)
        { 
            car24 = 1;
            ObscuredPrefs.SetInt("car24", car24);
            valuta -= cena24;
            ObscuredPrefs.SetInt("valuta", valuta);
            Obnovlenie();
            Social.ReportProgress("ACHIEVEMENT_CAR_BOUGHT_ID", 100.0f, (success) => { });
        }
        else
        { panelerror.gameObject.active = true; }
    }

    /// <summary>
    /// Buys car 25, the third car whose stored flag makes Obnovlenie report the special-car
    /// achievement.
    /// </summary>
    public void car25buy()
    {
        if (valuta >= cena25)
        { 
            car25 = 1;
            ObscuredPrefs.SetInt("car25", car25);
            valuta -= cena25;
            ObscuredPrefs.SetInt("valuta", valuta);
            Obnovlenie();
            Social.ReportProgress("ACHIEVEMENT_CAR_BOUGHT_ID", 100.0f, (success) => { });
        }
        else { panelerror.gameObject.active = true; }
    }

    /// <summary>
    /// Buys the last car. Its refresh reads zamok[25], so zamok needs 26 entries before this car
    /// can be bought without an exception.
    /// </summary>
    public void car26buy()
    {
        if (valuta >= cena26)
        { 
            car26 = 1;
            ObscuredPrefs.SetInt("car26", car26);
            valuta -= cena26;
            ObscuredPrefs.SetInt("valuta", valuta);
            Obnovlenie();
            Social.ReportProgress("ACHIEVEMENT_CAR_BOUGHT_ID", 100.0f, (success) => { });
        }
        else { panelerror.gameObject.active = true; }
    }

    /// <summary>
    /// Unity calls this once before the first frame. It restores ownership from earlier sessions,
    /// then refreshes the screen.
    /// </summary>
    void Start()
    {
        // ObscuredPrefs.GetInt returns 0 for a key that has never been set, so a new player starts
        // with every car not owned.
        car1 = ObscuredPrefs.GetInt("car1");
        car2 = ObscuredPrefs.GetInt("car2");
        car3 = ObscuredPrefs.GetInt("car3");
        car4 = ObscuredPrefs.GetInt("car4");
        car5 = ObscuredPrefs.GetInt("car5");
        car6 = ObscuredPrefs.GetInt("car6");
        car7 = ObscuredPrefs.GetInt("car7");
        car8 = ObscuredPrefs.GetInt("car8");
        car9 = ObscuredPrefs.GetInt("car9");
        car10 = ObscuredPrefs.GetInt("car10");
        car11 = ObscuredPrefs.GetInt("car11");
        car12 = ObscuredPrefs.GetInt("car12");
        car13 = ObscuredPrefs.GetInt("car13");
        car14 = ObscuredPrefs.GetInt("car14");
        car15 = ObscuredPrefs.GetInt("car15");
        car16 = ObscuredPrefs.GetInt("car16");
        car17 = ObscuredPrefs.GetInt("car17");
        car18 = ObscuredPrefs.GetInt("car18");
        car19 = ObscuredPrefs.GetInt("car19");
        car20 = ObscuredPrefs.GetInt("car20");
        car21 = ObscuredPrefs.GetInt("car21");
        car22 = ObscuredPrefs.GetInt("car22");
        car23 = ObscuredPrefs.GetInt("car23");
        car24 = ObscuredPrefs.GetInt("car24");
        car25 = ObscuredPrefs.GetInt("car25");
        car26 = ObscuredPrefs.GetInt("car26");

        // valuta is not loaded above, because Obnovlenie reads it from storage along with the
        // flags.
        Obnovlenie();
    }
    /// <summary>
    /// Brings the balance and the lock and button visibility in line with what is stored. It only
    /// ever switches objects off and never back on, so a hidden lock stays hidden even if a key
    /// later changes back from 1.
    /// </summary>
    public void Obnovlenie()
    {
        // Reloads the balance from storage, so any unsaved change to valuta is lost at this point.
        // A key that has never been set gives 0.
        valuta = ObscuredPrefs.GetInt("valuta");

            // The check is for exactly 1. A stored value of 0 or any other number leaves the lock
            // and button visible.
            if (ObscuredPrefs.GetInt("car1") == 1)
            {
                // Hides the lock overlay for car 1 through the deprecated active property, which
                // sets the same state as SetActive(false).
                zamok[0].gameObject.active = false;
                but1.gameObject.active = false;
            }

            if (ObscuredPrefs.GetInt("car2") == 1)
            {
                zamok[1].gameObject.active = false;
                but2.gameObject.active = false;
            }

            if (ObscuredPrefs.GetInt("car3") == 1)
            {
                zamok[2].gameObject.active = false;
                but3.gameObject.active = false;
            }

            if (ObscuredPrefs.GetInt("car4") == 1)
            {
                zamok[3].gameObject.active = false;
                but4.gameObject.active = false;
            }

            if (ObscuredPrefs.GetInt("car5") == 1)
            {
                zamok[4].gameObject.active = false;
                but5.gameObject.active = false;
            }

            if (ObscuredPrefs.GetInt("car6") == 1)
            {
                zamok[5].gameObject.active = false;
                but6.gameObject.active = false;
            }

            // The special-car achievement is reported every time this method runs while car 7 is
            // owned, which includes each Start and each later purchase, not only the moment of
            // buying.
            if (ObscuredPrefs.GetInt("car7") == 1)
            {
                zamok[6].gameObject.active = false;
                but7.gameObject.active = false;
                // Reports completion with the result ignored. Reporting an already completed
                // achievement again is harmless in the Social API's model, since progress is
                // already 100.
                Social.ReportProgress("ACHIEVEMENT_SPECIAL_CAR_ID", 100.0f, (success) => { });
            }

            // Car 8 reports the same special-car achievement as car 7, so owning either one is
            // enough to complete it.
            if (ObscuredPrefs.GetInt("car8") == 1)
            {
                zamok[7].gameObject.active = false;
                but8.gameObject.active = false;
                Social.ReportProgress("ACHIEVEMENT_SPECIAL_CAR_ID", 100.0f, (success) => { });
            }

            // Cars without a special achievement only have their lock and button hidden here.
            // Their purchase achievement is reported by carNbuy instead.
            if (ObscuredPrefs.GetInt("car9") == 1)
            {
                zamok[8].gameObject.active = false;
                but9.gameObject.active = false;
            }

            if (ObscuredPrefs.GetInt("car10") == 1)
            {
                zamok[9].gameObject.active = false;
                but10.gameObject.active = false;
            }

            if (ObscuredPrefs.GetInt("car11") == 1)
            {
                zamok[10].gameObject.active = false;
                but11.gameObject.active = false;
            }

            if (ObscuredPrefs.GetInt("car12") == 1)
            {
                zamok[11].gameObject.active = false;
                but12.gameObject.active = false;
            }

            if (ObscuredPrefs.GetInt("car13") == 1)
            {
                zamok[12].gameObject.active = false;
                but13.gameObject.active = false;
            }

            // Car 14 follows the same pattern, hiding zamok[13] and but14.
            if (ObscuredPrefs.GetInt("car14") == 1)
            {
                zamok[13].gameObject.active = false;
                but14.gameObject.active = false;

            }

            if (ObscuredPrefs.GetInt("car15") == 1)
            {
                zamok[14].gameObject.active = false;
                but15.gameObject.active = false;
            }

            if (ObscuredPrefs.GetInt("car16") == 1)
            {
                zamok[15].gameObject.active = false;
                but16.gameObject.active = false;
            }

            if (ObscuredPrefs.GetInt("car17") == 1)
            {
                zamok[16].gameObject.active = false;
                but17.gameObject.active = false;
            }

            if (ObscuredPrefs.GetInt("car18") == 1)
            {
                zamok[17].gameObject.active = false;
                but18.gameObject.active = false;
            }

            if (ObscuredPrefs.GetInt("car19") == 1)
            {
                zamok[18].gameObject.active = false;
                but19.gameObject.active = false;
            }

            if (ObscuredPrefs.GetInt("car20") == 1)
            {
                zamok[19].gameObject.active = false;
                but20.gameObject.active = false;
            }

            if (ObscuredPrefs.GetInt("car21") == 1)
            {
                zamok[20].gameObject.active = false;
                but21.gameObject.active = false;
            }

            if (ObscuredPrefs.GetInt("car22") == 1)
            {
                zamok[21].gameObject.active = false;
                but22.gameObject.active = false;
            }

            if (ObscuredPrefs.GetInt("car23") == 1)
            {
                zamok[22].gameObject.active = false;
                but23.gameObject.active = false;
            }

            if (ObscuredPrefs.GetInt("car24") == 1)
            {
                zamok[23].gameObject.active = false;
                but24.gameObject.active = false;
            }

            // Car 25 is the third and last car that reports the special-car achievement while
            // owned.
            if (ObscuredPrefs.GetInt("car25") == 1)
            {
                zamok[24].gameObject.active = false;
                but25.gameObject.active = false;
                // The same achievement ID as for cars 7 and 8, reported again on each refresh
                // while car 25 is owned.
                Social.ReportProgress("ACHIEVEMENT_SPECIAL_CAR_ID", 100.0f, (success) => { });
            }

            // The last car uses the highest index, zamok[25], and runs only when car 26 is stored
            // as owned.
            if (ObscuredPrefs.GetInt("car26") == 1)
            {
                zamok[25].gameObject.active = false;
                but26.gameObject.active = false;
            }
    }
}
