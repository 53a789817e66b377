// The host's side of the Unity stand-in: levels, the frame loop, messages, triggers, coroutines and destroys.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
    public static class Engine {
        public const float FrameTime = 0.02f;
        internal static readonly List<Component> components = new List<Component>();
        internal static int? pendingLevel;
        static readonly List<(string name, Action build)> levels = new List<(string, Action)>();
        static readonly List<MonoBehaviour> awaiting = new List<MonoBehaviour>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<(Object obj, double at)> doomed = new List<(Object, double)>();
        static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        static bool loading;
        static int frameCount;
        static double time, fixedTime, levelStart;

        /// <summary>Registers the next level index: its name and the builder that creates its objects.</summary>
        public static void AddLevel(string name, Action build) => levels.Add((name, build));

        internal static string LevelName(int index) => levels[index].name;

        /// <summary>Destroys every object, kept ones too, forgets the levels and restarts the clock.</summary>
        public static void Reset() {
            foreach (var component in components.ToArray())
                DestroyNow(component.gameObject);
            levels.Clear();
            coroutines.Clear();
            doomed.Clear();
            touching.Clear();
            time = fixedTime = levelStart = 0;
            pendingLevel = null;
            Time.timeScale = 1f;
        }

        /// <summary>Destroys the root objects not kept, builds the level, then sends Awake to what it created.</summary>
        public static void Load(int index) {
            foreach (var root in components.OfType<Transform>().Where(t => t.parent == null && !t.gameObject.kept).ToArray())
                DestroyNow(root.gameObject);
            Application.loadedLevel = index;
            loading = true;
            levels[index].build();
            loading = false;
            foreach (var behaviour in awaiting.ToArray())
                Send(behaviour, "Awake");
            awaiting.Clear();
            levelStart = time;
            Time.timeSinceLevelLoad = 0f;
        }

        /// <summary>Plays one frame of 0.02 s real time, scaled by Time.timeScale.</summary>
        public static void Frame() {
            foreach (var behaviour in Behaviours())
                if (!behaviour.started && behaviour.isActiveAndEnabled) {
                    behaviour.started = true;
                    Send(behaviour, "Start");
                }
            float deltaTime = FrameTime * Time.timeScale;
            time += deltaTime;
            Time.timeSinceLevelLoad = (float)(time - levelStart);
            Time.deltaTime = FrameTime;
            while (fixedTime + FrameTime <= time + 1e-6) {
                fixedTime += FrameTime;
                Each("FixedUpdate");
                Triggers();
            }
            Time.deltaTime = deltaTime;
            Each("Update");
            foreach (var coroutine in coroutines.ToArray())
                if (coroutine.frame <= frameCount && coroutine.wakeAt <= time)
                    Step(coroutine);
            foreach (var doom in doomed.ToArray())
                if (doom.at <= time) {
                    doomed.Remove(doom);
                    DestroyNow(doom.obj);
                }
            frameCount++;
            Input.EndFrame();
            if (pendingLevel is int level) {
                pendingLevel = null;
                Load(level);
            }
        }

        internal static void Register(Component component) {
            components.Add(component);
            if (component is MonoBehaviour behaviour) {
                if (loading) awaiting.Add(behaviour);
                else Send(behaviour, "Awake");
            }
        }

        internal static void Destroy(Object obj, float delay) => doomed.Add((obj, time + delay));

        static void DestroyNow(Object obj) {
            if (!obj) return;
            // No OnDisable or OnDestroy is sent, unlike Unity.
            obj.destroyed = true;
            if (obj is Component component) {
                component.gameObject.components.Remove(component);
                components.Remove(component);
                return;
            }
            var gameObject = (GameObject)obj;
            foreach (var child in gameObject.transform.children.ToArray())
                DestroyNow(child.gameObject);
            gameObject.transform.parent = null;
            foreach (var part in gameObject.components) {
                part.destroyed = true;
                components.Remove(part);
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine) {
            var coroutine = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(coroutine);
            Step(coroutine);
            return coroutine;
        }

        /// <summary>Runs a coroutine to its next yield: null waits a frame, WaitForSeconds that much game time.</summary>
        static void Step(Coroutine coroutine) {
            // Only a destroyed owner ends the coroutine; Unity also stops it when the owner's
            // object is deactivated.
            if (!coroutine.owner || !coroutine.routine.MoveNext()) {
                coroutines.Remove(coroutine);
                return;
            }
            coroutine.frame = frameCount + 1;
            // Any other yielded value, a Coroutine included, waits one frame; Unity waits for a
            // yielded Coroutine to finish.
            coroutine.wakeAt = coroutine.routine.Current is WaitForSeconds wait ? time + wait.seconds : 0;
        }

        static MonoBehaviour[] Behaviours() => components.OfType<MonoBehaviour>().ToArray();

        static void Each(string message) {
            foreach (var behaviour in Behaviours())
                if (behaviour && behaviour.started && behaviour.isActiveAndEnabled)
                    Send(behaviour, message);
        }

        /// <summary>Sends OnTriggerEnter to both sides when a trigger and a body's boxes begin to overlap.</summary>
        static void Triggers() {
            var colliders = components.OfType<Collider>().Where(c => c.gameObject.activeInHierarchy).ToArray();
            var bodies = colliders.Select(c => (bool)c.rigidbody).ToArray();
            var centers = colliders.Select(c => c.transform.position).ToArray();
            var halves = colliders.Select(c => Half(c.size, c.transform.localScale)).ToArray();
            for (int i = 0; i < colliders.Length; i++)
                for (int j = i + 1; j < colliders.Length; j++) {
                    Collider a = colliders[i], b = colliders[j];
                    if (!(a.isTrigger || b.isTrigger) || !(bodies[i] || bodies[j])) continue;
                    Vector3 gap = centers[i] - centers[j], reach = halves[i] + halves[j];
                    if (Math.Abs(gap.x) >= reach.x || Math.Abs(gap.y) >= reach.y || Math.Abs(gap.z) >= reach.z) {
                        touching.Remove((a, b));
                        continue;
                    }
                    // Only entering is reported; Unity also sends OnTriggerStay and OnTriggerExit.
                    if (!touching.Add((a, b))) continue;
                    SendAll(a.gameObject, "OnTriggerEnter", b);
                    SendAll(b.gameObject, "OnTriggerEnter", a);
                }
        }

        static Vector3 Half(Vector3 size, Vector3 scale) =>
            new Vector3(Math.Abs(size.x * scale.x), Math.Abs(size.y * scale.y), Math.Abs(size.z * scale.z)) / 2;

        static void SendAll(GameObject gameObject, string message, object argument) {
            foreach (var behaviour in gameObject.components.OfType<MonoBehaviour>().ToArray())
                Send(behaviour, message, argument);
        }

        /// <summary>Calls the named method, private ones too, as Unity's messages do.</summary>
        static void Send(MonoBehaviour behaviour, string message, params object[] arguments) {
            var key = (behaviour.GetType(), message);
            if (!methods.TryGetValue(key, out var method))
                methods[key] = method = key.Item1.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
                method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : arguments, null);
        }
    }
}
