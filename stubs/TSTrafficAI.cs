// Stand-in for the traffic AI asset: in place of its route-following, the scene sets steering, brake and
// throttle, and each frame it asks for the speed and hands those values on.
using UnityEngine;

public class TSTrafficAI : MonoBehaviour
{
    public delegate void UpdateAIDelegate(float steering, float brake, float throttle, bool isUpSideDown);
    public delegate void CarSpeedDelegate(out float carSpeed);

    public UpdateAIDelegate OnUpdateAI;
    public CarSpeedDelegate UpdateCarSpeed;
    public float steering, brake, throttle;
    public float speed;

    void Update()
    {
        UpdateCarSpeed(out speed);
        OnUpdateAI(steering, brake, throttle, false);
    }
}
