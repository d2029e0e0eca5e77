// Stand-in for the Unity player's settings and services that the scripts call: Application,
// SystemLanguage, Screen, QualitySettings, SystemInfo, Debug, Random, SceneManager.
using System;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        private static string dataPath;

        /// <summary>A folder under the user's local data by default; the host may point it elsewhere.</summary>
        public static string persistentDataPath
        {
            get
            {
                return dataPath ?? (persistentDataPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "VideoPoker"));
            }
            set
            {
                Directory.CreateDirectory(value);
                dataPath = value;
                PlayerPrefs.Forget();
            }
        }

        /// <summary>From the machine's UI culture.</summary>
        public static SystemLanguage systemLanguage
        {
            get
            {
                switch (CultureInfo.CurrentUICulture.TwoLetterISOLanguageName)
                {
                    case "fr": return SystemLanguage.French;
                    case "de": return SystemLanguage.German;
                    case "pt": return SystemLanguage.Portuguese;
                    case "es": return SystemLanguage.Spanish;
                    default: return SystemLanguage.English;
                }
            }
        }

        public static int targetFrameRate { get; set; } = -1;

        /// <summary>Ends the host's run; PlayerPrefs are written, as the player does on quitting.</summary>
        public static void Quit()
        {
            PlayerPrefs.Save();
            Engine.QuitRequested = true;
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL: " + url);
        }

        public static void LoadLevel(string name)
        {
            SceneManagement.SceneManager.LoadScene(name);
        }
    }

    public enum SystemLanguage
    {
        English,
        French,
        German,
        Portuguese,
        Spanish
    }

    public static class Screen
    {
        public static int sleepTimeout { get; set; }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class QualitySettings
    {
        public static int vSyncCount { get; set; } = 1;
    }

    public static class SystemInfo
    {
        public static string deviceModel
        {
            get { return "Stand-in Player"; }
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Random
    {
        private static readonly System.Random generator = new System.Random();

        /// <summary>An int from min (inclusive) to max (exclusive).</summary>
        public static int Range(int min, int max)
        {
            return generator.Next(min, max);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>At the end of the frame, destroys every object not kept by DontDestroyOnLoad and has the host build the scene.</summary>
        public static void LoadScene(string sceneName)
        {
            Engine.LoadScene(sceneName);
        }
    }
}

namespace UnityEngine.Networking
{
    // ServerController names this namespace in a using directive only.
    internal static class UnusedNamespace
    {
    }
}
