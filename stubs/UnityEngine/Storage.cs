// Stand-in for the Unity engine (UnityEngine): PlayerPrefs kept in a file in Application.persistentDataPath,
// and Resources.LoadAll reading the game's data files (one JSON file per asset) from the Resources folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, JsonElement> values = new Dictionary<string, JsonElement>();
        static string loadedFrom;

        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }

        static Dictionary<string, JsonElement> Values
        {
            get
            {
                if (loadedFrom != FilePath)
                {
                    loadedFrom = FilePath;
                    values = File.Exists(FilePath)
                        ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(FilePath))
                        : new Dictionary<string, JsonElement>();
                }
                return values;
            }
        }

        static void Set(string key, object value)
        {
            Values[key] = JsonSerializer.SerializeToElement(value);
            // Each Set writes the whole file at once, so stored values survive even if the program
            // stops without calling Save; Unity instead keeps changes in memory until Save or
            // application quit.
            Save();
        }

        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetFloat(string key, float value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value); }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return Values.TryGetValue(key, out JsonElement e) && e.ValueKind == JsonValueKind.Number && e.TryGetInt32(out int v) ? v : defaultValue;
        }

        public static float GetFloat(string key, float defaultValue = 0)
        {
            return Values.TryGetValue(key, out JsonElement e) && e.ValueKind == JsonValueKind.Number ? e.GetSingle() : defaultValue;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return Values.TryGetValue(key, out JsonElement e) && e.ValueKind == JsonValueKind.String ? e.GetString() : defaultValue;
        }

        public static bool HasKey(string key) { return Values.ContainsKey(key); }

        public static void DeleteAll() { Values.Clear(); Save(); }

        public static void Save()
        {
            Directory.CreateDirectory(Application.persistentDataPath);
            File.WriteAllText(FilePath, JsonSerializer.Serialize(Values));
        }
    }

    public static class Resources
    {
        internal static readonly Dictionary<string, Object[]> loaded = new Dictionary<string, Object[]>();

        public static Object[] LoadAll(string path, Type systemTypeInstance)
        {
            if (!loaded.TryGetValue(path, out Object[] assets))
            {
                string folder = Path.Combine(AppContext.BaseDirectory, "Resources", path);
                assets = Directory.Exists(folder)
                    ? Directory.GetFiles(folder, "*.json").OrderBy(f => f, StringComparer.Ordinal).Select(Read).ToArray()
                    : new Object[0];
                loaded[path] = assets;
            }
            return assets.Where(systemTypeInstance.IsInstanceOfType).ToArray();
        }

        static Object Read(string file)
        {
            using JsonDocument doc = JsonDocument.Parse(File.ReadAllText(file));
            string className = doc.RootElement.GetProperty("class").GetString();
            Type type = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(className)).First(t => t != null);
            Object asset = (Object)Activator.CreateInstance(type);
            foreach (JsonProperty p in doc.RootElement.EnumerateObject())
            {
                // Only public instance fields are filled from the JSON; unlike Unity, private
                // fields marked SerializeField stay at their defaults, and JSON keys with no
                // matching public field are skipped.
                FieldInfo f = type.GetField(p.Name, BindingFlags.Instance | BindingFlags.Public);
                if (f == null) continue;
                f.SetValue(asset, f.FieldType == typeof(Sprite) ? new Sprite(p.Value.GetString()) : p.Value.Deserialize(f.FieldType));
            }
            return asset;
        }
    }
}
