/*
 * Drives the game from text commands: Main loads a scene through Scenes and hands each input line
 * to Run. Run turns the line into engine frames, a key held for one frame, a public method called
 * as a button, a slider value, collision or trigger messages to the player car, or a saved pref.
 * After each command Run snapshots public values of every object, GameManager, the prefs and some
 * engine globals through State and Fields, and prints only entries that are new or changed since
 * the snapshot kept in last. A level load asked for during the command replaces the scene and
 * takes a fresh snapshot.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Plays the engine's part: starts in the scene of the first argument (default 1), turns each line of
/// standard input into frames, keys, clicks and contacts, and prints what each one changed.
/// </summary>
public static class Host
{
    /// <summary>
    /// Set by Start before any Run. A show command leaves it as it was, because show returns before
    /// the compare.
    /// </summary>
    static Dictionary<string, string> last;

    public static void Main(string[] args)
    {
        // The scene number defaults to 1, the main menu. A non-numeric argument makes int.Parse
        // throw before anything loads.
        Start(args.Length > 0 ? int.Parse(args[0]) : 1);
        string line;
        // Stops at end of input, or once a command has called Application.Quit; the quit flag is
        // checked before the next line is read.
        while (!Application.quit && (line = Console.ReadLine()) != null)
        {
            // Echoes piped commands, so the output reads as a transcript of each command followed
            // by its changes.
            if (Console.IsInputRedirected) Console.WriteLine("> " + line);
            Run(line);
        }
    }

    public static void Start(int scene)
    {
        // Loading clears the old objects and coroutines first. The snapshot is taken before any
        // frame runs, so values set by Awake count as the starting state, and what Start changes
        // prints after the first wait.
        Scenes.Load(scene);
        Console.WriteLine("scene " + scene);
        last = State();
    }

    public static GameObject Obj(string name)
    {
        // Unlike GameObject.Find, this also matches inactive objects. It gives the first match in
        // creation order when names repeat, and null when nothing matches.
        return Engine.objects.Find(o => o.name == name);
    }

    public static void Run(string line)
    {
        // Splits into at most two parts, the command word and the rest as one argument, so click
        // and pref split their own argument again.
        string[] w = line.Split(' ', 2, StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 0) return;
        string arg = w.Length > 1 ? w[1] : "";
        // Only the gameplay scene has this object. Elsewhere game is null, and slider, touch,
        // untouch and enter all need it.
        GameObject controller = Obj("gamecontroller");
        gamecntroler game = controller ? controller.GetComponent<gamecntroler>() : null;
        switch (w[0])
        {
            case "wait":
                // Seconds become 60-per-second frames, rounded: wait 0.1 gives 6 frames, wait
                // 0.016 gives 1 (0.96 rounds up), and wait 0 gives none. The loop stops early once
                // a level load is asked or the game quits, so the rest of the wait does not run on
                // the old scene.
                for (int i = (int)Math.Round(float.Parse(arg, CultureInfo.InvariantCulture) * 60); i > 0 && Application.levelAsked == null && !Application.quit; i--) Engine.Frame(1 / 60f);
                break;
            case "key":
                // One frame with the key held. The name must be a member of the stub's KeyCode.
                Engine.Frame(1 / 60f, Enum.Parse<KeyCode>(arg));
                break;
            case "click":
                // A name plus an optional number, as in click btnlevel 3.
                Click(arg.Split(' '));
                break;
            case "slider":
                game.slidervalget.value = float.Parse(arg, CultureInfo.InvariantCulture);
                break;
            case "touch":
            case "untouch":
                // The Collision carries only the other object, and a name that matches nothing
                // gives it a null gameObject. The message reaches every component on the car.
                game.Main_player.SendMessage(w[0] == "touch" ? "OnCollisionEnter" : "OnCollisionExit", new Collision { gameObject = Obj(arg) });
                break;
            case "enter":
                // Only an object with a Collider component counts; an object without one sends
                // nothing.
                Collider trigger = Obj(arg).GetComponent<Collider>();
                if (trigger) game.Main_player.SendMessage("OnTriggerEnter", trigger);
                break;
            case "pref":
                string[] pref = arg.Split(' ');
                PlayerPrefs.SetInt(pref[0], int.Parse(pref[1]));
                break;
            case "show":
                // Matching on the name plus a space keeps show stage1 from also listing stage10.
                // Returning here leaves last untouched, so the next command still reports changes
                // since the previous one.
                foreach (KeyValuePair<string, string> v in State()) if (v.Key.StartsWith(arg + " ")) Console.WriteLine(v.Key + " = " + v.Value);
                return;
            default:
                // Unknown commands print the usage and skip the compare.
                Console.WriteLine("commands: wait S, key NAME, click NAME [N], slider V, touch NAME, untouch NAME, enter NAME, pref KEY N, show NAME");
                return;
        }
        Dictionary<string, string> now = State();
        foreach (KeyValuePair<string, string> v in now)
        {
            string was;
            // Keys that disappeared are not reported; only added or changed keys print.
            if (!last.TryGetValue(v.Key, out was) || was != v.Value) Console.WriteLine(v.Key + " = " + v.Value);
        }
        last = now;
        // Main_Menu maps to scene 1, and any other name must be a scene number. The reload happens
        // after this command's changes have printed, and Scenes.Load clears levelAsked again.
        if (Application.levelAsked != null) Start(Application.levelAsked == "Main_Menu" ? 1 : int.Parse(Application.levelAsked));
    }

    // Presses the button wired to the public method of that name on the scene's scripts.
    static void Click(string[] press)
    {
        // Iterates a copy, because the called method may create objects. Objects are searched in
        // creation order, active or not, and the first component that declares a public instance
        // method of that name wins. DeclaredOnly leaves out inherited methods such as
        // StartCoroutine.
        foreach (GameObject o in Engine.objects.ToArray())
        {
            foreach (Component c in o.components)
            {
                MethodInfo method = c.GetType().GetMethod(press[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (method == null) continue;
                // A method with a parameter gets the number from the command, which must then be
                // given. A parameterless method is called with nothing.
                method.Invoke(c, method.GetParameters().Length == 0 ? null : new object[] { int.Parse(press[1]) });
                return;
            }
        }
        // Reached only when no component on any object declares the method.
        Console.WriteLine("no button for " + press[0]);
    }

    static Dictionary<string, string> State()
    {
        // Keys are the object name, then the component type and field. Objects sharing a name
        // write the same keys, so the later one in the list wins.
        Dictionary<string, string> state = new Dictionary<string, string>();
        foreach (GameObject o in Engine.objects)
        {
            // Also recorded for inactive objects, so hiding and showing an object both print.
            state[o.name + " active"] = o.activeSelf.ToString();
            foreach (Component c in o.components) Fields(state, o.name + " " + c.GetType().Name + ".", c);
            // Transform fields go straight under the object name, e.g. "trigringobj position".
            Fields(state, o.name + " ", o.transform);
        }
        // GameManager is a plain class, read through its static instance.
        Fields(state, "GameManager.", GameManager.instance);
        foreach (KeyValuePair<string, int> p in PlayerPrefs.values) state["PlayerPrefs " + p.Key] = p.Value.ToString();
        // Formatted with the invariant culture, so 0.5 prints with a point on any machine.
        state["Time.timeScale"] = Format(Time.timeScale);
        state["AudioListener.pause"] = AudioListener.pause.ToString();
        state["Screen.orientation"] = Screen.orientation.ToString();
        return state;
    }

    // The public values of a component or stand-in; an object it points at shows as its name.
    static void Fields(Dictionary<string, string> state, string prefix, object target)
    {
        // Reads only public instance fields; properties such as activeSelf are recorded separately
        // in State.
        foreach (FieldInfo f in target.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            object v = f.GetValue(target);
            // Fields declared on Object and Component (name, gameObject) are already in the
            // prefix. Nulls, delegates and arrays are left out, so gamecntroler.Mainplayer and
            // unset fields print nothing.
            if (f.DeclaringType == typeof(Object) || f.DeclaringType == typeof(Component) || v == null || v is Delegate || v is Array) continue;
            // A reference to an engine object prints the name of the GameObject it belongs to. A
            // Text field therefore shows its object's name; the text itself appears under that
            // object's own keys.
            if (v is Object o) state[prefix + f.Name] = o is Component c ? c.gameObject.name : o.name;
            else if (v is IDictionary d) foreach (DictionaryEntry e in d) state[prefix + f.Name + "." + e.Key] = Format(e.Value);
            else if (v.GetType().Namespace == "System" || v.GetType().Namespace == "UnityEngine") state[prefix + f.Name] = Format(v);
            else Fields(state, prefix + f.Name + ".", v);
        }
    }

    static string Format(object v)
    {
        // Invariant culture keeps decimal points the same on every machine.
        return Convert.ToString(v, CultureInfo.InvariantCulture);
    }
}
