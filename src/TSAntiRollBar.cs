/*
 * Each physics step pushes equal and opposite forces onto two wheels in proportion to their
 * compression difference; for example, 0.2 against 0.1 with coefficient 6000 gives +600 and -600.
 */
using UnityEngine;

public class TSAntiRollBar : MonoBehaviour {

    public TSSimpleCar_Wheel wheel1;
	public TSSimpleCar_Wheel wheel2;

	public float coefficient = 6000;


	private void FixedUpdate () 
	{
        float compressionDifference = wheel1.compression - wheel2.compression;

        float force = compressionDifference * coefficient;

        wheel1.AntiRollBarForce = force;
        wheel2.AntiRollBarForce = -force;

	}

}
