/*
 * Plays whole gameplay stages through command strings in the host's format and checks objects,
 * prefs and engine globals afterwards. Scene, Run and Obj come from Play. Stage puts the prefs for
 * Level 1 and the chosen stage ahead of the test's own commands, so they are saved before any wait
 * runs a frame. Waits are given in seconds at 60 frames each, and each test begins by loading a
 * scene.
 */
using UnityEngine;
using UnityEngine.UI;
using EVP;
using Xunit;
using static Play;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameplayTests
{
    /// <summary>
    /// Looked up again on every use, so after a replay or reload it returns the new scene's
    /// controller, which the replay check relies on.
    /// </summary>
    static gamecntroler Game { get { return Obj("gamecontroller").GetComponent<gamecntroler>(); } }
    static timeManager Clock { get { return Obj("timemangerobj").GetComponent<timeManager>(); } }

    /// <summary>
    /// Level 1 is the highest reached level, and levelConditions picks the stage to build.
    /// </summary>
    static void Stage(int stage, params string[] commands)
    {
        Scene(3, "pref Level 1", "pref levelConditions " + stage);
        Run(commands);
    }

    /// <summary>
    /// wait 0.016 is one frame (0.96 rounds to 1), enough for the car, stage, texts and camera. The
    /// steering controls and goal position are checked only after a second frame.
    /// </summary>
    [Fact]
    public void StageStartPlacesTheChosenCarThenShowsTheControls()
    {
        Scene(3, "pref levelConditions 4", "pref coin 25", "wait 0.016");
        GameObject car = Obj("Sport Coupe 1");
        Assert.True(car.activeSelf);
        Assert.Equal(new Vector3(-186.7f, 0, -175.33f), car.transform.position);
        Assert.True(Obj("stage4").activeSelf);
        Assert.Equal("4", Obj("leveltext").GetComponent<Text>().text);
        Assert.Equal(new[] { 60f, 70, 100 }, new[] { Clock.firstStarTime, Clock.SecondStarTime, Clock.ThirdStarTime });
        Assert.Equal("25", Obj("coins").GetComponent<Text>().text);
        VehicleCameraController camera = Obj("rccmaincamera").GetComponent<VehicleCameraController>();
        Assert.Same(car.transform, camera.target);
        Assert.Equal(4, camera.smoothFollowSettings.distance);
        Assert.Equal(2, camera.smoothFollowSettings.height);
        Assert.False(Obj("btnsteering").activeSelf);
        Run("wait 0.016");
        Assert.True(Obj("btnsteering").activeSelf && Obj("leftbtn").activeSelf && Obj("rightbtn").activeSelf);
        Assert.False(Obj("btntouch").activeSelf);
        Assert.Equal(new Vector3(-111.74f, 0.14f, -178.45f), Obj("trigringobj").transform.position);
    }

    [Fact]
    public void StageOutsideOneToTenPlacesNothing()
    {
        // A stage number with no matching stage leaves the level text unset, the goal marker at
        // the origin and every stage hidden.
        Stage(11, "wait 0.1");
        Assert.Equal(new Vector3(-4, 0, 0), Obj("Sport Coupe 1").transform.position);
        Assert.Null(Obj("leveltext").GetComponent<Text>().text);
        Assert.Equal(Vector3.zero, Obj("trigringobj").transform.position);
        foreach (GameObject stage in Game.levelsdata) Assert.False(stage.activeSelf);
    }

    [Fact]
    public void GearSliderSwitchesDriveAndReverse()
    {
        Stage(1, "wait 0.1");
        Assert.True(Obj("imrdrive").activeSelf);
        Assert.False(Obj("imgreverse").activeSelf);
        // slider 1 sets the value, and the one-frame wait lets Update switch the gear images.
        Run("slider 1", "wait 0.016");
        Assert.False(Obj("imrdrive").activeSelf);
        Assert.True(Obj("imgreverse").activeSelf);
    }

    [Fact]
    public void ControlsSwitchBetweenTouchAndSteering()
    {
        // Each click flips GameManager.setingchose and swaps the touch control for the steering
        // button and its arrows.
        Stage(1, "wait 0.1", "click btnchoseoptn");
        Assert.True(GameManager.instance.setingchose);
        Assert.True(Obj("btntouch").activeSelf);
        Assert.False(Obj("btnsteering").activeSelf || Obj("leftbtn").activeSelf || Obj("rightbtn").activeSelf);
        Run("click btnchoseoptn");
        Assert.False(GameManager.instance.setingchose);
        Assert.True(Obj("btnsteering").activeSelf && Obj("leftbtn").activeSelf && Obj("rightbtn").activeSelf);
        Assert.False(Obj("btntouch").activeSelf);
    }

    [Fact]
    public void PauseFreezesTheStageOnceAndResumeUndoesIt()
    {
        Stage(1, "wait 0.1", "click btnpause");
        Assert.False(Obj("pausebtn").activeSelf);
        Assert.True(Obj("Sport Coupe 1").GetComponent<Rigidbody>().isKinematic);
        Assert.True(AudioListener.pause);
        // With timeScale 0, each frame's deltaTime is 0, so waits pass no game time until resume.
        Assert.Equal(0, Time.timeScale);
        Assert.True(Obj("pausedialog").activeSelf);
        // Hiding the dialog by hand shows that a second pause click does nothing while already
        // paused: the dialog stays hidden.
        Obj("pausedialog").SetActive(false);
        Run("click btnpause");
        Assert.False(Obj("pausedialog").activeSelf);
        Run("click resume_game");
        Assert.True(Obj("pausebtn").activeSelf);
        Assert.False(Obj("Sport Coupe 1").GetComponent<Rigidbody>().isKinematic);
        Assert.False(AudioListener.pause);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void CameraTogglesFarAndNear()
    {
        // The far view is distance 5, height 12; the next click restores the 4 and 2 set at stage
        // start.
        Stage(1, "wait 0.1", "click camposition");
        VehicleCameraController camera = Obj("rccmaincamera").GetComponent<VehicleCameraController>();
        Assert.Equal(new[] { 5f, 12 }, new[] { camera.smoothFollowSettings.distance, camera.smoothFollowSettings.height });
        Run("click camposition");
        Assert.Equal(new[] { 4f, 2 }, new[] { camera.smoothFollowSettings.distance, camera.smoothFollowSettings.height });
    }

    [Fact]
    public void LeavingLoadsTheMenuTheNextStageOrTheSameAgain()
    {
        // The menu loads only after a delay: after wait 0.9 (54 frames) the stage is still there,
        // and within 12 more frames the LoadingController scene is in.
        Stage(3, "wait 0.1", "click btnmainmenu", "wait 0.9");
        Assert.NotNull(Obj("gamecontroller"));
        Run("wait 0.2");
        Assert.NotNull(Obj("LoadingController"));
        // next_level raises levelConditions from 3 to 4 and goes to the level-select scene, which
        // holds mainmenuscrpt.
        Stage(3, "wait 0.1", "click next_level");
        Assert.Equal(4, PlayerPrefs.GetInt("levelConditions"));
        Assert.NotNull(Obj("mainmenuscrpt"));
        Stage(3, "wait 0.1");
        gamecntroler before = Game;
        // replay_game keeps levelConditions at 3 and rebuilds the stage, so Game now finds a
        // different controller.
        Run("click replay_game");
        Assert.Equal(3, PlayerPrefs.GetInt("levelConditions"));
        Assert.NotSame(before, Game);
    }

    [Fact]
    public void ClockCountsAndStarsDropUntilTimeOut()
    {
        // wait 62 is 3720 frames. Stars then drop one per 20-second step (2, 1, 0), and the
        // time-over dialog appears only during the last 100 seconds.
        Stage(1, "wait 62");
        Assert.Equal("01:01", Clock.timer.text);
        Assert.Equal(2, Clock.star);
        Run("wait 20");
        Assert.Equal(1, Clock.star);
        Run("wait 20");
        Assert.Equal(0, Clock.star);
        Assert.False(Obj("timeoverdialog").activeSelf);
        Run("wait 100");
        // Time-over freezes the stage as pause does: race button hidden, car kinematic, time scale
        // 0.
        Assert.True(Obj("timeoverdialog").activeSelf);
        Assert.False(Obj("racebtn").activeSelf);
        Assert.True(Obj("Sport Coupe 1").GetComponent<Rigidbody>().isKinematic);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void StarTimeMetExactlyKeepsTheEarlierStar()
    {
        Stage(1, "wait 0.1");
        // LevelTime is set to exactly firstStarTime (60). The next frame still gives three stars,
        // and the frame after gives two.
        Clock.LevelTime = 60;
        Run("wait 0.016");
        Assert.Equal(3, Clock.star);
        Run("wait 0.016");
        Assert.Equal(2, Clock.star);
    }

    [Fact]
    public void BumpsAddTimeWhileTouching()
    {
        // touch and untouch send collision messages to the player car. Each wait 0.1 is 6 frames,
        // and the second wait, without contact, adds about 0.1.
        Stage(1, "wait 0.1", "touch stage1", "wait 0.1");
        Assert.InRange(Clock.LevelTime, 15.15f, 15.25f);
        Run("untouch stage1", "wait 0.1");
        Assert.InRange(Clock.LevelTime, 15.25f, 15.35f);
    }

    [Fact]
    public void BumpPenaltyFollowsTheChosenCar()
    {
        Stage(1);
        // Set after the scene is built but before its first frame, so the player car becomes Sport
        // Coupe 3 (index 2) and the bump reaches that car.
        GameManager.instance.carsno = 2;
        Run("wait 0.1", "touch stage1", "wait 0.1");
        Assert.Same(Obj("Sport Coupe 3"), Game.Main_player);
        Assert.InRange(Clock.LevelTime, 15.15f, 15.25f);
    }

    [Fact]
    public void GoalMarkerFinishesTheStageOnce()
    {
        // wait 1 runs 60 frames before the goal is entered. Level then goes from 1 to 2, and a
        // further second changes neither LevelTime nor the cleared levelcompltchk.
        Stage(1, "wait 1", "enter trigringobj");
        Assert.True(Obj("levlecompletedialog").activeSelf);
        Assert.Equal(2, PlayerPrefs.GetInt("Level"));
        Assert.False(Obj("racebtn").activeSelf);
        Assert.True(Obj("Sport Coupe 1").GetComponent<Rigidbody>().isKinematic);
        float stopped = Clock.LevelTime;
        Run("wait 1");
        Assert.Equal(stopped, Clock.LevelTime);
        Assert.False(Game.levelcompltchk);
    }

    [Fact]
    public void FinishingRules()
    {
        // Three cases in turn. Finishing stage 1 with Level 3 keeps Level at 3. Entering the goal
        // while paused neither shows the dialog nor raises Level. Finishing stage 10 shows the
        // all-stages dialog instead and raises Level to 11.
        Stage(1, "pref Level 3", "wait 0.1", "enter trigringobj");
        Assert.Equal(3, PlayerPrefs.GetInt("Level"));
        Stage(1, "wait 0.1", "click btnpause", "enter trigringobj");
        Assert.False(Obj("levlecompletedialog").activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("Level"));
        Stage(10, "pref Level 10", "wait 0.1", "enter trigringobj");
        Assert.True(Obj("levleallgamecomplet").activeSelf);
        Assert.False(Obj("levlecompletedialog").activeSelf);
        Assert.Equal(11, PlayerPrefs.GetInt("Level"));
    }

    [Fact]
    public void PedestrianAnimatesFromTheTrafficAI()
    {
        // Six frames with the fixed AI inputs from Scenes.Gameplay; the animator floats are
        // compared to three decimal places.
        Scene(3, "wait 0.1");
        GameObject pedestrian = Obj("pedestrian");
        Assert.Equal(0.5f, pedestrian.GetComponent<Animator>().GetFloat("Speed"), 3);
        Assert.Equal(22.5f, pedestrian.GetComponent<Animator>().GetFloat("Direction"), 3);
        Assert.Equal(RigidbodyConstraints.FreezeRotation, pedestrian.GetComponent<Rigidbody>().constraints);
    }

    [Fact]
    public void AntiRollBarPushesTheWheelsEqualAndOpposite()
    {
        // One frame; the two wheel forces are compared to two decimal places and must be equal and
        // opposite.
        Scene(3, "wait 0.016");
        Assert.Equal(600, Obj("wheel1").GetComponent<TSSimpleCar_Wheel>().AntiRollBarForce, 2);
        Assert.Equal(-600, Obj("wheel2").GetComponent<TSSimpleCar_Wheel>().AntiRollBarForce, 2);
    }
}
