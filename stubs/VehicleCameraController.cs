// Stand-in for the vehicle camera asset: the car it follows and how far behind and above; it draws nothing.
using UnityEngine;

namespace EVP
{
    public class VehicleCameraController : MonoBehaviour
    {
        public class SmoothFollowSettings
        {
            public float distance;
            public float height;
        }

        public Transform target;
        public SmoothFollowSettings smoothFollowSettings = new SmoothFollowSettings();
    }
}
