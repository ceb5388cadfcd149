// Stand-in for the traffic car's wheel asset: its compression and the anti-roll bar force put on it.
using UnityEngine;

public class TSSimpleCar_Wheel : MonoBehaviour
{
    public float compression;
    public float AntiRollBarForce;
}
