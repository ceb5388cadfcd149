/*
 * Runs one driving stage. Start reads the coins and the stored stage number from PlayerPrefs,
 * picks the car by GameManager.instance.carsno, places it, enables that stage's object and sets
 * its star times, then hides the controls and starts endintro. endintro shows the controls again,
 * clears introchk and moves the goal marker trigringobj for the stage. After that, Update swaps
 * the drive and reverse images by the slider value. The button handlers pause, resume, switch
 * steering mode, toggle the camera view and reload scenes, writing the stage number back to
 * PlayerPrefs.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using EasyMobile;
using EVP;

public class gamecntroler : MonoBehaviour
{
    private StuntDetect stunter;
    public Text coins;
    public int coin;
    public GameObject Main_player;
    public GameObject[] Mainplayer;
    public GameObject[] levelsdata;
    public Text leveltext;
    public GameObject[] dumyplayer;
    public GameObject[] arrowsarray;
    public GameObject timemangerobj;
    public GameObject racebtn;
    /// <summary>
    /// True means the near follow view (distance 4, height 2); camposition flips it.
    /// </summary>
    private bool campostion;
    public GameObject timerdialog;
    /// <summary>
    /// Set per stage in Start, from 60 up to 290; stage 1 leaves it at 0.
    /// </summary>
    private float leveltime;
    /// <summary>
    /// These four flags start true in Start and resume_game and are cleared by btnpause.
    /// </summary>
    public bool timeoverchk;
    public bool levelcompltchk;
    public bool gameoverchk;
    /// <summary>
    /// Gates btnpause, so a second press does nothing until resume_game sets it back.
    /// </summary>
    public bool pausechk;
    public GameObject btntouch;
    public GameObject btnsteering;
    public GameObject handbrakis;
    public GameObject imrdrive;
    public GameObject imgreverse;
    public Slider slidervalget;
    public GameObject transparentobj;
    public GameObject brakebtn;
    RCCCarControllerV2 rcccontroller;
    /// <summary>
    /// Endfuntion acts only while this is true and then clears it; Start sets it false.
    /// </summary>
    public bool levelscompletlist;

    public GameObject rccmaincamera;
    public GameObject leftbtn;
    public GameObject rateusdilog;
    public GameObject rightbtn;
    public GameObject sliderobjis;
    public GameObject geardriveoptn;
    public GameObject steeringoptn;
    public GameObject breakoptn;
    public GameObject camobjis;
    /// <summary>
    /// Set true in endintro just before its stage checks, so their levelstartchk tests always pass.
    /// </summary>
    bool levelstartchk;
    public GameObject pausedialog;
    public GameObject gameoverdialog;
    public GameObject levlecompletedialog;
    public GameObject levleallgamecomplet;
    public GameObject timeoverdialog;
    public GameObject trigringobj;
    int playerindex;
    public GameObject pausebtn;
    float stuntEndTime = -1;
    int levelno;
    bool lavalreplycompltchk=true;
    /// <summary>
    /// True until endintro runs; while it is true, Update leaves the drive buttons alone.
    /// </summary>
    bool introchk=true;
    /// <summary>
    /// True while the controls are shown (ScaleChangetoOne) and false while they are hidden
    /// (ScaleChangetoZero); Update reshows racebtn and brakebtn only while it is true.
    /// </summary>
    bool scalone = true;


    // Use this for initialization

    void Start()
    {
       
        // A missing "coin" key reads as 0.
        coin = PlayerPrefs.GetInt("coin");
        coins.text = "" + coin;
        campostion = true;
        levelscompletlist = false;
        // This value picks the stage block below. Only 1 through 10 match; any other value leaves
        // no level object enabled and the star times as the scene set them.
        levelno = PlayerPrefs.GetInt("levelConditions");
        // Mainplayer holds one car per choice, and the GameManager index must be inside its
        // bounds.
        Main_player = Mainplayer[GameManager.instance.carsno];
        rcccontroller = Main_player.GetComponent<RCCCarControllerV2>();
        // Physics is on here; btnpause makes the body kinematic and resume_game turns physics back
        // on.
        Main_player.GetComponent<Rigidbody>().isKinematic = false;
        Main_player.SetActive(true);
        rccmaincamera.GetComponent<VehicleCameraController>().target = Main_player.transform;
        rccmaincamera.GetComponent<VehicleCameraController>().smoothFollowSettings.distance = 4f;
        rccmaincamera.GetComponent<VehicleCameraController>().smoothFollowSettings.height = 2f;
        timeoverchk = true;
        levelcompltchk = true;
        gameoverchk = true;
        AdsManager.Instance.hideBanner();
        pausechk = true;
        // introchk starts true and only the coroutine clears it, so this branch always runs on
        // the first Start.
        if (introchk)
        {
            ScaleChangetoZero();
            // This 4-unit shift on x is overwritten for stages 1 through 10, whose blocks below
            // set an absolute position.
            Main_player.transform.position = new Vector3(Main_player.transform.position.x - 4f, Main_player.transform.position.y, Main_player.transform.position.z);
            sliderobjis.SetActive(false);
            // Started by name with zero delay, so the coroutine runs to its first yield now and
            // resumes on a later frame, after the stage block below has placed the car.
            StartCoroutine("endintro", 0f);
        }

        if (levelno == 1)
        {
            leveltext.text = "1";
            Main_player.transform.position = new Vector3(-181.25f, 0.0f, -180.49f);
            Main_player.transform.rotation = Quaternion.Euler(0f, 1.4493f, 0f);
            // levelsdata is indexed by stage number minus one.
            levelsdata[0].SetActive(true);
            // Each stage hands timeManager three rising thresholds, here 60, 80 and 100.
            timemangerobj.GetComponent<timeManager>().firstStarTime = 60;
            timemangerobj.GetComponent<timeManager>().SecondStarTime = 80;
            timemangerobj.GetComponent<timeManager>().ThirdStarTime = 100;

        }

        if (levelno == 2)
        {
            leveltime = 60;
            leveltext.text = "2";
            Main_player.transform.position = new Vector3(-185.43f, 0.0f, -180.38f);
            Main_player.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
            levelsdata[1].SetActive(true);
            timemangerobj.GetComponent<timeManager>().firstStarTime = 60;
            timemangerobj.GetComponent<timeManager>().SecondStarTime = 70;
            timemangerobj.GetComponent<timeManager>().ThirdStarTime = 90;

        }


        if (levelno == 3)
        {
            leveltime = 80;
            leveltext.text = "3";
            Main_player.transform.position = new Vector3(-113.0f, 0.0f, -174.7f);
            Main_player.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
            // Stages 3 and 4 also turn off the previous stage's object; the other stages only turn
            // their own on.
            levelsdata[1].SetActive(false);
            levelsdata[2].SetActive(true);
            timemangerobj.GetComponent<timeManager>().firstStarTime = 60;
            timemangerobj.GetComponent<timeManager>().SecondStarTime = 70;
            timemangerobj.GetComponent<timeManager>().ThirdStarTime = 90;

        }

        if (levelno == 4)
        {
            leveltime = 120;
            leveltext.text = "4";
            Main_player.transform.position = new Vector3(-186.7f, 0.0f, -175.33f);
            Main_player.transform.rotation = Quaternion.Euler(0f, 0f, 0f);
            levelsdata[2].SetActive(false);
            levelsdata[3].SetActive(true);
            timemangerobj.GetComponent<timeManager>().firstStarTime = 60;
            timemangerobj.GetComponent<timeManager>().SecondStarTime = 70;
            timemangerobj.GetComponent<timeManager>().ThirdStarTime = 100;

        }

        if (levelno == 5)
        {
            leveltime = 140;
            leveltext.text = "5";
            Main_player.transform.position = new Vector3(-112.69f, 0.0f, -183.23f);
            Main_player.transform.rotation = Quaternion.Euler(0f, -51.7787f, 0f);
            levelsdata[4].SetActive(true);
            timemangerobj.GetComponent<timeManager>().firstStarTime = 60;
            timemangerobj.GetComponent<timeManager>().SecondStarTime = 80;
            timemangerobj.GetComponent<timeManager>().ThirdStarTime = 100;

        }
        if (levelno == 6)
        {
            leveltime = 180;
            leveltext.text = "6";
            Main_player.transform.position = new Vector3(-110.56f, 0.0f, -184.83f);
            Main_player.transform.rotation = Quaternion.Euler(0f, -54.1771f, 0f);
            levelsdata[5].SetActive(true);
            timemangerobj.GetComponent<timeManager>().firstStarTime = 60;
            timemangerobj.GetComponent<timeManager>().SecondStarTime = 80;
            timemangerobj.GetComponent<timeManager>().ThirdStarTime = 100;
        }

        // Each block is a separate equality test, so their order (8 before 7) does not change
        // which one runs.
        if (levelno == 8)
        {
            leveltime = 290;
            leveltext.text = "8";
            Main_player.transform.position = new Vector3(-189.47f, 0.0f, -184.13f);
            Main_player.transform.rotation = Quaternion.Euler(0f, 0.9506f, 0f);
            levelsdata[7].SetActive(true);
            timemangerobj.GetComponent<timeManager>().firstStarTime = 90;
            timemangerobj.GetComponent<timeManager>().SecondStarTime = 100;
            timemangerobj.GetComponent<timeManager>().ThirdStarTime = 120;
        }
        if (levelno==7)
            {
            leveltime =200;
            leveltext.text = "7";
            Main_player.transform.position = new Vector3(-110.51f, 0.0f, -168.21f);
            Main_player.transform.rotation = Quaternion.Euler(0f, -90.9784f, 0f);
            levelsdata[6].SetActive(true);
            timemangerobj.GetComponent<timeManager>().firstStarTime = 90;
            timemangerobj.GetComponent<timeManager>().SecondStarTime = 100;
            timemangerobj.GetComponent<timeManager>().ThirdStarTime = 120;

        }
        if (levelno == 9)
        {
            leveltime = 220;
            leveltext.text = "9";
            Main_player.transform.position = new Vector3(-188.56f, 0f, -166.331f);
            Main_player.transform.rotation = Quaternion.Euler(0f, 90.9453f, 0f);
            levelsdata[8].SetActive(true);
            timemangerobj.GetComponent<timeManager>().firstStarTime = 90;
            timemangerobj.GetComponent<timeManager>().SecondStarTime = 100;
            timemangerobj.GetComponent<timeManager>().ThirdStarTime = 120;
        }

        if(levelno==10)
        {
            leveltime = 240;
            leveltext.text = "10";
            // Stage 10 starts at the same position and heading as stage 9.
            Main_player.transform.position = new Vector3(-188.56f, 0f, -166.331f);
            Main_player.transform.rotation = Quaternion.Euler(0f, 90.9453f, 0f);
            levelsdata[9].SetActive(true);
            timemangerobj.GetComponent<timeManager>().firstStarTime = 100;
            timemangerobj.GetComponent<timeManager>().SecondStarTime = 120;
            timemangerobj.GetComponent<timeManager>().ThirdStarTime = 140;
        }

        // Turning the controller off and on makes Unity call its OnDisable and OnEnable, if it
        // defines them, after the target and follow settings above are set.
        rccmaincamera.GetComponent<VehicleCameraController>().enabled = false;
        rccmaincamera.GetComponent<VehicleCameraController>().enabled = true;
    }


    /// <summary>
    /// Ends the intro. It shows the controls, clears introchk so Update starts refreshing the
    /// drive buttons, and moves the goal marker for the stage.
    /// </summary>
    IEnumerator endintro(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        rccmaincamera.SetActive(true);
        introchk = false;
        // Set before the checks below, so each of their levelstartchk tests is true.
        levelstartchk = true;
        ScaleChangetoOne();


        // Each stage moves trigringobj to its goal point; stage 1 alone does not reset the camera
        // target or reactivate the car, which Start already did.
        if (levelno == 1)
        {
            // AudioListener.pause is global and lasts across scene loads, so clearing it here
            // undoes the pause that btnmainmenu and replay_game set before loading.
            AudioListener.pause = false;
            trigringobj.transform.position = new Vector3(-113.61f, 0.14f, -183.07f);
        }
        if (levelno == 2 && levelstartchk == true)
        {
            AudioListener.pause = false;
            rccmaincamera.GetComponent<VehicleCameraController>().target = Main_player.transform;
            Main_player.SetActive(true);
            trigringobj.transform.position = new Vector3(-113.64f, 0.14f, -178.67f);

        }
        if (levelno == 3 && levelstartchk == true)
        {
            Main_player.SetActive(true);
            AudioListener.pause = false;
            rccmaincamera.GetComponent<VehicleCameraController>().target = Main_player.transform;
            trigringobj.transform.position = new Vector3(-112.51f, 0.14f, -165.4f);


        }
        if (levelno == 4 && levelstartchk == true)
        {

            Main_player.SetActive(true);
            AudioListener.pause = false;
            rccmaincamera.GetComponent<VehicleCameraController>().target = Main_player.transform;
            trigringobj.transform.position = new Vector3(-111.74f, 0.14f, -178.45f);
        }

        if (levelno == 5 && levelstartchk == true)
        {
            Main_player.SetActive(true);
            AudioListener.pause = false;
            rccmaincamera.GetComponent<VehicleCameraController>().target = Main_player.transform;
            trigringobj.transform.position = new Vector3(-187.68f, 0.14f, -181.14f);

        }

        if (levelno == 6 && levelstartchk == true)
        {
            Main_player.SetActive(true);
            AudioListener.pause = false;
            rccmaincamera.GetComponent<VehicleCameraController>().target = Main_player.transform;
            trigringobj.transform.position = new Vector3(-169.5f, 0.14f, -148.6f);
        }
        if (levelno == 7 && levelstartchk == true)
        {

            Main_player.SetActive(true);
            AudioListener.pause = false;
            rccmaincamera.GetComponent<VehicleCameraController>().target = Main_player.transform;
            trigringobj.transform.position = new Vector3(-186.39f, 0.14f, -152.55f);
        }

        if (levelno == 8 && levelstartchk == true)
        {
            Main_player.SetActive(true);
            AudioListener.pause = false;
            rccmaincamera.GetComponent<VehicleCameraController>().target = Main_player.transform;
            trigringobj.transform.position = new Vector3(-111.35f, 0.14f, -148.61f);

        }
        if (levelno == 9 && levelstartchk == true)
        {
            Main_player.SetActive(true);
            AudioListener.pause = false;
            rccmaincamera.GetComponent<VehicleCameraController>().target = Main_player.transform;
            trigringobj.transform.position = new Vector3(-149.59f, 0.14f, -165.48f);
        }

        if (levelno == 10 && levelstartchk == true)
        {
            Main_player.SetActive(true);
            AudioListener.pause = false;
            rccmaincamera.GetComponent<VehicleCameraController>().target = Main_player.transform;
            trigringobj.transform.position = new Vector3(-124.59f, 0.14f, -184.73f);
        }

        AdsManager.Instance.hideBanner();
    }
    /// <summary>
    /// Flips GameManager.instance.setingchose and swaps the steering controls. When it was true, it
    /// shows btnsteering with the left and right buttons and turns off wheel and accelerometer
    /// steering; when it was false, it shows btntouch and hides left and right. The flag is stored
    /// on GameManager, so ScaleChangetoOne later shows the same set.
    /// </summary>
    public void btnchoseoptn()
    {
        if (GameManager.instance.setingchose == true)
        {
            btnsteering.SetActive(true);
            btntouch.SetActive(false);
            rcccontroller.steeringWheelControl = false;
            rcccontroller.useAccelerometerForSteer=false;
            // Slightly smaller than the 0.8 that ScaleChangetoOne uses for these buttons.
            leftbtn.transform.localScale = new Vector3(0.7628521f, 0.7628521f, 0.7628521f);
            rightbtn.transform.localScale = new Vector3(0.7628521f, 0.7628521f, 0.7628521f);
            leftbtn.SetActive(true);
            rightbtn.SetActive(true);
            GameManager.instance.setingchose = false;
        }
        else
        {
            btnsteering.SetActive(false);
            btntouch.SetActive(true);
            leftbtn.SetActive(false);
            rightbtn.SetActive(false);
            GameManager.instance.setingchose = true;
        }
    }

    void tansparenimg()
    {
        transparentobj.SetActive(true);
    }


    // Update is called once per frame
    void Update()
    {
        // Landscape is forced again on every frame.
        Screen.orientation = ScreenOrientation.LandscapeLeft;
        // The slider sign picks the image: a value at or below 0 shows imrdrive and above 0 shows
        // imgreverse, so 0.3 shows reverse. Both branches also need scalone, so hidden controls
        // are not shown again during a pause or a scene exit.
        if (introchk==false)
        {
            if (slidervalget.value <= 0f && scalone)
            {
                racebtn.SetActive(true);
                imrdrive.SetActive(true);
                imgreverse.SetActive(false);
                brakebtn.SetActive(true);
                racebtn.transform.localScale = new Vector3(1f, 1f, 1f);
                brakebtn.transform.localScale = new Vector3(1f, 1f, 1f);
            }
            else if (slidervalget.value > 0f && scalone)
            {
                imrdrive.SetActive(false);
                imgreverse.SetActive(true);
                racebtn.SetActive(true);
                brakebtn.SetActive(true);
                racebtn.transform.localScale = new Vector3(1f, 1f, 1f);
                brakebtn.transform.localScale = new Vector3(1f, 1f, 1f);
            }
        }
    }

    /// <summary>
    /// Shows the driving controls and restores the scale of each one, undoing ScaleChangetoZero;
    /// endintro and resume_game call it.
    /// </summary>
    public void ScaleChangetoOne()
    {
        racebtn.SetActive(true);
        brakebtn.SetActive(true);
        leftbtn.SetActive(true);
        rightbtn.SetActive(true);
        // Lets Update go back to refreshing the drive buttons.
        scalone = true;
        timerdialog.SetActive(true);
        pausebtn.SetActive(true);
        handbrakis.SetActive(true);
        racebtn.transform.localScale = new Vector3(1f, 1f, 1f);
        brakebtn.transform.localScale = new Vector3(1f, 1f, 1f);
        leftbtn.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        rightbtn.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        pausebtn.transform.localScale = new Vector3(1.312426f, 1.312426f, 1.312426f);
        handbrakis.transform.localScale = new Vector3(1.254081f, 1.180299f, 1.180299f);
        geardriveoptn.SetActive(true);
        breakoptn.SetActive(true);
        camobjis.SetActive(true);
        // setingchose true shows btntouch; false shows btnsteering with left and right, which
        // matches what btnchoseoptn leaves after a press.
        if (GameManager.instance.setingchose)
        {
            btnsteering.SetActive(false);
            btntouch.SetActive(true);
        }
        else
        {
            btnsteering.SetActive(true);
            rcccontroller.steeringWheelControl = false;
            btntouch.SetActive(false);
            leftbtn.SetActive(true);
            rightbtn.SetActive(true);
            leftbtn.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
            rightbtn.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        }
        pausebtn.SetActive(true);
    }
    /// <summary>
    /// Hides every driving control, sets its scale to zero and clears scalone so Update stops
    /// showing racebtn and brakebtn again; Start, btnpause and btnmainmenu call it.
    /// </summary>
    public void ScaleChangetoZero()
    {
        racebtn.SetActive(false);
        brakebtn.SetActive(false);
        leftbtn.SetActive(false);
        rightbtn.SetActive(false);
        handbrakis.SetActive(false);
        scalone = false;
        timerdialog.SetActive(false);
        btnsteering.SetActive(false);
        btntouch.SetActive(false);
        pausebtn.SetActive(false);
        racebtn.transform.localScale = new Vector3(0f, 0f, 0f);
        brakebtn.transform.localScale = new Vector3(0f, 0f, 0f);
        leftbtn.transform.localScale = new Vector3(0f, 0f, 0f);
        rightbtn.transform.localScale = new Vector3(0f, 0f, 0f);
        pausebtn.transform.localScale = new Vector3(0f, 0f, 0f);
        handbrakis.transform.localScale = new Vector3(0f, 0f, 0f);
        imrdrive.SetActive(false);
        imgreverse.SetActive(false);
        geardriveoptn.SetActive(false);
        breakoptn.SetActive(false);
        camobjis.SetActive(false);
        pausebtn.SetActive(false);
    }

    /// <summary>
    /// Undoes btnpause: physics is turned back on, time scale returns to 1, and all four flags are
    /// set true so btnpause can run again; then the controls and audio return.
    /// </summary>
    public void resume_game()
    {
        AdsManager.Instance.hideBanner();
        Main_player.GetComponent<Rigidbody>().isKinematic = false;
        Time.timeScale = 1;
        gameoverchk = true;
        levelcompltchk = true;
        timeoverchk = true;
        pausechk = true;
        pausedialog.SetActive(false);
        ScaleChangetoOne();
        AudioListener.pause = false;

    }

    /// <summary>
    /// Switches between the near view (distance 4, height 2, as set in Start) and a high view
    /// (distance 5, height 12), setting the target again each time.
    /// </summary>
    public void camposition()
    {

        if (campostion == true)
        {
            rccmaincamera.GetComponent<VehicleCameraController>().target = Main_player.transform;
            rccmaincamera.GetComponent<VehicleCameraController>().smoothFollowSettings.distance = 5f;
            rccmaincamera.GetComponent<VehicleCameraController>().smoothFollowSettings.height = 12f;
            campostion = false;
        }

        else if (campostion == false)
        {
            rccmaincamera.GetComponent<VehicleCameraController>().target = Main_player.transform;
            rccmaincamera.GetComponent<VehicleCameraController>().smoothFollowSettings.distance = 4f;
            rccmaincamera.GetComponent<VehicleCameraController>().smoothFollowSettings.height = 2f;
            campostion = true;
        }

    }

    /// <summary>
    /// Runs only while pausechk is true, so repeated presses before resume_game have no effect.
    /// </summary>
    public void btnpause()
    {
         if (pausechk==true)
        {
            AdsManager.Instance.showUnityHeyzapApplovin();   
            AdsManager.Instance.showBanner();
            ScaleChangetoZero();
            // A kinematic body is not moved by physics while the game is paused.
            Main_player.GetComponent<Rigidbody>().isKinematic = true;
            AudioListener.pause = true;
            gameoverchk = false;
            levelcompltchk = false;
            timeoverchk = false;
            pausedialog.SetActive(true);
            pausechk = false;
            // A time scale of 0 halts scaled time, so physics and WaitForSeconds waits stop until
            // the scale is raised again.
            Time.timeScale = 0;
        }
    }
    /// <summary>
    /// Shows the pause dialog and freezes time after a wait counted in scaled time.
    /// </summary>
    IEnumerator pausedelly(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        pausedialog.SetActive(true);
        Time.timeScale = 0;
    }

    public void btnmainmenu()
    {
        // Reset first because WaitForSeconds in mainmenuadd counts scaled time; if time were still
        // frozen from btnpause, the one-second wait would never end.
        Time.timeScale = 1;
        AdsManager.Instance.ShowInterstitail();
        AudioListener.pause = true;
        ScaleChangetoZero();
        StartCoroutine("mainmenuadd", 1f);

    }
    /// <summary>
    /// Writes the stage number back unchanged, then loads the scene named Main_Menu.
    /// </summary>
    IEnumerator mainmenuadd(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        int current_level = PlayerPrefs.GetInt("levelConditions");
        PlayerPrefs.SetInt("levelConditions", current_level);
        Application.LoadLevel("Main_Menu");
    }
    /// <summary>
    /// Raises the stored stage by one, so 4 becomes 5, and loads build index 2. No upper limit is
    /// applied here, so past 10 the next Start matches no stage block.
    /// </summary>
    public void next_level()
    {
        AdsManager.Instance.hideBanner();
        int current_level = PlayerPrefs.GetInt("levelConditions");
        PlayerPrefs.SetInt("levelConditions", current_level+1);
        Application.LoadLevel(2);
    }

    /// <summary>
    /// Keeps the stored stage and loads build index 3; audio stays paused until the next endintro
    /// clears AudioListener.pause.
    /// </summary>
    public void replay_game()
    {
        Time.timeScale = 1f;
        AdsManager.Instance.hideBanner();
        AudioListener.pause = true;
        int current_level = PlayerPrefs.GetInt("levelConditions");
        PlayerPrefs.SetInt("levelConditions", current_level);
        Application.LoadLevel(3);

    }

    /// <summary>
    /// Unlocks the next stage only when "Level" is between 1 and 10, levelscompletlist is true, and
    /// the stage just played equals "Level". For example, Level 3 with levelConditions 3 raises
    /// Level to 4, while replaying stage 2 leaves it at 3. When the outer test passes, the flag is
    /// cleared whether or not Level changed, so a second call does nothing.
    /// </summary>
    public void Endfuntion()
    {

        if (PlayerPrefs.GetInt("Level") >= 1 && PlayerPrefs.GetInt("Level") <= 10 && levelscompletlist)
        {

            int currentlevel = PlayerPrefs.GetInt("Level");
            if (PlayerPrefs.GetInt("levelConditions") == PlayerPrefs.GetInt("Level"))
            {
                PlayerPrefs.SetInt("Level", currentlevel + 1);
            }
            levelscompletlist = false;
        }
    }
}
