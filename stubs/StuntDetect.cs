// Stand-in for the stunt detector: gamecntroler only declares a field of it.
using UnityEngine;

public class StuntDetect : MonoBehaviour
{
}
