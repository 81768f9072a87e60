// The host's part (not Unity API): what the Unity player would do around the scripts. The example
// and the tests use it to step frames, register assets and scenes, set the data folder and reset.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>Seconds of unscaled time a frame takes.</summary>
        public static float FrameTime = 1f / 30f;

        /// <summary>Exceptions the scripts threw (Unity logs them and carries on).</summary>
        public static readonly List<Exception> Errors = new List<Exception>();

        /// <summary>While a WWW is in flight a frame takes its real time, so network waits and
        /// time-outs count real seconds, as in the player.</summary>
        public static void Step()
        {
            if (WWW.s_InFlight > 0) System.Threading.Thread.Sleep((int)(FrameTime * 1000));
            Runtime.Frame(FrameTime);
        }
        public static void Step(int frames) { for (int i = 0; i < frames; i++) Step(); }

        /// <summary>Steps until the condition holds; false if it did not within maxFrames.</summary>
        public static bool StepUntil(Func<bool> condition, int maxFrames = 3000)
        {
            for (int i = 0; i < maxFrames; i++)
            {
                if (condition()) return true;
                Step();
                if (i % 30 == 29) System.Threading.Thread.Sleep(1);
            }
            return condition();
        }

        /// <summary>An object outside the scene, as a prefab is: its scripts get no calls until instantiated.</summary>
        public static GameObject CreatePrefab(string name)
        {
            GameObject go = new GameObject(name);
            go.m_Asset = true;
            Runtime.Unroot(go);
            return go;
        }

        /// <summary>What Resources.Load(path) returns from now on.</summary>
        public static void RegisterAsset(string path, Object asset)
        {
            GameObject go = asset as GameObject;
            if (go != null) { go.m_Asset = true; Runtime.Unroot(go); }
            Resources.s_Assets[path] = asset;
        }

        /// <summary>Builds the named scene's objects when Application.LoadLevel(Async) loads it.</summary>
        public static void RegisterScene(string name, Action builder) { Runtime.s_Scenes[name] = builder; }

        public static void SetPersistentDataPath(string path)
        {
            System.IO.Directory.CreateDirectory(path);
            Application.s_PersistentDataPath = path;
        }

        /// <summary>Destroys every object and forgets assets, scenes, time and errors.</summary>
        public static void Reset()
        {
            Runtime.Reset();
            Resources.s_Assets.Clear();
            Errors.Clear();
            Time.Reset();
            Application.loadedLevelName = "";
        }
    }
}
