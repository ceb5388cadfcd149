using UnityEngine;

/// <summary>
/// Holds level and van object arrays; it has no behaviour of its own.
/// </summary>
public class gameplaycontrl : MonoBehaviour {
    public GameObject[] levelno;
    public GameObject[] vans;
// Use this for initialization
void Start () {
    }

// Update is called once per frame
void Update () {
	
	}
}
