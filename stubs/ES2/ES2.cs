// Stands in for Easy Save 2 (global class ES2) as SaveManager uses it: one file a key in
// UnityEngine.Application.persistentDataPath; a string is kept as its text, any other type as JSON.
using System.IO;
using Newtonsoft.Json;
using UnityEngine;

public static class ES2
{
    private static string PathOf(string key)
    {
        return Path.Combine(Application.persistentDataPath, key);
    }

    public static void Save<T>(T data, string key)
    {
        string path = PathOf(key);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        string text = data is string s ? s : JsonConvert.SerializeObject(data);
        string temp = path + ".tmp";
        File.WriteAllText(temp, text);
        File.Move(temp, path, true);
    }

    public static T Load<T>(string key)
    {
        string path = PathOf(key);
        if (!File.Exists(path)) {
            return default(T);
        }
        string text = File.ReadAllText(path);
        if (typeof(T) == typeof(string)) {
            return (T)(object)text;
        }
        return JsonConvert.DeserializeObject<T>(text);
    }

    public static bool Exists(string key)
    {
        return File.Exists(PathOf(key));
    }
}
