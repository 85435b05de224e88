// The start: does the host's part for the game's start-up (the splash scene, then the main scene
// it loads), runs frames, and prints what the chick shows. PlayerPrefs are kept in a file, so a
// second run prints the outfit read back from it. The folder may be given as the first argument.
using System;
using System.IO;
using UnityEngine;

public static class Program
{
    public static void Main(string[] args)
    {
        var data = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "dressup-game");
        EngineHost.Reset(data);
        Console.WriteLine("PlayerPrefs: " + Path.Combine(data, "PlayerPrefs.json"));
        StartupScene.Register();
        EngineHost.LoadScene(StartupScene.Splash);
        EngineHost.Run(4f);
        Console.WriteLine("Scene: " + UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
        EngineHost.Frames(3);
        Console.Write(StartupScene.Describe());
    }
}
