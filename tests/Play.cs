using UnityEngine;

// Starts a scene of the example host on a new device and types the commands into it.
static class Play
{
    public static void Scene(int scene, params string[] commands)
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        AudioListener.pause = false;
        Application.quit = false;
        GameManager.instance = new GameManager();
        Host.Start(scene);
        Run(commands);
    }

    public static void Run(params string[] commands)
    {
        foreach (string command in commands) Host.Run(command);
    }

    public static GameObject Obj(string name)
    {
        return Host.Obj(name);
    }
}
