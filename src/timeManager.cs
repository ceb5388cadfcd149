/*
 * Counts the elapsed level time on screen as mm:ss and derives a 0–3 star rating from it each
 * frame while pause is false. Each frame adds deltaTime, plus 2.5 in every frame where the
 * selected car's collision script reports check, so collisions push the rating down. Past 200 s it
 * calls timeoverfun, which shows the time-over dialog through the scene's gamecntroler and freezes
 * the game. The star bands and the time-over check apply only while gamecntroler.timeoverchk is
 * true.
 */
using UnityEngine;
using UnityEngine.UI;

public class timeManager : MonoBehaviour
{

	public Text timer;
    public float settime;
    public float ThirdStarTime;
    public float SecondStarTime;
    public float firstStarTime;
    public int star = 3;
    public float LevelTime = 100f;
    /// <summary>
    /// Nothing is counted while this is true, and true is its starting value.
    /// </summary>
    public bool pause = true;

    public timeManager(float levelT)
    {
        LevelTime = levelT;
    }

    void Start()
    {
		
    }		
	// Update is called once per frame
	void Update () {


        if (!pause)
        {

            // star is reset to 3 every frame and then lowered by the band LevelTime falls in. With
            // thresholds 30, 60 and 90, a LevelTime of 45 gives 2, 75 gives 1 and 95 gives 0; a
            // value exactly on a threshold matches no band and stays 3.
            star = 3;
            if (LevelTime > firstStarTime && LevelTime < SecondStarTime && GameObject.Find("gamecontroller").GetComponent<gamecntroler>().timeoverchk)
            {
                star = 2;

            }
            if (LevelTime > SecondStarTime && LevelTime < ThirdStarTime && GameObject.Find("gamecontroller").GetComponent<gamecntroler>().timeoverchk)
            {
                star = 1;

            }
            if (LevelTime > ThirdStarTime && GameObject.Find("gamecontroller").GetComponent<gamecntroler>().timeoverchk)
            {
                star = 0;

            }
            // Once the time passes 200 s the level also ends. timeoverfun clears timeoverchk, so
            // this check and the star bands stop matching on later frames.
            if (LevelTime > 200f && GameObject.Find("gamecontroller").GetComponent<gamecntroler>().timeoverchk)
            {
                star = 0;
                timeoverfun();
            }


            // carsno picks the car object to look up, with 0 to 4 mapping to "Sport Coupe 1" to
            // "Sport Coupe 5"; any other value adds no penalty.
            if (GameManager.instance.carsno == 0)
            {

                if (GameObject.Find("Sport Coupe 1").GetComponent<collisiondetectionscript>().check)
                {
                    LevelTime += 2.5f;
                }
            }
            else if (GameManager.instance.carsno == 1)
            {
                if (GameObject.Find("Sport Coupe 2").GetComponent<collisiondetectionscript>().check)
                {
                    LevelTime += 2.5f;
                }

            }
            else if (GameManager.instance.carsno == 2)
            {
                if (GameObject.Find("Sport Coupe 3").GetComponent<collisiondetectionscript>().check)
                {
                    LevelTime += 2.5f;
                }

            }
            else if (GameManager.instance.carsno == 3)
            {
                if (GameObject.Find("Sport Coupe 4").GetComponent<collisiondetectionscript>().check)
                {
                    LevelTime += 2.5f;
                }

            }
            else if (GameManager.instance.carsno == 4)
            {
                if (GameObject.Find("Sport Coupe 5").GetComponent<collisiondetectionscript>().check)
                {
                    LevelTime += 2.5f;
                }

            }

            LevelTime += Time.deltaTime;
            // For example, a LevelTime of 125.7 gives 2 minutes and 5 seconds, shown as "02:05".
            float minutes = Mathf.FloorToInt(LevelTime / 60);
            float seconds = Mathf.FloorToInt(LevelTime % 60);
            timer.text = string.Format("{0:00}:{1:00}", minutes, seconds);
        }
    }


    /// <summary>
    /// Ends the level through gamecntroler: it clears the level-complete, time-over, game-over and
    /// pause flags, makes the player's Rigidbody kinematic so physics no longer moves it, and shows
    /// the time-over dialog. Setting timeScale to 0 makes deltaTime 0, so the clock stops adding to
    /// LevelTime.
    /// </summary>
    void timeoverfun()
    {
        AdsManager.Instance.showUnityApplovinAdmob();
        AdsManager.Instance.showBanner();
        GameObject.Find("gamecontroller").GetComponent<gamecntroler>().ScaleChangetoZero();
        AudioListener.pause = true;
        GameObject.Find("gamecontroller").GetComponent<gamecntroler>().levelcompltchk = false;
        GameObject.Find("gamecontroller").GetComponent<gamecntroler>().timeoverchk = false;
        GameObject.Find("gamecontroller").GetComponent<gamecntroler>().gameoverchk = false;
        GameObject.Find("gamecontroller").GetComponent<gamecntroler>().pausechk = false;
        GameObject.Find("gamecontroller").GetComponent<gamecntroler>().Main_player.GetComponent<Rigidbody>().isKinematic = true;
        GameObject.Find("gamecontroller").GetComponent<gamecntroler>().ScaleChangetoZero();
        GameObject.Find("gamecontroller").GetComponent<gamecntroler>().timeoverdialog.SetActive(true);
        AudioListener.pause = true;

        Time.timeScale = 0;

    }
}
