/*
 * Rebuilds a scene from scratch. Load drops the old objects and the pending load request, then
 * either fills a gamecntroler with the cars, stages, dialogs and helper objects it reaches for, or
 * makes the menu script for scene 1 or any other number. Wire creates one named object for each
 * public field of the types the scripts use. The menu and gameplay builders then find those
 * objects and add the components the scripts expect. Components are added while their objects are
 * active, so each Awake runs, and panels are hidden afterwards.
 */
using System.Reflection;
using EVP;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene in code as its scene file would hold it: 1 the main menu, 2 the level select,
/// 3 the gameplay stage.
/// </summary>
public static class Scenes
{
    public static void Load(int scene)
    {
        Engine.Drop();
        // Cleared so the host does not load again after the next command.
        Application.levelAsked = null;
        if (scene == 3)
        {
            Gameplay();
        }
        else
        {
            // Any scene other than 1 and 3 builds the level select, e.g. Load(2) or Load(0).
            GameObject menu = new GameObject(scene == 1 ? "LoadingController" : "mainmenuscrpt");
            Menu(scene == 1 ? (MonoBehaviour)menu.AddComponent<LoadingController>() : menu.AddComponent<mainmenuscrpt>());
        }
    }

    // One object for each public GameObject, Text and Slider field, named after the field, and a
    // Sprite for each Sprite field.
    static void Wire(MonoBehaviour script)
    {
        // Public fields only; fields of other types stay unset.
        foreach (FieldInfo f in script.GetType().GetFields())
        {
            // Each new object starts active and is registered with the engine, so Find and the
            // host can see it.
            if (f.FieldType == typeof(GameObject)) f.SetValue(script, new GameObject(f.Name));
            if (f.FieldType == typeof(Text)) f.SetValue(script, new GameObject(f.Name).AddComponent<Text>());
            if (f.FieldType == typeof(Slider)) f.SetValue(script, new GameObject(f.Name).AddComponent<Slider>());
            if (f.FieldType == typeof(Sprite)) f.SetValue(script, new Sprite { name = f.Name });
        }
    }

    static void Menu(MonoBehaviour script)
    {
        Wire(script);
        // GameObject.Find sees only active objects, so these lookups come before the panels are
        // hidden. A name with no matching field leaves Find null, and AddComponent then throws.
        GameObject.Find("playbnis1").AddComponent<Button>();
        GameObject.Find("btnsteering").AddComponent<Image>();
        GameObject sound = GameObject.Find("soundbtnis");
        // Optional: only a script with this field gets the sound button and its image.
        if (sound) sound.AddComponent<Button>().image = sound.AddComponent<Image>();
        levelSelectionis levels = GameObject.Find("LevelLockHolder").AddComponent<levelSelectionis>();
        levels.locksimg = new GameObject[16];
        // Sixteen locks named lock1 to lock16, matching locksimg indices 0 to 15.
        for (int i = 0; i < 16; i++) levels.locksimg[i] = new GameObject("lock" + (i + 1));
        // Hidden last, after the Find calls above.
        GameObject.Find("exitdialog").SetActive(false);
        GameObject.Find("settingpanalactive").SetActive(false);
    }

    static void Gameplay()
    {
        gamecntroler game = new GameObject("gamecontroller").AddComponent<gamecntroler>();
        // Creates an object for every GameObject field, including Main_player and the dialogs used
        // below.
        Wire(game);
        // Start takes the player car from Mainplayer.
        Engine.objects.Remove(game.Main_player);
        game.Mainplayer = new GameObject[5];
        for (int i = 0; i < 5; i++)
        {
            // Components go on while the car is still active, so their Awake runs; the car is
            // hidden afterwards.
            GameObject car = game.Mainplayer[i] = new GameObject("Sport Coupe " + (i + 1));
            car.AddComponent<Rigidbody>();
            car.AddComponent<RCCCarControllerV2>();
            car.AddComponent<collisiondetectionscript>();
            car.SetActive(false);
        }
        game.levelsdata = new GameObject[10];
        for (int i = 0; i < 10; i++)
        {
            game.levelsdata[i] = new GameObject("stage" + (i + 1));
            game.levelsdata[i].SetActive(false);
        }
        game.rccmaincamera.AddComponent<VehicleCameraController>();
        // The clock's Text goes on the same object, so a lookup of timemangerobj finds both.
        game.timemangerobj.AddComponent<timeManager>().timer = game.timemangerobj.AddComponent<Text>();
        // Gives the goal marker a Collider, so the enter command has a trigger to send.
        game.trigringobj.AddComponent<Collider>();
        foreach (GameObject dialog in new[] { game.pausedialog, game.gameoverdialog, game.levlecompletedialog, game.levleallgamecomplet, game.timeoverdialog })
        {
            dialog.SetActive(false);
        }

        GameObject pedestrian = new GameObject("pedestrian");
        pedestrian.AddComponent<Rigidbody>();
        pedestrian.AddComponent<Animator>();
        // Fixed steering, brake and throttle stand in for route-following; the stub passes them on
        // every frame.
        TSTrafficAI ai = pedestrian.AddComponent<TSTrafficAI>();
        ai.steering = 0.5f;
        ai.brake = 0.2f;
        ai.throttle = 0.7f;
        pedestrian.AddComponent<PedestrianController>();

        // A traffic car made of only the anti-roll bar and two wheels with unequal compression,
        // 0.3 and 0.2.
        TSAntiRollBar bar = new GameObject("traffic car").AddComponent<TSAntiRollBar>();
        bar.wheel1 = new GameObject("wheel1").AddComponent<TSSimpleCar_Wheel>();
        bar.wheel1.compression = 0.3f;
        bar.wheel2 = new GameObject("wheel2").AddComponent<TSSimpleCar_Wheel>();
        bar.wheel2.compression = 0.2f;
    }
}
