// Stand-in for the Unity engine (UnityEngine): the phone around the game. Screen (1080 x 1920 at 420 dpi
// unless set), Application (an Android phone; language from GAME_LANGUAGE, data folder from GAME_DATA_DIR),
// PlayerPrefs (its file in the data folder), Resources (blank placeholders: the art is missing), Debug,
// and Handheld's activity indicator. What a phone would show or open is printed on standard output.
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

namespace UnityEngine
{
    public static class Screen
    {
        private static int s_width = 1080;
        private static int s_height = 1920;
        private static float s_dpi = 420f;

        public static int width
        {
            get { return s_width; }
        }

        public static int height
        {
            get { return s_height; }
        }

        public static float dpi
        {
            get { return s_dpi; }
        }

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            s_width = width;
            s_height = height;
        }

        internal static void Set(int width, int height, float dpi)
        {
            s_width = width;
            s_height = height;
            s_dpi = dpi;
        }
    }

    public enum RuntimePlatform
    {
        OSXEditor = 0,
        OSXPlayer = 1,
        WindowsPlayer = 2,
        WindowsEditor = 7,
        IPhonePlayer = 8,
        Android = 11,
        LinuxPlayer = 13,
        LinuxEditor = 16,
        WebGLPlayer = 17,
    }

    public enum SystemLanguage
    {
        Afrikaans = 0,
        Arabic = 1,
        Basque = 2,
        Belarusian = 3,
        Bulgarian = 4,
        Catalan = 5,
        Chinese = 6,
        Czech = 7,
        Danish = 8,
        Dutch = 9,
        English = 10,
        Estonian = 11,
        Faroese = 12,
        Finnish = 13,
        French = 14,
        German = 15,
        Greek = 16,
        Hebrew = 17,
        Hungarian = 18,
        Icelandic = 19,
        Indonesian = 20,
        Italian = 21,
        Japanese = 22,
        Korean = 23,
        Latvian = 24,
        Lithuanian = 25,
        Norwegian = 26,
        Polish = 27,
        Portuguese = 28,
        Romanian = 29,
        Russian = 30,
        SerboCroatian = 31,
        Slovak = 32,
        Slovenian = 33,
        Spanish = 34,
        Swedish = 35,
        Thai = 36,
        Turkish = 37,
        Ukrainian = 38,
        Vietnamese = 39,
        ChineseSimplified = 40,
        ChineseTraditional = 41,
        Unknown = 42,
    }

    public static class Application
    {
        private static int s_targetFrameRate = -1;

        public static int targetFrameRate
        {
            get { return s_targetFrameRate; }
            set { s_targetFrameRate = value; }
        }

        [Obsolete("This property is deprecated, please use SplashScreen.isFinished instead")]
        public static bool isShowingSplashScreen
        {
            get { return false; }
        }

        public static RuntimePlatform platform
        {
            get { return RuntimePlatform.Android; }
        }

        // the language named by the environment variable GAME_LANGUAGE (e.g. Japanese), else English
        public static SystemLanguage systemLanguage
        {
            get
            {
                string name = Environment.GetEnvironmentVariable("GAME_LANGUAGE");
                SystemLanguage language;
                if (!string.IsNullOrEmpty(name) && !char.IsDigit(name[0]) && name[0] != '-'
                        && Enum.TryParse(name.Trim(), true, out language) && Enum.IsDefined(typeof(SystemLanguage), language)) {
                    return language;
                }
                return SystemLanguage.English;
            }
        }

        // the folder named by the environment variable GAME_DATA_DIR, else "save" under the working folder
        public static string persistentDataPath
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("GAME_DATA_DIR");
                if (string.IsNullOrEmpty(dir)) {
                    dir = Path.Combine(Directory.GetCurrentDirectory(), "save");
                }
                dir = Path.GetFullPath(dir);
                Directory.CreateDirectory(dir);
                return dir;
            }
        }

        public static void OpenURL(string url)
        {
            Console.WriteLine("OpenURL " + url);
        }
    }

    // the preferences file, PlayerPrefs.json in the data folder. The game sets no preference (its data goes
    // through ES2) and only asks for a Save, which writes the file of the preferences kept: none
    public static class PlayerPrefs
    {
        public static void Save()
        {
            string path = Path.Combine(Application.persistentDataPath, "PlayerPrefs.json");
            File.WriteAllText(path, JsonConvert.SerializeObject(new Dictionary<string, object>()));
        }
    }

    // the project's Resources folder: the art is missing, so Load gives a blank placeholder of the type asked,
    // named after the path's last part, the same object for the same path
    public static class Resources
    {
        private static readonly Dictionary<string, Object> s_loaded = new Dictionary<string, Object>();
        private static GameObject s_holder;

        public static T Load<T>(string path) where T : Object
        {
            string key = typeof(T).FullName + ":" + path;
            Object found;
            if (s_loaded.TryGetValue(key, out found) && Object.Alive(found)) {
                return (T)found;
            }
            string name = path.Substring(path.LastIndexOf('/') + 1);
            T asset;
            if (typeof(T) == typeof(GameObject) || typeof(Component).IsAssignableFrom(typeof(T))) {
                // a prefab: kept under an inactive holder, so it never runs itself; Instantiate gives live copies
                if (!Object.Alive(s_holder)) {
                    s_holder = new GameObject("(Resources)");
                    s_holder.SetActive(false);
                }
                var go = new GameObject(name);
                go.transform.SetParent(s_holder.transform, false);
                asset = typeof(T) == typeof(GameObject) ? (T)(Object)go : (T)(Object)go.AddComponent(typeof(T));
            } else if (typeof(T) == typeof(Sprite)) {
                var texture = new Texture2D(0, 0) { name = name };
                asset = (T)(Object)Sprite.Create(texture, new Rect(0f, 0f, 0f, 0f), new Vector2(0.5f, 0.5f));
                asset.name = name;
            } else {
                asset = (T)Activator.CreateInstance(typeof(T), true);
                asset.name = name;
            }
            s_loaded[key] = asset;
            return asset;
        }

        internal static void ClearCache()
        {
            s_loaded.Clear();
            s_holder = null;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message is null ? "Null" : message.ToString());
        }
    }

    public enum AndroidActivityIndicatorStyle
    {
        DontShow = -1,
        Large = 0,
        InversedLarge = 1,
        Small = 2,
        InversedSmall = 3,
    }

    // the phone's busy spinner: each call prints one line
    public static class Handheld
    {
        public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style)
        {
            Console.WriteLine("Handheld: activity indicator style " + style);
        }

        public static void StartActivityIndicator()
        {
            Console.WriteLine("Handheld: activity indicator shown");
        }

        public static void StopActivityIndicator()
        {
            Console.WriteLine("Handheld: activity indicator hidden");
        }
    }
}
