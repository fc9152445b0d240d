// Stand-in for the Unity engine's built-in components and services: Time, Screen, PlayerPrefs,
// Resources, Camera, Animation, Animator, NavMeshAgent, CharacterController and Social.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
        public static float realtimeSinceStartup { get; internal set; }
    }

    public static class Screen
    {
        public static bool fullScreen { get; set; }
    }

    /// <summary>Keys kept in memory; Save writes them to a file beside the program, read back on the next run.</summary>
    public static class PlayerPrefs
    {
        static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
        static Dictionary<string, object> prefs;

        static Dictionary<string, object> Prefs => prefs ??= File.Exists(file)
            ? File.ReadAllLines(file).Select(l => l.Split('\t')).ToDictionary(p => p[0],
                p => p[1] == "int" ? (object)int.Parse(p[2], CultureInfo.InvariantCulture) : float.Parse(p[2], CultureInfo.InvariantCulture))
            : new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0) => Prefs.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        public static float GetFloat(string key, float defaultValue = 0) => Prefs.TryGetValue(key, out object v) && v is float f ? f : defaultValue;
        public static void SetInt(string key, int value) => Prefs[key] = value;
        public static void SetFloat(string key, float value) => Prefs[key] = value;

        public static void Save() => File.WriteAllLines(file, Prefs.Select(p =>
            p.Key + "\t" + (p.Value is int ? "int" : "float") + "\t" + ((IFormattable)p.Value).ToString(null, CultureInfo.InvariantCulture)));

        public static void DeleteAll()
        {
            Prefs.Clear();
            File.Delete(file);
        }
    }

    /// <summary>Loads a prefab for each placeholder Resources/name.prefab that ships beside the program.</summary>
    public static class Resources
    {
        static readonly Dictionary<string, GameObject> loaded = new Dictionary<string, GameObject>();

        public static Object Load(string path)
        {
            if (path == null || !File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".prefab"))) return null;
            if (!loaded.ContainsKey(path)) loaded[path] = Host.Prefab(path);
            return loaded[path];
        }
    }

    public class Camera : Component
    {
        public float fieldOfView = 60;
        /// <summary>
        /// The aspect is fixed at 16:9 here; Unity's camera takes its aspect from the screen unless
        /// it is set.
        /// </summary>
        public float aspect = 16f / 9;
        public bool orthographic;
        public float orthographicSize = 5;

        float HalfHeight(float depth) => orthographic ? orthographicSize : depth * MathF.Tan(fieldOfView * Mathf.PI / 360);

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float h = HalfHeight(p.z);
            return new Vector3(0.5f + p.x / (2 * h * aspect), 0.5f + p.y / (2 * h), p.z);
        }

        public Vector3 ViewportToWorldPoint(Vector3 position)
        {
            float h = HalfHeight(position.z);
            return transform.position + transform.rotation * new Vector3((position.x - 0.5f) * 2 * h * aspect, (position.y - 0.5f) * 2 * h, position.z);
        }
    }

    public enum WrapMode { Default, Once, Loop }

    /// <summary>Legacy animation: a clip started under Loop plays until another starts, else for one second.</summary>
    public class Animation : Component
    {
        public WrapMode wrapMode;
        string clip;
        bool loop;
        float end;

        public void Play(string animation)
        {
            clip = animation;
            loop = wrapMode == WrapMode.Loop;
            // A clip not under Loop plays for one second here, unlike Unity, where it plays for
            // the clip's length.
            end = Time.time + 1;
        }

        public void CrossFade(string animation) => Play(animation);

        public bool IsPlaying(string name) => clip == name && (loop || Time.time < end);
    }

    /// <summary>Keeps the pending triggers; the controller that would consume them is art.</summary>
    public class Animator : Component
    {
        readonly HashSet<string> triggers = new HashSet<string>();
        public void SetTrigger(string name) => triggers.Add(name);
        public void ResetTrigger(string name) => triggers.Remove(name);
        public bool GetBool(string name) => triggers.Contains(name);
    }

    /// <summary>Moves its object straight toward the destination at speed each frame (there is no navmesh).</summary>
    public class NavMeshAgent : Component
    {
        public float speed = 3.5f;
        Vector3 destination;
        bool moving;

        public bool SetDestination(Vector3 target)
        {
            destination = target;
            moving = true;
            return true;
        }

        public void Stop() => moving = false;

        void Update()
        {
            if (moving) transform.position = Vector3.MoveTowards(transform.position, destination, speed * Time.deltaTime);
        }
    }

    public class CharacterController : Component
    {
        /// <summary>
        /// Grounded means y at or below 0 here; Unity reports contact during the last Move instead.
        /// </summary>
        public bool isGrounded => transform.position.y <= 0;
    }

    public static class Social
    {
        public static ISocialPlatform Active { get; set; }
        public static ILocalUser localUser => Active.localUser;
        public static void ReportScore(long score, string board, Action<bool> callback) => Active.ReportScore(score, board, callback);
        public static void ShowAchievementsUI() => Active.ShowAchievementsUI();
    }
}

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        void Authenticate(Action<bool> callback);
    }

    public interface ISocialPlatform
    {
        ILocalUser localUser { get; }
        void ReportScore(long score, string board, Action<bool> callback);
        void ShowAchievementsUI();
    }
}
