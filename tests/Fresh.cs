using System;
using System.IO;
using System.Reflection;
using CompleteProject;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Purchasing;

// A fresh start of the player for each test: its own save folder, no objects, no AllItems or store connection yet, billing unpaid, ads online.
public static class Fresh
{
    public static string Start()
    {
        // A new temp folder per test keeps save files from carrying over between tests.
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
        // Clears the static store controller so the store connects anew.
        typeof(IAPManager).GetField("m_StoreController", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        UnityPurchasing.Paid = false;
        RewardBasedVideoAd.Offline = false;
    }
}
