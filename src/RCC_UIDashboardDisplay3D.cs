/*
 * Polls the attached RCC_DashboardInputs about every 0.04 seconds in a coroutine and recolours
 * assigned materials to mirror the car's warning, park, headlight and indicator states. Each lamp
 * goes black when off and lit when on.
 */
using System.Collections;
using UnityEngine;

[AddComponentMenu("BoneCracker Games/Realistic Car Controller/UI/Dashboard Displayer")]
[RequireComponent(typeof(RCC_DashboardInputs))]
public class RCC_UIDashboardDisplay3D : MonoBehaviour
{
    private RCC_Settings RCCSettingsInstance;
    /// <summary>
    /// Looks up RCC_Settings.Instance on first read, then reuses the cached reference.
    /// </summary>
    private RCC_Settings RCCSettings
    {
        get
        {
            if (RCCSettingsInstance == null)
            {
                RCCSettingsInstance = RCC_Settings.Instance;
            }

            return RCCSettingsInstance;
        }
    }

    public RCC_DashboardInputs inputs;

    /// <summary>
    /// Colours are written to the referenced Material itself, so every renderer sharing it changes
    /// together.
    /// </summary>
    public Material Park;
    public Material Headlights;
    public Material leftIndicator;
    public Material rightIndicator;
    public Material WarB;


    private void Start()
    {
        StartCoroutine("LateDisplay");
    }

    private void OnEnable()
    {
        // Stopping first keeps re-enabling from stacking a second loop beside one still running.
        StopAllCoroutines();
        StartCoroutine("LateDisplay");
    }

    private IEnumerator LateDisplay()
    {
        while (true)
        {
            // 0.04 seconds gives about 25 refreshes per second; WaitForSeconds runs on scaled
            // time, so a time scale of zero halts updates.
            yield return new WaitForSeconds(0.04f);

            if(WarB)
            WarB.color = inputs.WarBenz ? Color.red : Color.black;

            if (Park)
                Park.color = inputs.Park ? Color.red : Color.black;
            
           
            
            if (Headlights)
                Headlights.color = inputs.Headlights ? Color.blue : Color.black;

            // Both materials must be assigned, otherwise neither indicator is updated.
            if (leftIndicator && rightIndicator)
            {
                switch (inputs.indicators)
                {
                    case RCC_CarControllerV3.IndicatorsOn.Left:

                        leftIndicator.color = Color.green;
                        rightIndicator.color = Color.black;

                        break;
                    case RCC_CarControllerV3.IndicatorsOn.Right:

                        leftIndicator.color = Color.black;
                        rightIndicator.color = Color.green;

                        break;
                    // Hazard mode lights both sides green.
                    case RCC_CarControllerV3.IndicatorsOn.All:

                        leftIndicator.color = Color.green;
                        rightIndicator.color = Color.green;

                        break;
                    case RCC_CarControllerV3.IndicatorsOn.Off:

                        leftIndicator.color = Color.black;
                        rightIndicator.color = Color.black;

                        break;
                }
            }
        }
    }


}
