using UnityEngine;

/// <summary>
/// On each player car: check stays true while the car touches something, and timeManager adds its
/// penalty for every frame of it.
/// </summary>
public class collisiondetectionscript : MonoBehaviour {

    public bool check;

    void OnCollisionEnter(Collision collision)
    {
        check = true;
    }

    void OnCollisionExit(Collision collision)
    {
        check = false;
    }
}
