using UnityEngine;

/// <summary>
/// Holds one lock image per level (16 levels); the menus hide one per reached level. A level
/// button starts its stage once the level is reached.
/// </summary>
public class levelSelectionis : MonoBehaviour {

    public GameObject[] locksimg;

    public void btnlevel(int levelno)
    {
        // The lock still shows while the level is above the highest reached one.
        if (levelno > PlayerPrefs.GetInt("Level"))
        {
            return;
        }
        PlayerPrefs.SetInt("levelConditions", levelno);
        Application.LoadLevel(3);
    }
}
