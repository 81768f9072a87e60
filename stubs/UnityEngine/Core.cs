// Stand-in for Unity's core services: Debug, Application (levels, persistentDataPath), Time, Screen,
// SystemInfo, PlayerPrefs, Resources and TextAsset, AsyncOperation, and the script attributes.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    /// <summary>Thrown on reading a destroyed object's state, as Unity does.</summary>
    public class MissingReferenceException : System.Exception
    {
        public MissingReferenceException(string message) : base(message) { }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
        public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
        public static void LogException(Exception e)
        {
            Host.Errors.Add(e);
            Console.Error.WriteLine("Exception: " + e);
        }
    }

    public enum RuntimePlatform { IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }

    public static class Application
    {
        internal static string s_PersistentDataPath = Path.Combine(Path.GetTempPath(), "unity-persistent");
        public static string persistentDataPath { get { return s_PersistentDataPath; } }
        public static RuntimePlatform platform { get { return RuntimePlatform.LinuxPlayer; } }
        public static bool isPlaying { get { return true; } }
        public static string loadedLevelName { get; internal set; } = "";
        public static void LoadLevel(string name) { Runtime.LoadLevel(name, false); }
        public static AsyncOperation LoadLevelAsync(string name) { return Runtime.LoadLevel(name, true); }
    }

    public class AsyncOperation : YieldInstruction, IAsyncYield
    {
        public bool isDone { get; private set; }
        internal void Complete() { isDone = true; }
    }

    public static class Time
    {
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        /// <summary>
        /// This advances only by stepped frame time, unlike Unity, where it reads real wall-clock
        /// seconds since startup.
        /// </summary>
        public static float realtimeSinceStartup { get { return unscaledTime; } }
        public static float timeScale { get; set; } = 1f;

        internal static void Advance(float dt)
        {
            unscaledDeltaTime = dt;
            unscaledTime += dt;
            deltaTime = dt * timeScale;
            time += deltaTime;
        }
        internal static void Reset() { time = deltaTime = unscaledTime = unscaledDeltaTime = 0; timeScale = 1f; }
    }

    public static class Screen
    {
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
    }

    public static class SystemInfo
    {
        public static bool supportsImageEffects { get { return true; } }
    }

    /// <summary>Nothing is kept between runs here, so there is nothing to write.</summary>
    public static class PlayerPrefs
    {
        public static void Save() { }
    }

    public class TextAsset : Object
    {
        public TextAsset(string text) { this.text = text; }
        public string text { get; private set; }
    }

    /// <summary>
    /// What the host registered under a path; else a TextAsset from the Resources/ folder beside the
    /// build; else the prefab that a Resources/<path>.prefab file there lays out (PrefabFile); else a
    /// blank placeholder (missing art).
    /// </summary>
    public static class Resources
    {
        internal static readonly Dictionary<string, Object> s_Assets = new Dictionary<string, Object>();
        static readonly string[] TextExtensions = { ".txt", ".json", ".xml", ".bytes", ".csv" };

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return (T)Load(path, typeof(T)); }

        public static Object Load(string path, Type type)
        {
            Object asset;
            if (s_Assets.TryGetValue(path, out asset))
            {
                if (type.IsInstanceOfType(asset)) return asset;
                if (asset is GameObject && typeof(Component).IsAssignableFrom(type)) return ((GameObject)asset).GetComponent(type);
            }
            if (type == typeof(TextAsset) || type == typeof(Object))
                foreach (string ext in TextExtensions)
                {
                    string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ext);
                    if (File.Exists(file)) return new TextAsset(File.ReadAllText(file)) { name = Path.GetFileName(path) };
                }
            if (type == typeof(TextAsset)) return null;
            string prefab = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".prefab");
            if (!s_Assets.ContainsKey(path) && File.Exists(prefab))
            {
                Host.RegisterAsset(path, PrefabFile.Build(path, prefab));
                return Load(path, type);
            }
            // Unity returns null when nothing of the type is found at the path. Here the caller
            // gets a placeholder instead, so a null check after loading does not fire.
            return Placeholder(path, type);
        }

        static Object Placeholder(string path, Type type)
        {
            if (type == typeof(Object) || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                GameObject go = Host.CreatePrefab(path);
                if (typeof(Component).IsAssignableFrom(type) && type != typeof(Transform)) return go.AddComponent(type);
                return type == typeof(Transform) ? (Object)go.transform : go;
            }
            Object blank = (Object)Activator.CreateInstance(type, true);
            blank.name = path;
            return blank;
        }

    }

    [AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Method)] public sealed class ExecuteInEditMode : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public sealed class DisallowMultipleComponent : Attribute { }
    /// <summary>AddComponent adds the required component first when the object has none.</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public sealed class RequireComponent : Attribute { public Type m_Type0; public RequireComponent(Type t) { m_Type0 = t; } }
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } }
}
