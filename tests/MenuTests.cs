/*
 * Drives the menu scenes through scripted clicks, key presses and waits, then checks object
 * states, player prefs and global flags. Each test starts with Play.Scene, which clears player
 * prefs, resets time scale, audio pause, the quit flag and the game manager, then loads the scene
 * and runs its first commands. Later Run calls continue in that same scene, so each assertion
 * depends on how much time earlier waits have already added up to. Printed captures what one
 * command writes to the console.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

public class MenuTests
{
    /// <summary>
    /// Points Console.Out at a StringWriter for one Run and then restores the old writer, so the
    /// result holds only that command's output.
    /// </summary>
    static string Printed(string command)
    {
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        Run(command);
        Console.SetOut(console);
        return output.ToString();
    }

    [Fact]
    public void LoadingSpinsThenShowsTheMenu()
    {
        // After one second the scene is still loading, yet the level pref is already 1, so only
        // the first lock is hidden and the menu stays off.
        Scene(1, "wait 1");
        Assert.Equal(1, PlayerPrefs.GetInt("Level"));
        Assert.False(Obj("lock1").activeSelf);
        Assert.True(Obj("lock2").activeSelf);
        Assert.Equal(Color.blue, Obj("btnsteering").GetComponent<Image>().color);
        Assert.Equal(50, Obj("rotate1").transform.rotation.eulerAngles.z, 1);
        Assert.Equal(-50, Obj("rotate2").transform.rotation.eulerAngles.z, 1);
        Assert.False(Obj("menuitems").activeSelf);
        // Three more seconds make four in all, past loading, so the camera switch has happened and
        // the menu shows centred at full scale.
        Run("wait 3");
        Assert.False(Obj("camer1").activeSelf);
        Assert.True(Obj("camera2").activeSelf);
        Assert.True(Obj("menuitems").activeSelf);
        Assert.Equal(new Vector3(1, 1, 1), Obj("menuitems").transform.localScale);
        Assert.Equal(0, Obj("menuitems").transform.localPosition.x);
        Assert.True(Obj("playbnis1").GetComponent<Button>().interactable);
        Assert.Equal(0.7f, Obj("playbnis1").transform.localScale.x);
    }

    [Fact]
    public void LevelPagesOpenAndGoBackToTheMenu()
    {
        // The four second wait clears loading so btnplay can be clicked, and each page check comes
        // 0.1 seconds after its click.
        Scene(1, "wait 4", "click btnplay", "wait 0.1");
        Assert.True(Obj("firstlvl8").activeSelf && Obj("nextlvlsare").activeSelf && Obj("backbtnis").activeSelf);
        Assert.False(Obj("menuitems").activeSelf);
        Assert.Equal(700, Obj("menuitems").transform.localPosition.x);
        Assert.Equal(Vector3.zero, Obj("menuitems").transform.localScale);
        Run("click nextbtnis", "wait 0.1");
        Assert.True(Obj("secondlvl16").activeSelf && Obj("previoulvlare").activeSelf);
        Assert.False(Obj("firstlvl8").activeSelf);
        Run("click previousbtnis", "wait 0.1");
        Assert.True(Obj("firstlvl8").activeSelf);
        Assert.False(Obj("secondlvl16").activeSelf);
        // Going back shows the loading items first. The menu is still hidden after 1.4 seconds and
        // shown after 1.6, so its return falls between the two.
        Run("click backbtnmainmenu");
        Assert.True(Obj("loadinitems").activeSelf);
        Run("wait 1.4");
        Assert.False(Obj("menuitems").activeSelf);
        Run("wait 0.2");
        Assert.True(Obj("menuitems").activeSelf);
    }

    [Fact]
    public void SettingsCloseBackToTheMenu()
    {
        Scene(1, "wait 4", "click settingactive");
        Assert.True(Obj("settingpanalactive").activeSelf);
        Run("click backsettingbtn");
        Assert.False(Obj("settingpanalactive").activeSelf);
        // Leaving settings by this button slides the menu from x 789, and it reaches 0 after 3.6
        // seconds.
        Assert.Equal(789, Obj("menuitems").transform.localPosition.x);
        Run("wait 3.6");
        Assert.Equal(0, Obj("menuitems").transform.localPosition.x);
        Run("key Escape");
        Assert.True(Obj("exitdialog").activeSelf);
        // Leaving by the other back button scales the menu from zero to full size instead, within
        // 1.1 seconds.
        Run("click OnNoClicked", "click settingactive", "click back1settingbtn1");
        Assert.Equal(Vector3.zero, Obj("menuitems").transform.localScale);
        Run("wait 1.1");
        Assert.Equal(new Vector3(1, 1, 1), Obj("menuitems").transform.localScale);
        Run("key Escape");
        Assert.True(Obj("exitdialog").activeSelf);
    }

    [Fact]
    public void SoundToggles()
    {
        // No wait is needed, because the sound toggle works during loading as well.
        Scene(1, "click ToggleSound");
        Assert.True(AudioListener.pause);
        Assert.Equal("soundclose", Obj("soundbtnis").GetComponent<Button>().image.overrideSprite.name);
        Run("click ToggleSound");
        Assert.False(AudioListener.pause);
        Assert.Equal("soundopn", Obj("soundbtnis").GetComponent<Button>().image.overrideSprite.name);
    }

    [Fact]
    public void EscapeOpensTheExitDialog()
    {
        // Escape on the menu pauses audio and sets time scale to 0. No undoes both, and Yes sets
        // the quit flag.
        Scene(1, "wait 4", "key Escape");
        Assert.True(Obj("exitdialog").activeSelf);
        Assert.True(AudioListener.pause);
        Assert.Equal(0, Time.timeScale);
        Run("click OnNoClicked");
        Assert.False(Obj("exitdialog").activeSelf);
        Assert.False(AudioListener.pause);
        Assert.Equal(1, Time.timeScale);
        Run("key Escape");
        Assert.True(Obj("exitdialog").activeSelf);
        Run("click OnYesClicked");
        Assert.True(Application.quit);
    }

    [Fact]
    public void EscapeOnALevelPageDoesNothing()
    {
        // With a level page open, Escape leaves the dialog hidden and time running.
        Scene(1, "wait 4", "click btnplay", "wait 0.1", "key Escape");
        Assert.False(Obj("exitdialog").activeSelf);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void RateOpensTheStorePage()
    {
        Scene(1);
        // The output is matched by prefix only, because the app id follows it.
        Assert.StartsWith("Application.OpenURL https://play.google.com/store/apps/details?id=", Printed("click btnrate"));
    }

    [Fact]
    public void LevelButtonStartsItsStageOnlyOnceReached()
    {
        // With fresh prefs only level 1 is reached, so clicking level 2 leaves levelConditions at
        // 0, while clicking level 1 sets it to 1 and brings up gamecontroller.
        Scene(1, "wait 4", "click btnplay", "wait 1", "click btnlevel 2");
        Assert.Equal(0, PlayerPrefs.GetInt("levelConditions"));
        Assert.NotNull(Obj("LoadingController"));
        Run("click btnlevel 1");
        Assert.Equal(1, PlayerPrefs.GetInt("levelConditions"));
        Assert.NotNull(Obj("gamecontroller"));
    }

    [Fact]
    public void LevelSelectSceneSwitchesPagesAndGoesBack()
    {
        Scene(1);
        // Scene 1's rate output is kept so that the output of scene 2's rate button can be
        // compared with it later.
        string menuAddress = Printed("click btnrate");
        // Scene 2 opens straight on the first level page, with the same lock state and no four
        // second loading.
        Scene(2, "wait 0.1");
        Assert.True(Obj("firstlvl8").activeSelf);
        Assert.False(Obj("lock1").activeSelf);
        Assert.True(Obj("lock2").activeSelf);
        Run("click nextbtnis", "wait 0.1");
        Assert.True(Obj("secondlvl16").activeSelf);
        Assert.False(Obj("firstlvl8").activeSelf);
        Run("click previousbtnis", "wait 0.1");
        Assert.True(Obj("firstlvl8").activeSelf);
        // In this scene both ways out of settings finish within 0.2 seconds.
        Run("click settingactive", "click backsettingbtn");
        Assert.Equal(789, Obj("menuitems").transform.localPosition.x);
        Run("wait 0.2");
        Assert.Equal(0, Obj("menuitems").transform.localPosition.x);
        Run("click back1settingbtn1");
        Assert.Equal(Vector3.zero, Obj("menuitems").transform.localScale);
        Run("wait 0.2");
        Assert.Equal(new Vector3(1, 1, 1), Obj("menuitems").transform.localScale);
        Assert.NotEqual(menuAddress, Printed("click btnrate"));
        // Yes sets the quit flag here without Escape being pressed first.
        Run("click OnYesClicked");
        Assert.True(Application.quit);
        Run("click backbtnmainmenu");
        Assert.NotNull(Obj("LoadingController"));
    }
}
