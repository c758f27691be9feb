// Stand-in for UnityEngine's value types and services: Vector3, Quaternion, Color, Mathf, Random (seedable),
// Time (the simulated clock), Debug, PlayerPrefs (a plain text file), Application (no network; URLs and
// quit printed), Input (the back key), Handheld, the inspector attributes, and the media components
// (Sprite, AudioClip, AudioSource, Animation, Animator, ParticleSystem) that only record what they show.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }

        public static Vector3 one { get { return new Vector3(1, 1, 1); } }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }

        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }

        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

        public static bool operator ==(Vector3 a, Vector3 b) { return (a - b).sqrMagnitude < 1e-10f; }

        public static bool operator !=(Vector3 a, Vector3 b) { return !(a == b); }

        public float sqrMagnitude { get { return x * x + y * y + z * z; } }

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) { return a + (b - a) * t; }

        public override bool Equals(object other) { return other is Vector3 v && this == v; }

        public override int GetHashCode() { return x.GetHashCode() ^ y.GetHashCode() << 2 ^ z.GetHashCode() >> 2; }

        /// <summary>
        /// Components print in the current culture's full float format here; Unity rounds each one
        /// to a fixed count of decimals.
        /// </summary>
        public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
    }

    public struct Quaternion
    {
        internal Vector3 euler;

        public static Quaternion identity { get { return new Quaternion(); } }

        /// <summary>
        /// Angles come back exactly as set, so Euler(-90, 0, 0) reads -90 here, while Unity stores
        /// a rotation and returns angles from 0 to 360, giving 270.
        /// </summary>
        public Vector3 eulerAngles { get { return euler; } }

        public static Quaternion Euler(Vector3 angles) { return new Quaternion { euler = angles }; }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

        public static Color white { get { return new Color(1, 1, 1, 1); } }

        public static Color black { get { return new Color(0, 0, 0, 1); } }

        public static Color red { get { return new Color(1, 0, 0, 1); } }

        public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f, 1); } }
    }

    public static class Mathf
    {
        public static int FloorToInt(float f) { return (int)Math.Floor(f); }

        public static int CeilToInt(float f) { return (int)Math.Ceiling(f); }
    }

    public static class Random
    {
        /// <summary>
        /// Seeded with 1, so every run draws the same numbers until InitState is called; Unity
        /// seeds itself differently on each launch.
        /// </summary>
        static System.Random random = new System.Random(1);

        public static void InitState(int seed) { random = new System.Random(seed); }

        /// <summary>Whole numbers from min up to max, max left out.</summary>
        public static int Range(int min, int max) { return max <= min ? min : random.Next(min, max); }
    }

    public static class Time
    {
        public static float timeScale = 1f;
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }

        internal static void Reset() { timeScale = 1f; time = deltaTime = 0f; }

        internal static void Advance(float step)
        {
            deltaTime = step * timeScale;
            time += deltaTime;
        }
    }

    public static class Debug
    {
        /// <summary>Printed only when the environment variable UNITY_LOG is set.</summary>
        public static void Log(object message)
        {
            if (Environment.GetEnvironmentVariable("UNITY_LOG") != null) Player.Output("[log] " + message);
        }
    }

    /// <summary>Saved values in a plain text file: one "key&lt;TAB&gt;i|s&lt;TAB&gt;value" a line, written on each change.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, string> values = new Dictionary<string, string>();
        static string path;

        internal static void Open(string file)
        {
            path = file;
            values.Clear();
            if (path == null || !File.Exists(path)) return;
            foreach (string line in File.ReadAllLines(path))
            {
                string[] parts = line.Split('\t');
                if (parts.Length == 3) values[parts[0] + "\t" + parts[1]] = parts[2];
            }
        }

        static void Write()
        {
            if (path == null) return;
            File.WriteAllLines(path, values.Select(kv => kv.Key + "\t" + kv.Value));
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return values.TryGetValue(key + "\ti", out string v) ? int.Parse(v, CultureInfo.InvariantCulture) : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            // Ints and strings are kept under separate keys here, so one name can hold both; in
            // Unity a key holds one value, and setting another type replaces it.
            values[key + "\ti"] = value.ToString(CultureInfo.InvariantCulture);
            Write();
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return values.TryGetValue(key + "\ts", out string v) ? v.Replace("\\n", "\n") : defaultValue;
        }

        public static void SetString(string key, string value)
        {
            // Tabs turn into spaces, and a stored backslash followed by n comes back as a newline,
            // whereas Unity's PlayerPrefs returns strings as they were saved.
            values[key + "\ts"] = (value ?? "").Replace("\n", "\\n").Replace("\t", " ");
            Write();
        }

        /// <summary>Every saved value, "key = value" a line (the start's `prefs` command).</summary>
        public static string Dump()
        {
            return string.Join("\n", values.OrderBy(kv => kv.Key, StringComparer.Ordinal).Select(kv => kv.Key.Split('\t')[0] + " = " + kv.Value));
        }
    }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        /// <summary>
        /// This is always NotReachable here; Unity reports the device's actual connection.
        /// </summary>
        public static NetworkReachability internetReachability { get { return NetworkReachability.NotReachable; } }

        public static void OpenURL(string url) { Player.Output("[url] " + url); }

        public static void Quit() { Player.Output("[quit]"); Player.QuitRequested = true; }
    }

    public enum KeyCode { None, Escape }

    public static class Input
    {
        public static bool GetKey(KeyCode key) { return key == KeyCode.Escape && Player.backThisFrame; }

        public static bool GetKeyDown(KeyCode key) { return key == KeyCode.Escape && Player.backThisFrame; }
    }

    public enum AndroidActivityIndicatorStyle { DontShow = -1, Large = 0, InversedLarge = 1, Small = 2, InversedSmall = 3 }

    public static class Handheld
    {
        /// <summary>
        /// Both calls do nothing here; on a device, Unity shows the system activity spinner.
        /// </summary>
        public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) { }

        public static void StartActivityIndicator() { }
    }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class HeaderAttribute : Attribute
    {
        public HeaderAttribute(string header) { }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute { }

    /// <summary>A picture; art is a blank placeholder with a name.</summary>
    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }

    /// <summary>A sound; a blank placeholder with a name.</summary>
    public class AudioClip : Object
    {
        public AudioClip(string name) { this.name = name; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool isPlaying { get; private set; }
        /// <summary>The one-shot clips played, oldest first.</summary>
        public readonly List<string> played = new List<string>();

        /// <summary>A disabled source does not play, as in Unity.</summary>
        public void Play() { isPlaying = enabled; }

        public void Stop() { isPlaying = false; }

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            if (enabled) played.Add(clip == null ? null : clip.name);
        }
    }

    public class Animation : Behaviour
    {
        /// <summary>The clip last played ("" for the default one), null when stopped.</summary>
        public string playing;

        public bool Play() { playing = ""; return true; }

        public bool Play(string animation) { playing = animation; return true; }

        public void Stop() { playing = null; }
    }

    public class Animator : Behaviour
    {
        public readonly Dictionary<string, int> integers = new Dictionary<string, int>();

        public void SetInteger(string name, int value) { integers[name] = value; }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }

        public void Stop() { isPlaying = false; }
    }

    public class AsyncOperation : YieldInstruction
    {
        public bool isDone { get; internal set; }
        public float progress { get; internal set; }
    }
}
