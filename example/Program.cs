using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;

// Starts the game as the player would: scene 0, about three seconds of frames, then the build screen.
public static class Program
{
    public static void Main(string[] args)
    {
        Application.persistentDataPath = args.Length > 0 ? args[0]
            : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".pcarchitect");
        Directory.CreateDirectory(Application.persistentDataPath);
        Host.Register();
        SceneManager.LoadScene(0);
        Loop.Frames(180, Host.Frame);
        Console.Write(Host.BuildScreen());
    }
}
