/*
 * Runs a level-selection screen that works like LoadingController without its loading phase. Start
 * unlocks level buttons up to the saved "Level" value and then calls levelshow, which opens the
 * levels 1–8 page after 0.001 s. nextbtnis and previousbtnis switch between the 1–8 and 9–16 pages
 * through the btnlvl16th and btnlvl8th1 coroutines. showmenu brings a hidden menu back at full
 * scale at x=0. Coroutines are started by name, so their method names must stay exactly as
 * written.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class mainmenuscrpt : MonoBehaviour {

    public GameObject playbnis1;
    public GameObject btntouch,btnsteering, mainmenutext;
    public GameObject loadingtxt, nextlvlsare;
    public bool gameescape;

    public GameObject settingpanalactive, backbtnis;
    public bool thishurdal;
    public GameObject exitdialog;
    public GameObject previoulvlare, rotate1, rotate2, loadinitems;
    public GameObject camer1, camera2;
    public GameObject firstlvl8, secondlvl16;
    public GameObject LevelLockHolder;
    public GameObject menuitems;

    

    public bool loadingrot = true;
    public float smoothTime = 0.3f;


    // Use this for initialization
    void Start () {

        thishurdal = true;
        gameescape = true;

        // A missing key reads as 0, so level 1 starts unlocked.
        if (PlayerPrefs.GetInt("Level") == 0)
        {
            PlayerPrefs.SetInt("Level", 1);

        }
        // One lock is hidden per unlocked level: with Level = 5, locksimg[0] through [4] are
        // deactivated.
        for (int i = 0; i < PlayerPrefs.GetInt("Level"); i++)
        {
            LevelLockHolder.GetComponent<levelSelectionis>().locksimg[i].SetActive(false);

        }

        // Opens the first level page straight away, so this scene starts on levels 1–8 rather than
        // on the menu.
        levelshow();
    }
	
	// Update is called once per frame
	void Update () {

    }


    public void OnYesClicked()
    {
        Application.Quit();
    }
    public void OnNoClicked()
    {
        exitdialog.SetActive(false);
        Time.timeScale = 1;
        // Audio is unpaused unconditionally here; this class keeps no sound setting to restore.
        AudioListener.pause = false;
    }



    // btn menu set

    public void mainone1212()
    {
    }

    /// <summary>
    /// Hides the 1–8 page together with its back and next buttons; btnlvl16th shows the 9–16 page
    /// after 0.001 s.
    /// </summary>
    public void nextbtnis()
    {


        backbtnis.SetActive(false);
        nextlvlsare.SetActive(false);

       
        firstlvl8.SetActive(false);



        StartCoroutine("btnlvl16th", 0.001f);

    }


    /// <summary>
    /// Returns to the 1–8 page, hiding the menu with zero scale at x=700 so only the level page is
    /// visible once btnlvl8th1 runs.
    /// </summary>
    public void previousbtnis()
    {
        previoulvlare.SetActive(false);
        gameescape = false;
        camera2.SetActive(false);

        menuitems.SetActive(false);
        menuitems.transform.localScale = new Vector3(0, 0, 0);
        menuitems.transform.localPosition = new Vector3(700, -0.00001525879f, 0);
        secondlvl16.SetActive(false);
        Debug.Log("lvvvvl 88");

        StartCoroutine("btnlvl8th1", 0.001f);

    }

    public void backbtnmainmenu()
    {
        // Leaves the main menu by loading the scene at build index 1 rather than animating back
        // within this scene.
        Application.LoadLevel(1);
        
       
    }




    /// <summary>
    /// Unlike the LoadingController version, this one does not touch the loading graphics; it only
    /// restores the menu's scale, position and play button.
    /// </summary>
    IEnumerator showmenu(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        menuitems.SetActive(true);

        menuitems.transform.localScale = new Vector3(1, 1, 1);
        playbnis1.GetComponent<Button>().interactable = true;
        menuitems.transform.localPosition = new Vector3(0, -0.00001525879f, 0);

        playbnis1.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
    }
    //-- level 1 to 8

    public void levelshow()
    {
        StartCoroutine("btnlvl8th1", 0.001f);
    }

    IEnumerator btnlvl8th1(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        Debug.Log("lvvvvl 8");
        nextlvlsare.SetActive(true);
        firstlvl8.SetActive(true);
        backbtnis.SetActive(true);

    }
    // level 9 to 16

    IEnumerator btnlvl16th(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        secondlvl16.SetActive(true);
        previoulvlare.SetActive(true);
    }


    // settingbutton setting

    public void settingactive()
    {
        gameescape = false;
        settingpanalactive.SetActive(true);
    }

    /// <summary>
    /// Closes settings with the menu at x=789; showmenu moves it to x=0 after 0.15 seconds.
    /// </summary>
    public void backsettingbtn()
    {
        settingpanalactive.SetActive(false);

        previoulvlare.SetActive(false);
        nextlvlsare.SetActive(false);
        backbtnis.SetActive(false);
        camera2.SetActive(true);

        firstlvl8.SetActive(false);
        secondlvl16.SetActive(false);

        menuitems.SetActive(true);

        menuitems.transform.localScale = new Vector3(1, 1, 1);
        menuitems.transform.localPosition = new Vector3(789, -0.00001525879f, 0);

        playbnis1.GetComponent<Button>().interactable = true;

        playbnis1.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);

        StartCoroutine("showmenu", 0.15f);
    }

    /// <summary>
    /// Closes settings with the menu at zero scale until showmenu rescales it after 0.1
    /// seconds.
    /// </summary>
    public void back1settingbtn1()
    {
        settingpanalactive.SetActive(false);

        previoulvlare.SetActive(false);
        nextlvlsare.SetActive(false);
        backbtnis.SetActive(false);
        camera2.SetActive(true);

        firstlvl8.SetActive(false);
        secondlvl16.SetActive(false);

        menuitems.SetActive(true);

        menuitems.transform.localScale = new Vector3(0, 0, 0);
        menuitems.transform.localPosition = new Vector3(0, -0.00001525879f, 0);

        playbnis1.GetComponent<Button>().interactable = true;

        playbnis1.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);

        StartCoroutine("showmenu", 0.1f);
    }

    public void btnrate()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.dalvolio.sportcarparking3d");

    }

}
