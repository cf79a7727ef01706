// Stand-in for the Unity engine's static services: PlayerPrefs, settings, physics layers,
// Application, Debug, Time, Resources, SceneManager, Social and the attributes. Values are
// kept for real in memory; the host program (Host) supplies what a device or project would.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    /// <summary>Kept in memory for the life of the program; a reloaded scene sees the same values.</summary>
    public static class PlayerPrefs
    {
        static readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>(StringComparer.Ordinal);

        public static void SetInt(string key, int value) { values[key] = value; }
        public static int GetInt(string key, int defaultValue = 0) { return Get(key, defaultValue); }
        public static void SetFloat(string key, float value) { values[key] = value; }
        public static float GetFloat(string key, float defaultValue = 0f) { return Get(key, defaultValue); }
        public static void SetString(string key, string value) { values[key] = value; }
        public static string GetString(string key, string defaultValue = "") { return Get(key, defaultValue); }
        public static void DeleteAll() { values.Clear(); }

        /// <summary>The stored keys and values, for the host to show.</summary>
        public static IEnumerable<KeyValuePair<string, object>> All { get { return values; } }

        static T Get<T>(string key, T defaultValue)
        {
            object value;
            return values.TryGetValue(key, out value) && value is T typed ? typed : defaultValue;
        }
    }

    public static class RenderSettings
    {
        public static Material skybox { get; set; }
        public static bool fog { get; set; }
        public static Color fogColor { get; set; }
        public static float fogDensity { get; set; }
        public static Texture customReflection { get; set; }
        public static Color ambientSkyColor { get; set; }

        static RenderSettings() { Reset(); }

        internal static void Reset()
        {
            skybox = null;
            fog = false;
            fogColor = new Color(0.5f, 0.5f, 0.5f);
            fogDensity = 0.01f;
            customReflection = null;
            ambientSkyColor = new Color(0.212f, 0.227f, 0.259f);
        }
    }

    public enum ShadowQuality { Disable, All }

    public enum QualityLevel { Fast, Good, Fantastic }

    public static class QualitySettings
    {
        public static ShadowQuality shadows { get; set; }
        public static QualityLevel currentLevel { get; set; }

        static QualitySettings() { Reset(); }

        internal static void Reset()
        {
            shadows = ShadowQuality.All;
            currentLevel = QualityLevel.Fantastic;
        }
    }

    public static class AudioListener
    {
        public static float volume { get; set; } = 1f;
    }

    /// <summary>Keeps the layer collision matrix; there is no simulation.</summary>
    public static class Physics
    {
        static readonly HashSet<int> ignored = new HashSet<int>();

        static int Pair(int a, int b) { return Math.Min(a, b) * 32 + Math.Max(a, b); }

        public static void IgnoreLayerCollision(int layer1, int layer2, bool ignore = true)
        {
            if (layer1 < 0 || layer1 > 31 || layer2 < 0 || layer2 > 31)
            {
                Debug.LogError("IgnoreLayerCollision: layer numbers must be between 0 and 31.");
                return;
            }
            if (ignore) ignored.Add(Pair(layer1, layer2));
            else ignored.Remove(Pair(layer1, layer2));
        }

        public static bool GetIgnoreLayerCollision(int layer1, int layer2) { return ignored.Contains(Pair(layer1, layer2)); }

        internal static void Reset() { ignored.Clear(); }
    }

    public struct LayerMask
    {
        static readonly string[] builtIn = { "Default", "TransparentFX", "Ignore Raycast", null, "Water", "UI" };

        /// <summary>Unity's built-in layers and the project's own, which the host defines; -1 for others.</summary>
        public static int NameToLayer(string layerName)
        {
            int index = Array.IndexOf(builtIn, layerName);
            if (index >= 0) return index;
            foreach (KeyValuePair<int, string> layer in Host.layers)
                if (layer.Value == layerName) return layer.Key;
            return -1;
        }
    }

    public enum RuntimePlatform { OSXPlayer, WindowsPlayer, IPhonePlayer, LinuxPlayer }

    public enum SystemLanguage { English, Russian, Unknown }

    public static class Application
    {
        static readonly Dictionary<string, SystemLanguage> languages = new Dictionary<string, SystemLanguage>
        {
            { "en", SystemLanguage.English }, { "ru", SystemLanguage.Russian }
        };

        public static RuntimePlatform platform
        {
            get
            {
                if (OperatingSystem.IsWindows()) return RuntimePlatform.WindowsPlayer;
                if (OperatingSystem.IsMacOS()) return RuntimePlatform.OSXPlayer;
                return RuntimePlatform.LinuxPlayer;
            }
        }

        /// <summary>The game's data folder: where the program and its Resources are.</summary>
        public static string dataPath { get { return AppContext.BaseDirectory.TrimEnd('/', '\\'); } }

        /// <summary>The language of the user interface of the system the program runs on.</summary>
        public static SystemLanguage systemLanguage
        {
            get
            {
                SystemLanguage language;
                string code = CultureInfo.CurrentUICulture.Name.Split('-')[0].ToLowerInvariant();
                // Only English and Russian are recognised here and every other language gives
                // Unknown, where Unity's enum names many more languages.
                return languages.TryGetValue(code, out language) ? language : SystemLanguage.Unknown;
            }
        }

        public static void Quit() { Host.QuitRequested = true; }

        /// <summary>There is no browser here: the address that would open is printed.</summary>
        public static void OpenURL(string url) { Debug.Log("OpenURL: " + url); }

        public static void LoadLevel(int index) { SceneManagement.SceneManager.LoadScene(index); }
    }

    /// <summary>Writes to standard output, as the player's log.</summary>
    public static class Debug
    {
        /// <summary>
        /// A null message prints an empty line here, whereas Unity logs the word "Null".
        /// </summary>
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
        public static void LogError(object message) { Console.WriteLine("Error: " + message); }

        public static void LogException(Exception exception)
        {
            // Only the first stack frame is printed here; Unity logs the exception with its whole
            // stack trace.
            string where = exception.StackTrace == null ? "" : exception.StackTrace.Split('\n')[0].Trim();
            Console.WriteLine(exception.GetType().Name + ": " + exception.Message + (where.Length > 0 ? " (" + where + ")" : ""));
        }
    }

    public static class Time
    {
        public static float deltaTime { get { return Host.deltaTime; } }
        public static float time { get { return (float)Host.time; } }
        public static float fixedDeltaTime { get { return Host.fixedDeltaTime; } }
    }

    /// <summary>The prefabs the host registers, and the data files that ship under the game's Resources.</summary>
    public static class Resources
    {
        public static T Load<T>(string path) where T : Object { return Host.LoadResource(path) as T; }
    }

    /// <summary>Forwards to the active platform: Unity's own local one until another is activated.</summary>
    public static class Social
    {
        static ISocialPlatform active;

        public static ISocialPlatform Active
        {
            get { return active ?? (active = new SocialPlatforms.Local()); }
            set { active = value; }
        }

        public static ILocalUser localUser { get { return Active.localUser; } }

        public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            Active.ReportProgress(achievementID, progress, callback);
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName) { }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0;
        /// <summary>
        /// This stub takes one required type per attribute; Unity also has constructors that take
        /// two or three.
        /// </summary>
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        /// <summary>The scene of that index is built again at the start of the next frame.</summary>
        public static void LoadScene(int sceneBuildIndex) { Host.RequestScene(sceneBuildIndex); }

        public static Scene GetActiveScene() { return new Scene { buildIndex = Host.activeScene }; }
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        void Authenticate(Action<bool> callback);
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ReportProgress(string achievementID, double progress, Action<bool> callback);
    }

    /// <summary>Unity's own platform: a local user and achievements kept in memory.</summary>
    public class Local : ISocialPlatform, ILocalUser
    {
        readonly Dictionary<string, double> achievements = new Dictionary<string, double>();
        bool signedIn;

        public ILocalUser localUser { get { return this; } }
        public bool authenticated { get { return signedIn; } }

        public void Authenticate(Action<bool> callback)
        {
            signedIn = true;
            if (callback != null) callback(true);
        }

        public void ReportProgress(string achievementID, double progress, Action<bool> callback)
        {
            if (signedIn) achievements[achievementID] = progress;
            else Debug.Log("Achievement not reported: the local user is not authenticated.");
            if (callback != null) callback(signedIn);
        }
    }
}
