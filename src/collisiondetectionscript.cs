using UnityEngine;

/// <summary>
/// On each player car: check stays true while the car touches something, and timeManager adds its
/// penalty for every frame of it. Entering the goal marker finishes the stage.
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

    /// <summary>
    /// Ends the stage once, as timeManager.timeoverfun ends it on time-out; pause and time-over
    /// clear levelcompltchk first.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        gamecntroler game = GameObject.Find("gamecontroller").GetComponent<gamecntroler>();
        if (other.gameObject != game.trigringobj || !game.levelcompltchk)
        {
            return;
        }
        game.timemangerobj.GetComponent<timeManager>().pause = true;
        game.levelcompltchk = false;
        game.ScaleChangetoZero();
        game.Main_player.GetComponent<Rigidbody>().isKinematic = true;
        game.levelscompletlist = true;
        game.Endfuntion();
        if (PlayerPrefs.GetInt("levelConditions") == 10)
        {
            game.levleallgamecomplet.SetActive(true);
        }
        else
        {
            game.levlecompletedialog.SetActive(true);
        }
    }
}
