using UnityEngine;

/// <summary>
/// Holds one lock image per level (16 levels); the menus hide one per reached level.
/// </summary>
public class levelSelectionis : MonoBehaviour {

    public GameObject[] locksimg;
}
