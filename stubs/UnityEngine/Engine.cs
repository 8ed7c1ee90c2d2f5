// Stand-in for the Unity engine (not Unity's code): the frame loop that the start (host/) drives.
// It sends the scripts their messages (OnDestroy too), runs coroutines, 2D triggers, delayed destroys and scene loads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// Every frame lasts exactly this long in game time, scaled by timeScale, and FixedUpdate
        /// and physics run once per frame, whereas Unity's frame time varies and FixedUpdate may
        /// run zero or several times in one frame.
        /// </summary>
        public const float step = 0.02f;
        internal static long frame;
        internal static double gameTime, realTime;
        /// <summary>While true, new GameObjects are prefabs: outside the scene, never updated or found.</summary>
        public static bool prefabMode;
        /// <summary>What the scripts threw, as Unity's console would list it.</summary>
        public static readonly List<string> errors = new List<string>();
        internal static bool loading;
        internal static string scene, pendingScene;
        internal static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Behaviour> toStart = new List<Behaviour>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<(Object obj, double due)> doomed = new List<(Object, double)>();
        static List<(Collider2D, Collider2D)> touching = new List<(Collider2D, Collider2D)>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
        static long nextId;

        internal static long NextId() => ++nextId;
        internal static void Register(GameObject g)
        {
            if (prefabMode) g.prefab = true;
            else objects.Add(g);
        }
        public static List<GameObject> Live() => objects.FindAll(g => g.activeInHierarchy);
        internal static T FindObjectOfType<T>() where T : Object
        {
            foreach (var g in Live())
                if (g.GetComponent<T>() is T t) return t;
            return null;
        }

        /// <summary>Forgets every object and clock, as a new start of the program would.</summary>
        public static void Reset()
        {
            foreach (var g in objects.ToArray()) MarkDestroyed(g);
            objects.Clear();
            coroutines.Clear();
            toStart.Clear();
            doomed.Clear();
            touching.Clear();
            frame = 0;
            gameTime = realTime = 0;
            Time.timeScale = 1f;
            pendingScene = scene = null;
            Application.quitRequested = false;
            Social.Active = null;
            Input.Clear();
        }

        /// <summary>One frame: the host's input, FixedUpdate and triggers, Update, coroutines, then the end
        /// of the frame (destroys that are due, a pending scene load). What is new starts before each step.</summary>
        public static void Frame(Action input = null)
        {
            frame++;
            Time.deltaTime = step * Time.timeScale;
            gameTime += Time.deltaTime;
            realTime += step;
            RunStarts();
            if (input != null) Guard(input);
            RunStarts();
            if (Time.timeScale > 0)
            {
                Each("FixedUpdate");
                Physics();
                RunStarts();
            }
            Each("Update");
            foreach (var c in coroutines.ToArray())
            {
                if (c.done) continue;
                if (!c.owner || !c.owner.gameObject.activeInHierarchy) c.done = true;
                else if (c.until < 0 ? frame > c.frame : (c.realtime ? realTime : gameTime) >= c.until - 1e-6) Step(c);
            }
            coroutines.RemoveAll(c => c.done);
            Input.Clear();
            foreach (var d in doomed.ToArray())
                if (d.due <= gameTime + 1e-6)
                {
                    doomed.Remove(d);
                    DestroyNow(d.obj);
                }
            if (pendingScene != null) Load();
        }

        static void Load()
        {
            string name = pendingScene;
            pendingScene = null;
            foreach (var g in objects.ToArray())
                if (g.transform.parent == null && !g.keep) DestroyNow(g);
            scene = name;
            loading = true;
            try { builders[name](); }
            finally { loading = false; }
            foreach (var g in objects.ToArray())
                if (g.activeInHierarchy)
                    foreach (var c in g.components.ToArray())
                        if (c is Behaviour b && !b.awoken) Wake(c);
        }

        /// <summary>Start, in the order the scripts woke, for those enabled on active objects.</summary>
        static void RunStarts()
        {
            for (bool again = true; again;)
            {
                again = false;
                toStart.RemoveAll(b => b.started || b.destroyed);
                foreach (var b in toStart.ToArray())
                    if (!b.started && !b.destroyed && b.enabled && b.gameObject.activeInHierarchy)
                    {
                        b.started = again = true;
                        Send(b, "Start");
                    }
            }
        }

        static List<Behaviour> Behaviours()
        {
            var all = new List<Behaviour>();
            foreach (var g in Live())
                foreach (var c in g.components)
                    if (c is Behaviour b && !b.destroyed) all.Add(b);
            return all;
        }

        static void Each(string message)
        {
            foreach (var b in Behaviours())
                if (b.started && b.enabled && !b.destroyed && b.gameObject.activeInHierarchy) Send(b, message);
        }

        internal static MethodInfo Method(Type type, string name, int parameters)
        {
            if (methods.TryGetValue((type, name, parameters), out var m)) return m;
            for (var t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (var x in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (x.Name == name && x.GetParameters().Length == parameters) m = x;
            return methods[(type, name, parameters)] = m;
        }

        internal static void Send(Component c, string message, object argument = null)
        {
            var m = Method(c.GetType(), message, argument == null ? 0 : 1);
            if (m != null) Guard(() => m.Invoke(c, argument == null ? null : new[] { argument }));
        }

        static void Guard(Action action)
        {
            try { action(); }
            catch (Exception e)
            {
                var inner = e is TargetInvocationException t && t.InnerException != null ? t.InnerException : e;
                errors.Add(inner.ToString());
                Console.Error.WriteLine("error: " + inner.GetType().Name + ": " + inner.Message + "\n" + inner.StackTrace);
            }
        }

        static List<Transform> Subtree(Transform t)
        {
            var all = new List<Transform> { t };
            foreach (var child in t.children.ToArray()) all.AddRange(Subtree(child));
            return all;
        }

        /// <summary>Awake (the first time) and OnEnable for what has just become active.</summary>
        internal static void Wake(GameObject g)
        {
            if (loading) return;
            foreach (var t in Subtree(g.transform))
                if (t.gameObject.activeInHierarchy)
                    foreach (var c in t.gameObject.components.ToArray()) Wake(c);
        }

        internal static void Wake(Component c)
        {
            if (!(c is Behaviour b) || b.destroyed) return;
            if (!b.awoken)
            {
                b.awoken = true;
                toStart.Add(b);
                Send(b, "Awake");
            }
            if (b.enabled && b.gameObject.activeInHierarchy) Send(b, "OnEnable");
        }

        /// <summary>OnDisable for what has just become inactive; its coroutines stop.</summary>
        internal static void Sleep(GameObject g)
        {
            foreach (var t in Subtree(g.transform))
                foreach (var c in t.gameObject.components.ToArray())
                    if (c is Behaviour b && b.awoken && b.enabled && !b.destroyed)
                    {
                        StopCoroutines(x => x.owner == b);
                        Send(b, "OnDisable");
                    }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (!owner.gameObject.activeInHierarchy)
            {
                errors.Add("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var c = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(c);
            Step(c);
            return c;
        }

        static void Step(Coroutine c)
        {
            bool more = false;
            Guard(() => more = c.routine.MoveNext());
            if (!more) c.done = true;
            if (c.done) return;
            // Only the two wait types are timed; any other yielded value, even a nested
            // IEnumerator or Coroutine, resumes the routine on the next frame, whereas Unity waits
            // for a nested routine to finish.
            switch (c.routine.Current)
            {
                case WaitForSeconds w:
                    (c.until, c.realtime) = (gameTime + w.seconds, false);
                    break;
                case WaitForSecondsRealtime w:
                    (c.until, c.realtime) = (realTime + w.seconds, true);
                    break;
                default:
                    (c.until, c.frame) = (-1, frame);
                    break;
            }
        }

        internal static void StopCoroutines(Predicate<Coroutine> which)
        {
            foreach (var c in coroutines)
                if (which(c)) c.done = true;
        }

        internal static IEnumerator Later(float time, Action action)
        {
            yield return new WaitForSeconds(time);
            action();
        }

        internal static void Destroy(Object obj, float t)
        {
            if (obj) doomed.Add((obj, gameTime + t));
        }

        static void DestroyNow(Object obj)
        {
            if (!obj) return;
            if (obj is Component c)
            {
                if (c is Behaviour b && b.awoken && b.enabled && c.gameObject.activeInHierarchy) Send(b, "OnDisable");
                if (c is Behaviour d && d.awoken) Send(d, "OnDestroy");
                c.destroyed = true;
                c.gameObject.components.Remove(c);
                return;
            }
            var g = (GameObject)obj;
            if (g.activeInHierarchy) Sleep(g);
            MarkDestroyed(g);
            g.transform.parent = null;
        }

        static void MarkDestroyed(GameObject g)
        {
            foreach (var t in Subtree(g.transform))
            {
                foreach (var c in t.gameObject.components.ToArray())
                    if (c is Behaviour b && b.awoken && !b.destroyed) Send(b, "OnDestroy");
                t.gameObject.destroyed = true;
                foreach (var c in t.gameObject.components) c.destroyed = true;
                objects.Remove(t.gameObject);
            }
        }

        /// <summary>Instantiate's copy: the tree, its components and their fields. References into the
        /// copied tree, also inside lists and arrays, point to the copies; the others stay.</summary>
        internal static GameObject Clone(GameObject original)
        {
            var map = new Dictionary<Object, Object>();
            var pairs = new List<(Component, Component)>();
            GameObject Copy(GameObject src, Transform parent)
            {
                var g = new GameObject(src.name) { tag = src.tag, active = src.active };
                map[src] = g;
                map[src.transform] = g.transform;
                g.transform.parent = parent;
                (g.transform.localPosition, g.transform.localRotation, g.transform.localScale) =
                    (src.transform.localPosition, src.transform.localRotation, src.transform.localScale);
                foreach (var c in src.components)
                {
                    if (c is Transform) continue;
                    var n = (Component)Activator.CreateInstance(c.GetType());
                    g.Attach(n);
                    map[c] = n;
                    pairs.Add((c, n));
                }
                foreach (var child in src.transform.children) Copy(child.gameObject, g.transform);
                return g;
            }
            var copy = Copy(original, null);
            object Remap(object v)
            {
                if (v is Object o) return o is not null && map.TryGetValue(o, out var n) ? n : v;
                if (v is Array a)
                {
                    var array = (Array)a.Clone();
                    for (int i = 0; i < array.Length; i++) array.SetValue(Remap(a.GetValue(i)), i);
                    return array;
                }
                // Only generic lists get a new list; other reference fields, such as dictionaries,
                // stay shared between original and copy.
                if (v is IList list && v.GetType().IsGenericType)
                {
                    var l = (IList)Activator.CreateInstance(v.GetType());
                    foreach (var x in list) l.Add(Remap(x));
                    return l;
                }
                return v;
            }
            foreach (var (from, to) in pairs)
            {
                if (from is Behaviour b) ((Behaviour)to).enabledField = b.enabledField;
                for (var t = from.GetType(); t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (!f.IsInitOnly) f.SetValue(to, Remap(f.GetValue(from)));
            }
            return copy;
        }

        static void Physics()
        {
            var colliders = new List<Collider2D>();
            foreach (var g in Live())
                foreach (var c in g.components)
                {
                    if (c is Rigidbody2D rb)
                    {
                        // Bodies move by their velocity with no gravity and no collision response,
                        // unlike Unity, where a dynamic Rigidbody2D falls by gravityScale and is
                        // pushed apart by non-trigger colliders.
                        rb.transform.position += (Vector3)(rb.velocity * Time.deltaTime);
                        rb.velocity *= Mathf.Max(0f, 1f - rb.drag * Time.deltaTime);
                    }
                    if (c is Collider2D col && col.enabled && !col.destroyed) colliders.Add(col);
                }
            var now = new List<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                    if (colliders[i].transform.root != colliders[j].transform.root && Collider2D.Overlap(colliders[i], colliders[j]))
                        now.Add((colliders[i], colliders[j]));
            var before = new HashSet<(Collider2D, Collider2D)>(touching);
            var after = new HashSet<(Collider2D, Collider2D)>(now);
            foreach (var p in now) Trigger(p, before.Contains(p) ? "OnTriggerStay2D" : "OnTriggerEnter2D");
            foreach (var p in touching)
                if (!after.Contains(p)) Trigger(p, "OnTriggerExit2D");
            touching = now;
        }

        static void Trigger((Collider2D a, Collider2D b) p, string message)
        {
            // Messages go only to the colliders' own objects, whereas Unity also sends them to the
            // object holding the attached Rigidbody2D.
            foreach (var (self, other) in new[] { (p.a, p.b), (p.b, p.a) })
                if (self.gameObject.activeInHierarchy)
                    foreach (var c in self.gameObject.components.ToArray())
                        if (c is MonoBehaviour m && !m.destroyed) Send(m, message, other);
        }
    }
}
