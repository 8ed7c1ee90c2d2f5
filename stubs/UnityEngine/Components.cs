// Stand-in for the Unity engine (not Unity's code): the built-in components, assets and static
// services that the game's scripts use. Art and sound are blank placeholders.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine.SocialPlatforms;

namespace UnityEngine
{
    public class Sprite : Object { public Sprite(string name) { this.name = name; } }
    public class Font : Object { public Font(string name) { this.name = name; } }
    public class AudioClip : Object { public AudioClip(string name) { this.name = name; } }
    public class RuntimeAnimatorController : Object { public RuntimeAnimatorController(string name) { this.name = name; } }

    public class Animator : Behaviour
    {
        public RuntimeAnimatorController runtimeAnimatorController;
        public List<string> bools = new List<string>();
        public List<string> triggers = new List<string>();
        public void SetBool(string name, bool value)
        {
            bools.Remove(name);
            if (value) bools.Add(name);
        }
        public void SetTrigger(string name) => triggers.Add(name);
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool isPlaying { get; private set; }
        /// <summary>
        /// isPlaying turns true whenever a clip is set and stays true until Stop, whereas Unity
        /// clears it when a non-looping clip ends.
        /// </summary>
        public void Play() => isPlaying = clip != null;
        public void Stop() => isPlaying = false;
        /// <summary>
        /// Plays nothing and leaves isPlaying untouched, unlike Unity, which plays the clip once
        /// over whatever the source is playing.
        /// </summary>
        public void PlayOneShot(AudioClip clip, float volumeScale) { }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = new Color(1, 1, 1, 1);
    }

    public class ParticleSystem : Component
    {
        float startDelay;
        public MainModule main => new MainModule(this);
        public struct MainModule
        {
            readonly ParticleSystem system;
            internal MainModule(ParticleSystem system) { this.system = system; }
            public float startDelayMultiplier { get => system.startDelay; set => system.startDelay = value; }
        }
    }

    public class Rigidbody2D : Component
    {
        /// <summary>
        /// Velocity is lost at drag per second and no gravity applies, while Unity's Rigidbody2D
        /// defaults to a linear drag of 0 and a gravityScale of 1.
        /// </summary>
        public Vector2 velocity;
        /// <summary>Share of the velocity lost per second.</summary>
        public float drag = 5f;
    }

    public abstract class Collider2D : Behaviour
    {
        public Vector2 offset;
        internal Vector2 center => transform.position + transform.rotation * (Vector3)offset;

        internal static bool Overlap(Collider2D a, Collider2D b)
        {
            if (a is CircleCollider2D ca && b is CircleCollider2D cb)
                return (ca.center - cb.center).magnitude < ca.radius + cb.radius;
            // Boxes are compared as axis-aligned rectangles whose sizes ignore the transform's
            // scale, whereas Unity rotates and scales box colliders with their transform.
            if (a is BoxCollider2D ba && b is BoxCollider2D bb)
                return Math.Abs(ba.center.x - bb.center.x) < (ba.size.x + bb.size.x) / 2
                    && Math.Abs(ba.center.y - bb.center.y) < (ba.size.y + bb.size.y) / 2;
            var box = a as BoxCollider2D ?? (BoxCollider2D)b;
            var circle = a as CircleCollider2D ?? (CircleCollider2D)b;
            var c = circle.center;
            var nearest = new Vector2(Mathf.Clamp(c.x, box.center.x - box.size.x / 2, box.center.x + box.size.x / 2),
                                      Mathf.Clamp(c.y, box.center.y - box.size.y / 2, box.center.y + box.size.y / 2));
            return (c - nearest).magnitude < circle.radius;
        }
    }

    public class BoxCollider2D : Collider2D { public Vector2 size = new Vector2(1, 1); }
    public class CircleCollider2D : Collider2D { public float radius = 0.5f; }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float timeScale = 1f;
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        /// <summary>For the host: the key counts as pressed during the current frame.</summary>
        public static void Press(KeyCode key) => down.Add(key);
        internal static void Clear() => down.Clear();
        public static bool GetKeyDown(KeyCode key) => down.Contains(key);
    }

    public static class Screen
    {
        public static float dpi = 320;
        /// <summary>
        /// Changes nothing, unlike Unity's, which sets the screen size.
        /// </summary>
        public static void SetResolution(int width, int height, bool fullscreen) { }
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine("log: " + message);
        public static void LogWarning(object message) => Console.WriteLine("warning: " + message);
    }

    public static class Application
    {
        /// <summary>The environment variable that names the data folder.</summary>
        public const string DataFolderVariable = "GAME_DATA_DIR";
        public static bool quitRequested;
        public static string persistentDataPath
        {
            get
            {
                var path = Environment.GetEnvironmentVariable(DataFolderVariable);
                if (string.IsNullOrEmpty(path))
                    path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".tower-defence-data");
                Directory.CreateDirectory(path);
                return path;
            }
        }
        public static void Quit() => quitRequested = true;
    }

    public static class Social
    {
        public static ISocialPlatform Active { get; set; }
        public static ILocalUser localUser => Active.localUser;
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
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        /// <summary>For the host: the code that builds the named scene.</summary>
        public static void Register(string name, Action build) => Engine.builders[name] = build;
        /// <summary>The scene is built at the end of the frame.</summary>
        public static void LoadScene(string name) => Engine.pendingScene = name;
        public static Scene GetActiveScene() => new Scene { name = Engine.scene };
    }
}
