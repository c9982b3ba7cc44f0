// Replacement for PlayerPrefsX, a community script the game used: bools and arrays kept through PlayerPrefs.
using System.Linq;
using System.Text.Json;
using UnityEngine;

public static class PlayerPrefsX
{
    public static void SetBool(string name, bool value) { PlayerPrefs.SetInt(name, value ? 1 : 0); }

    public static bool GetBool(string name) { return PlayerPrefs.GetInt(name) == 1; }

    public static bool GetBool(string name, bool defaultValue) { return PlayerPrefs.HasKey(name) ? GetBool(name) : defaultValue; }

    static T[] GetArray<T>(string key, T defaultValue, int defaultSize)
    {
        if (!PlayerPrefs.HasKey(key)) return Enumerable.Repeat(defaultValue, defaultSize).ToArray();
        // Kept as JSON here, unlike the community script's own encoding, so arrays it saved won't
        // read back.
        return JsonSerializer.Deserialize<T[]>(PlayerPrefs.GetString(key));
    }

    static bool SetArray<T>(string key, T[] values)
    {
        PlayerPrefs.SetString(key, JsonSerializer.Serialize(values));
        return true;
    }

    public static bool SetIntArray(string key, int[] intArray) { return SetArray(key, intArray); }

    public static int[] GetIntArray(string key) { return GetArray(key, 0, 0); }

    public static int[] GetIntArray(string key, int defaultValue, int defaultSize) { return GetArray(key, defaultValue, defaultSize); }

    public static bool SetBoolArray(string key, bool[] boolArray) { return SetArray(key, boolArray); }

    public static bool[] GetBoolArray(string key) { return GetArray(key, false, 0); }

    public static bool[] GetBoolArray(string key, bool defaultValue, int defaultSize) { return GetArray(key, defaultValue, defaultSize); }

    public static string[] GetStringArray(string key) { return GetArray(key, "", 0); }
}
