/*
 * Drives a menu scene that starts with a loading phase. On start it unlocks level buttons up to
 * the saved "Level" value; while loadingrot is true it spins two loading graphics every frame
 * until nextmovment swaps cameras and menumovment reveals the menu. Button handlers then move
 * between the main menu, a page for levels 1–8 and a page for levels 9–16. They hide the menu by
 * scaling it to zero and shifting it to x=700, and showmenu restores it after a delay. gameescape
 * is shared state: handlers clear it while a level page or settings is open so Escape does not
 * open the exit dialog, and set it again on return. Coroutines are started by name, so renaming
 * one breaks its StartCoroutine call without any compile error.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class LoadingController : MonoBehaviour {

    public GameObject playbnis1, settingbtn1,btntouch,btnsteering,rateusbtn1, mainmenutext;
    public GameObject loadingtxt, nextlvlsare;
    public bool gameescape;

    public GameObject settingpanalactive, backbtnis;
    public bool  thishurdal;
    public GameObject exitdialog, soundbtnis;
    public Sprite soundopn, soundclose;
    public GameObject previoulvlare, rotate1, rotate2, loadinitems;
    private Vector3 postn1;
   public GameObject camer1,camera2;
    public GameObject firstlvl8, secondlvl16, level16camera, level1camera;
    public GameObject LevelLockHolder;
   public GameObject menuitems;

   
    public bool loadingrot = true;
    private bool soundon = true;
    public float smoothTime = 0.3f;

    // Use this for initialization
    void Start () {

        thishurdal = true;
        gameescape = true;

        // PlayerPrefs.GetInt returns 0 for a missing key, so a first run stores 1 and the first
        // level is always unlocked.
        if (PlayerPrefs.GetInt("Level") == 0)
        {
            PlayerPrefs.SetInt("Level", 1);

        }
        // Hides one lock image per unlocked level: with Level = 3, locksimg[0], [1] and [2] are
        // deactivated and the rest stay locked, so the stored count must not exceed the length of
        // locksimg.
        for (int i = 0; i < PlayerPrefs.GetInt("Level"); i++)
        {
            LevelLockHolder.GetComponent<levelSelectionis>().locksimg[i].SetActive(false);

        }
        // The scene starts on the loading camera; nextmovment switches to camera2 once loading has
        // finished.
        camer1.SetActive(true);
        btnsteering.GetComponent<Image>().color = Color.blue;
        AdsManager.Instance.showBanner();
        camera2.SetActive(false);
    }
	
	// Update is called once per frame
	void Update () {

        // gameescape stops the exit dialog from reopening every frame while the key is held; it is
        // cleared here until OnNoClicked, backbtnmainmenu or a settings back button sets it again.
        if (Input.GetKey(KeyCode.Escape) && gameescape)
        {
            AdsManager.Instance.showUnityHeyzap();
            AdsManager.Instance.showBanner();
            exitdialog.SetActive(true);
            AudioListener.pause = true;
            gameescape = false;
            // A timeScale of 0 also halts WaitForSeconds, so any pending menu coroutine waits
            // until OnNoClicked sets it back to 1.
            Time.timeScale = 0;
        }

        // This runs every frame until nextmovment clears loadingrot, turning the spinners at 50
        // degrees per second in opposite directions and starting another nextmovment each frame;
        // each of those ends by starting menumovment, which is why menumovment checks thishurdal.
        if (loadingrot == true)
        {
            AdsManager.Instance.showBanner();
            loadinitems.SetActive(true);
            menuitems.SetActive(false);
            secondlvl16.SetActive(false);
            firstlvl8.SetActive(false);
            rotate1.transform.Rotate(0, 0, 50 * Time.deltaTime);
            rotate2.transform.Rotate(0, 0, -50 * Time.deltaTime);
            postn1 = camer1.transform.position;
            StartCoroutine("nextmovment", 3.5f);
        }

    }


    public void OnYesClicked()
    {
        Application.Quit();
    }
    public void OnNoClicked()
    {
        exitdialog.SetActive(false);
        Time.timeScale = 1;
        // Restores the listener to the player's sound choice instead of always unpausing, so a
        // game muted with ToggleSound stays muted after the dialog closes.
        AudioListener.pause = !soundon;
        gameescape = true;
    }


    /// <summary>
    /// After the wait (3.5 s when started from Update) it hides the loading graphics, swaps camer1
    /// for camera2 and ends the loading phase, then hands over to menumovment.
    /// </summary>
    IEnumerator nextmovment(float waitTime)
        {
            yield return new WaitForSeconds(waitTime);

            loadinitems.SetActive(false);
        camer1.SetActive(false);
        camera2.SetActive(true);
        loadingrot = false;


        StartCoroutine("menumovment", 0.005f);
    }

 /// <summary>
 /// Flips soundon and shows the matching sprite through overrideSprite, which leaves the button's
 /// own sprite untouched; AudioListener.pause mirrors the flag so OnNoClicked can restore it.
 /// </summary>
 public void ToggleSound()
 {

     if (soundon)
     {
         soundbtnis.GetComponent<Button>().image.overrideSprite = soundclose;
         AudioListener.pause = true;
         
         soundon = false;
     }
     else
     {
         soundbtnis.GetComponent<Button>().image.overrideSprite = soundopn;
         AudioListener.pause = false;
         
         soundon = true;
     }
 }







    /// <summary>
    /// Opens the levels 1–8 page. The play button is disabled and shrunk to zero so it cannot be
    /// pressed again until showmenu restores it, and btnlvl8th shows the page after a 0.0001 s
    /// wait.
    /// </summary>
    public void btnplay()
    {
        AdsManager.Instance.heyzapShow();
        loadinitems.SetActive(false);

        camera2.SetActive(false);
        playbnis1.GetComponent<Button>().interactable = false;
        previoulvlare.SetActive(false);
        secondlvl16.SetActive(false);
        

            level1camera.SetActive(true);
            menuitems.SetActive(false);
            // The menu is shrunk to zero and moved to x=700 as well as deactivated, so it only
            // comes back into view when showmenu or menumovment writes scale 1 and x=0 again.
            menuitems.transform.localScale = new Vector3(0, 0, 0);
            menuitems.transform.localPosition = new Vector3(700, -0.00001525879f, 0);

            playbnis1.transform.localScale = Vector3.zero;

            StartCoroutine("btnlvl8th", 0.0001f);
        

    }

    public void mainone1212()
    {
    }

    /// <summary>
    /// Switches from the 1–8 page to the 9–16 page by swapping level1camera for level16camera and
    /// hiding the first page's buttons; btnlvl16th shows the second page and its previous button
    /// after 0.005 s.
    /// </summary>
    public void nextbtnis()
    {


        backbtnis.SetActive(false);
        nextlvlsare.SetActive(false);

        level16camera.SetActive(true);
        level1camera.SetActive(false);
       
        firstlvl8.SetActive(false);

       

        StartCoroutine("btnlvl16th", 0.005f);

    }


    /// <summary>
    /// Goes back from the 9–16 page to the 1–8 page and hides the menu the same way btnplay does.
    /// btnlvl8th1 reshows the first page but leaves gameescape alone, so it is cleared here
    /// instead.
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
        level1camera.SetActive(true);
        

        StartCoroutine("btnlvl8th1", 0.0001f);
        
    }

    /// <summary>
    /// Returns to the main menu by showing the loading spinner for 1.5 seconds before
    /// showmenu restores the menu.
    /// </summary>
    public void backbtnmainmenu()
    {
        gameescape = true;
        previoulvlare.SetActive(false);
        nextlvlsare.SetActive(false);
        backbtnis.SetActive(false);
        camera2.SetActive(true);

        firstlvl8.SetActive(false);
        secondlvl16.SetActive(false);

        menuitems.SetActive(false);
        menuitems.transform.localScale = new Vector3(0, 0, 0);
        menuitems.transform.localPosition = new Vector3(700, -0.00001525879f, 0);
        loadinitems.SetActive(true);

        StartCoroutine("showmenu", 1.5f);

    }




    /// <summary>
    /// This is the shared last step of every return to the main menu: after waitTime it shows the
    /// menu at full scale at x=0, hides the spinner and re-enables the play button at 0.7 scale,
    /// undoing what btnplay and previousbtnis changed.
    /// </summary>
    IEnumerator showmenu(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        menuitems.SetActive(true);

        menuitems.transform.localScale = new Vector3(1, 1, 1);
        loadinitems.SetActive(false);
        playbnis1.GetComponent<Button>().interactable = true;
        menuitems.transform.localPosition = new Vector3(0, -0.00001525879f, 0);

        playbnis1.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
    }
    //-- level 1 to 8

    IEnumerator btnlvl8th(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        // Cleared once the level page is up so Escape stays inactive there; backbtnmainmenu sets
        // it back.
        gameescape = false;
        nextlvlsare.SetActive(true);
        firstlvl8.SetActive(true);
        backbtnis.SetActive(true);

    }
    IEnumerator btnlvl8th1(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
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
        // Clearing gameescape keeps Escape from opening the exit dialog over the settings panel;
        // both settings back buttons set it again.
        gameescape = false;
        settingpanalactive.SetActive(true);
    }

    /// <summary>
    /// Closes settings; the menu is placed at x=789 and then moved to x=0 by showmenu after
    /// 3.5 seconds.
    /// </summary>
    public void backsettingbtn()
    {
        gameescape = true;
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

        StartCoroutine("showmenu", 3.5f);
    }

    /// <summary>
    /// Closes settings with the menu at zero scale until showmenu rescales it after 1
    /// second.
    /// </summary>
    public void back1settingbtn1()
    {
        gameescape = true;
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

        StartCoroutine("showmenu", 1f);
    }


   /// <summary>
   /// Hides the spinner at once, then shows the menu after waitTime. thishurdal is set in Start and
   /// cleared here, so only the first menumovment to finish its wait lays out the menu and any
   /// later ones do nothing.
   /// </summary>
   IEnumerator menumovment(float waitTime)
{
   
    loadinitems.SetActive(false);
        



    yield return new WaitForSeconds(waitTime);

       
        if (thishurdal)
        {
            menuitems.SetActive(true);
        playbnis1.GetComponent<Button>().interactable = true;
            menuitems.transform.localPosition = new Vector3(0, -0.00001525879f, 0);

         playbnis1.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);

            menuitems.transform.localScale = new Vector3(1, 1, 1);
        thishurdal = false;
        }
}

    // rate us function

    public void btnrate()
    {
        // Opens the store listing through the platform's URL handler.
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.dalvolio.realsportscarultimatedrifting");

    }

}
