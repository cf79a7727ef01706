/*
 * Each physics step sets equal and opposite wheel forces from their compression difference: 0.3
 * and 0.1 give 1200 and -1200.
 */
using UnityEngine;

public class TSAntiRollBar:MonoBehaviour
{
	public TSSimpleCar_Wheel wheel1;
	public TSSimpleCar_Wheel wheel2;
	public float coefficient = 6000;



	void FixedUpdate(){
        float force = (wheel1.compression - wheel2.compression) * coefficient;
        wheel1.AntiRollBarForce = force;
       wheel2.AntiRollBarForce = -force;
    }

}
