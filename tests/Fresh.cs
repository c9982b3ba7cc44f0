using System;
using System.IO;
using UnityEngine;

// A fresh start of the player for each test: its own save folder, no objects, no AllItems yet.
public static class Fresh
{
    public static string Start()
    {
        string folder = Path.Combine(Path.GetTempPath(), "pcarchitect-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        Restart(folder);
        return folder;
    }

    public static void Restart(string folder)
    {
        Loop.Reset();
        Application.persistentDataPath = folder;
        AllItems.instance = null;
    }
}
