// Stand-in for Unity's PlayerPrefs: ints, floats and strings kept in a JSON file under
// Application.persistentDataPath, written by Save (and when the player quits).
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    /// <summary>
    /// Values load from the file on first use and stay in memory until Forget; each Set drops the
    /// key from the other two kinds, so a key holds one type at a time.
    /// </summary>
    public static class PlayerPrefs
    {
        private static Store store;

        private static string FilePath
        {
            get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); }
        }

        private static Store Values
        {
            get { return store ?? (store = File.Exists(FilePath) ? JsonSerializer.Deserialize<Store>(File.ReadAllText(FilePath)) : new Store()); }
        }

        public static int GetInt(string key, int defaultValue)
        {
            return Values.Ints.TryGetValue(key, out int value) ? value : defaultValue;
        }

        public static float GetFloat(string key, float defaultValue)
        {
            return Values.Floats.TryGetValue(key, out float value) ? value : defaultValue;
        }

        public static string GetString(string key, string defaultValue)
        {
            return Values.Strings.TryGetValue(key, out string value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Remove(key);
            Values.Ints[key] = value;
        }

        public static void SetFloat(string key, float value)
        {
            Remove(key);
            Values.Floats[key] = value;
        }

        public static void SetString(string key, string value)
        {
            Remove(key);
            Values.Strings[key] = value;
        }

        public static void Save()
        {
            if (store != null)
            {
                File.WriteAllText(FilePath, JsonSerializer.Serialize(store));
            }
        }

        /// <summary>Drops what was not saved, as a new start of the player does.</summary>
        internal static void Forget()
        {
            store = null;
        }

        private static void Remove(string key)
        {
            Values.Ints.Remove(key);
            Values.Floats.Remove(key);
            Values.Strings.Remove(key);
        }

        private sealed class Store
        {
            public Dictionary<string, int> Ints { get; set; } = new Dictionary<string, int>();
            public Dictionary<string, float> Floats { get; set; } = new Dictionary<string, float>();
            public Dictionary<string, string> Strings { get; set; } = new Dictionary<string, string>();
        }
    }
}
