// Stand-in for the Unity player loop: object lifetimes, message calls (Awake, OnEnable, Start,
// Update, ...), coroutines, Invoke, copies and scene loads. Engine is for the host only: it runs
// frames, builds each scene when asked and starts the player afresh.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        private static readonly List<Coroutine> coroutines = new List<Coroutine>();
        private static readonly List<Invocation> invocations = new List<Invocation>();
        private static readonly List<(Object target, double at)> destroys = new List<(Object, double)>();
        private static readonly Dictionary<(Type, string, int), MethodInfo> messages = new Dictionary<(Type, string, int), MethodInfo>();
        private static string pendingScene;
        private static bool inFrame;
        internal static double time;
        internal static float deltaTime;
        internal static int frameCount;

        /// <summary>Builds the scene of that name; set by the host.</summary>
        public static Action<string> SceneLoader;

        /// <summary>Set once Application.Quit has been called.</summary>
        public static bool QuitRequested { get; internal set; }

        /// <summary>Runs one frame of the given length: Start, Update, due Invokes, coroutines, due destroys, a pending scene load.</summary>
        public static void RunFrame(float deltaTime)
        {
            time += deltaTime;
            Engine.deltaTime = deltaTime;
            frameCount++;
            inFrame = true;
            Behaviour[] running = objects.Where(o => o.activeInHierarchy).SelectMany(o => o.GetComponents<MonoBehaviour>()).ToArray();
            foreach (Behaviour script in running)
            {
                if (!script.started && Runs(script))
                {
                    script.started = true;
                    Send(script, "Start");
                }
            }
            foreach (Behaviour script in running)
            {
                if (script.started && Runs(script))
                {
                    Send(script, "Update");
                }
            }
            foreach (Invocation call in invocations.ToArray())
            {
                if (Due(call.at) && invocations.Contains(call))
                {
                    if (call.repeatRate >= 0f)
                    {
                        call.at += call.repeatRate;
                    }
                    else
                    {
                        invocations.Remove(call);
                    }
                    Send(call.owner, call.method);
                }
            }
            foreach (Coroutine routine in coroutines.ToArray())
            {
                if (routine.yieldedFrame < frameCount && Due(routine.resumeAt) && coroutines.Contains(routine))
                {
                    Step(routine);
                }
            }
            foreach (var pending in destroys.ToArray())
            {
                if (Due(pending.at))
                {
                    destroys.Remove(pending);
                    DestroyNow(pending.target);
                }
            }
            inFrame = false;
            if (pendingScene != null)
            {
                LoadPendingScene();
            }
        }

        /// <summary>Clears every object, pending call and the scripts' static state, as a fresh start of the player.</summary>
        public static void Reset()
        {
            objects.Clear();
            coroutines.Clear();
            invocations.Clear();
            destroys.Clear();
            pendingScene = null;
            time = 0;
            frameCount = 0;
            QuitRequested = false;
            PlayerPrefs.Forget();
            InControl.InputManager.Reset();
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies().Where(UsesEngine))
            {
                foreach (Type type in assembly.GetTypes().Where(t => typeof(Object).IsAssignableFrom(t) && !t.IsGenericTypeDefinition))
                {
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (!field.IsInitOnly && !field.IsLiteral)
                        {
                            field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
                        }
                    }
                }
            }
        }

        private static bool UsesEngine(Assembly assembly)
        {
            Assembly engine = typeof(Object).Assembly;
            return assembly == engine || assembly.GetReferencedAssemblies().Any(a => a.Name == engine.GetName().Name);
        }

        /// <summary>Whether a time has come, allowing for the rounding of summed frame times.</summary>
        private static bool Due(double at)
        {
            return at <= time + 1e-6;
        }

        private static bool Runs(Behaviour script)
        {
            return !script.destroyed && script.enabled && script.gameObject.activeInHierarchy;
        }

        internal static void LoadScene(string sceneName)
        {
            pendingScene = sceneName;
            if (!inFrame)
            {
                LoadPendingScene();
            }
        }

        private static void LoadPendingScene()
        {
            string sceneName = pendingScene;
            pendingScene = null;
            foreach (GameObject root in objects.Where(o => o.transform.parent == null && !o.keptOnLoad).ToArray())
            {
                DestroyNow(root);
            }
            SceneLoader?.Invoke(sceneName);
        }

        /// <summary>Calls a message method found in the script's class or its bases, private or public.</summary>
        internal static void Send(Component target, string method, params object[] args)
        {
            Type type = target.GetType();
            if (!messages.TryGetValue((type, method, args.Length), out MethodInfo found))
            {
                for (Type t = type; t != null && found == null; t = t.BaseType)
                {
                    found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == method && m.GetParameters().Length == args.Length);
                }
                messages[(type, method, args.Length)] = found;
            }
            try
            {
                found?.Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                Console.Error.WriteLine(e.InnerException);
            }
        }

        internal static void Wake(Behaviour script)
        {
            if (!script.awoken)
            {
                script.awoken = true;
                Send(script, "Awake");
            }
            if (script.enabled && !script.destroyed && script.gameObject.activeInHierarchy)
            {
                Send(script, "OnEnable");
            }
        }

        internal static void SetActive(GameObject go, bool value)
        {
            if (go.activeSelf == value)
            {
                return;
            }
            bool wasActive = go.activeInHierarchy;
            go.activeSelf = value;
            if (wasActive != go.activeInHierarchy)
            {
                ActiveChanged(go, value);
            }
        }

        /// <summary>Runs Awake and OnEnable, or OnDisable, through an object and its active children.</summary>
        internal static void ActiveChanged(GameObject go, bool nowActive)
        {
            foreach (Behaviour script in go.GetComponents<Behaviour>())
            {
                if (nowActive)
                {
                    Wake(script);
                    continue;
                }
                if (script.awoken && script.enabled)
                {
                    Send(script, "OnDisable");
                }
                coroutines.RemoveAll(c => ReferenceEquals(c.owner, script));
            }
            foreach (Transform child in go.transform.children.ToArray())
            {
                if (child.gameObject.activeSelf)
                {
                    ActiveChanged(child.gameObject, nowActive);
                }
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, System.Collections.IEnumerator routine)
        {
            var coroutine = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(coroutine);
            Step(coroutine);
            return coroutine;
        }

        private static void Step(Coroutine coroutine)
        {
            bool more = false;
            try
            {
                more = coroutine.routine.MoveNext();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e);
            }
            if (!more)
            {
                coroutines.Remove(coroutine);
                return;
            }
            object wait = coroutine.routine.Current;
            coroutine.yieldedFrame = frameCount;
            // Only WaitForSeconds and WaitForSecondsRealtime delay a coroutine here; every other
            // yielded value, including a Coroutine, resumes on the next frame, whereas Unity waits
            // for a yielded Coroutine to finish. WaitForSecondsRealtime is counted in summed frame
            // time here, not in unscaled real time as in Unity.
            coroutine.resumeAt = time + (wait is WaitForSeconds seconds ? seconds.seconds : wait is WaitForSecondsRealtime realtime ? realtime.seconds : 0f);
        }

        internal static void Invoke(MonoBehaviour owner, string method, float delay, float repeatRate)
        {
            invocations.Add(new Invocation { owner = owner, method = method, at = time + delay, repeatRate = repeatRate });
        }

        internal static void ScheduleDestroy(Object target, float delay)
        {
            destroys.Add((target, time + delay));
        }

        private static void DestroyNow(Object target)
        {
            if (target.destroyed)
            {
                return;
            }
            // Destroying a Transform here destroys its whole object, where Unity refuses and logs
            // an error. Neither path sends OnDestroy, which Unity calls on the scripts of a
            // destroyed object or component.
            if (target is Component component && !(target is Transform))
            {
                if (component is Behaviour script && script.awoken && script.enabled && script.gameObject.activeInHierarchy)
                {
                    Send(script, "OnDisable");
                }
                Forget(component);
                component.gameObject.components.Remove(component);
                return;
            }
            GameObject go = target as GameObject ?? ((Component)target).gameObject;
            if (go.activeInHierarchy)
            {
                ActiveChanged(go, false);
            }
            go.activeSelf = false;
            go.transform.SetParent(null);
            DestroyTree(go);
        }

        private static void DestroyTree(GameObject go)
        {
            foreach (Transform child in go.transform.children.ToArray())
            {
                DestroyTree(child.gameObject);
            }
            foreach (Component component in go.components)
            {
                Forget(component);
            }
            go.destroyed = true;
            objects.Remove(go);
        }

        private static void Forget(Component component)
        {
            component.destroyed = true;
            coroutines.RemoveAll(c => ReferenceEquals(c.owner, component));
            invocations.RemoveAll(c => ReferenceEquals(c.owner, component));
        }

        /// <summary>Copies an object with its children and its components' field values; references inside the copy point at the copy.</summary>
        internal static T Clone<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            var copies = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
            GameObject copy = CopyTree(source, copies);
            foreach (KeyValuePair<Object, Object> pair in copies.Where(p => p.Key is Component && !(p.Key is Transform)))
            {
                for (Type t = pair.Key.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                {
                    // Every instance field is copied, private ones included, while Unity's
                    // Instantiate copies only serialized fields. An Object value is remapped to
                    // its copy when it lies inside the copied tree.
                    foreach (FieldInfo field in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object value = field.GetValue(pair.Key);
                        field.SetValue(pair.Value, value is Object o && copies.TryGetValue(o, out Object mapped) ? mapped : value);
                    }
                }
                if (pair.Key is Behaviour script)
                {
                    ((Behaviour)pair.Value).enabled = script.enabled;
                }
            }
            copy.name = source.name + "(Clone)";
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            copy.SetActive(source.activeSelf);
            return (T)copies[original];
        }

        private static GameObject CopyTree(GameObject source, Dictionary<Object, Object> copies)
        {
            var copy = new GameObject(source.name);
            copy.activeSelf = false;
            copies[source] = copy;
            copies[source.transform] = copy.transform;
            copy.transform.position = source.transform.position;
            copy.transform.rotation = source.transform.rotation;
            foreach (Component component in source.components.Where(c => !(c is Transform)))
            {
                copies[component] = copy.AddComponent(component.GetType());
            }
            foreach (Transform child in source.transform.children)
            {
                GameObject childCopy = CopyTree(child.gameObject, copies);
                childCopy.transform.SetParent(copy.transform);
                childCopy.activeSelf = child.gameObject.activeSelf;
            }
            return copy;
        }

        private sealed class Invocation
        {
            public MonoBehaviour owner;
            public string method;
            public double at;
            public float repeatRate;
        }
    }
}
