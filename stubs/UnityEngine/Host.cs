// Stand-in for Unity's engine (UnityEngine): the host's scene list, frame loop and script life cycle.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        class Invocation
        {
            internal MonoBehaviour owner;
            internal string method;
            internal float due, rate;
        }

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<int, KeyValuePair<string, Action>> scenes = new Dictionary<int, KeyValuePair<string, Action>>();
        static readonly Dictionary<string, MethodInfo[]> methods = new Dictionary<string, MethodInfo[]>();
        internal static bool building;
        internal static int frame;
        static int pendingLoad = -1;
        static double gameTime, fixedTime, realTime;

        public static bool Quitting { get; set; }

        internal static IEnumerable<GameObject> Objects
        {
            get { return objects.ToArray(); }
        }

        public static void AddScene(int index, string name, Action build)
        {
            scenes[index] = new KeyValuePair<string, Action>(name, build);
        }

        public static void Load(int index)
        {
            if (Application.loadedLevel < 0)
            {
                LoadNow(index);
            }
            else
            {
                pendingLoad = index;
            }
        }

        public static GameObject Prefab(GameObject go)
        {
            foreach (GameObject g in go.Subtree())
            {
                g.prefab = true;
                objects.Remove(g);
            }
            go.transform.SetParent(null, false);
            return go;
        }

        public static void Tilt(Vector3 acc)
        {
            Input.acceleration = acc;
        }

        public static void KeyDown(KeyCode k)
        {
            Input.Press(k, false);
        }

        public static void Hold(KeyCode k)
        {
            Input.Press(k, true);
        }

        public static void Release(KeyCode k)
        {
            Input.held.Remove(k);
        }

        public static void Frame()
        {
            frame++;
            Input.NextFrame();
            // Each call advances real time by exactly 1/60 s, and game time by timeScale/60,
            // whatever the wall clock shows. Unity measures the real frame time, so its deltaTime
            // and realtimeSinceStartup vary from frame to frame.
            realTime += 1.0 / 60.0;
            gameTime += Time.timeScale / 60.0;
            Time.realtimeSinceStartup = (float)realTime;
            RunStarts();
            float step = Time.fixedDeltaTime;
            // Fixed steps catch up to game time with no upper bound, unlike Unity, which caps the
            // catch-up through Time.maximumDeltaTime.
            while (fixedTime + step <= gameTime + 1e-7)
            {
                fixedTime += step;
                Time.time = (float)fixedTime;
                Time.deltaTime = step;
                Broadcast("FixedUpdate");
                PhysicsWorld.Step();
            }
            Time.time = (float)gameTime;
            Time.deltaTime = Time.timeScale / 60f;
            RunStarts();
            Broadcast("Update");
            RunCoroutines(false);
            foreach (Invocation v in invokes.ToArray())
            {
                if (v.due <= Time.time && invokes.Contains(v))
                {
                    if (v.rate > 0f)
                    {
                        v.due += v.rate;
                    }
                    else
                    {
                        invokes.Remove(v);
                    }
                    Send(v.owner, v.method, null);
                }
            }
            Broadcast("LateUpdate");
            PhysicsWorld.UpdateVisibility();
            RunCoroutines(true);
            KeyValuePair<Object, float>[] due = doomed.Where(d => d.Value <= Time.time).ToArray();
            doomed.RemoveAll(d => d.Value <= Time.time);
            foreach (KeyValuePair<Object, float> d in due)
            {
                DestroyNow(d.Key);
            }
            if (pendingLoad >= 0)
            {
                int index = pendingLoad;
                pendingLoad = -1;
                LoadNow(index);
            }
        }

        static void LoadNow(int index)
        {
            foreach (GameObject go in objects.ToArray())
            {
                if (!go.transform.root.gameObject.keep)
                {
                    DestroyNow(go);
                }
            }
            Application.loadedLevel = index;
            Application.loadedLevelName = scenes[index].Key;
            building = true;
            try
            {
                scenes[index].Value();
            }
            finally
            {
                building = false;
            }
            Component[] all = Live().ToArray();
            foreach (Component c in all)
            {
                Wake(c);
            }
            foreach (Component c in all)
            {
                Enable(c);
            }
            foreach (Component c in Live())
            {
                Send(c, "OnLevelWasLoaded", index);
            }
        }

        static IEnumerable<Component> Live()
        {
            foreach (GameObject g in objects.ToArray())
            {
                foreach (Component c in g.components.ToArray())
                {
                    if (!c.destroyed && g.activeInHierarchy)
                    {
                        yield return c;
                    }
                }
            }
        }

        static void RunStarts()
        {
            foreach (Component c in Live())
            {
                if (c.awoken && !c.started && c.Enabled)
                {
                    c.started = true;
                    Send(c, "Start", null);
                }
            }
        }

        static void Broadcast(string message)
        {
            foreach (Component c in Live())
            {
                if (c.started && c.Enabled)
                {
                    Send(c, message, null);
                }
            }
        }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (Coroutine co in coroutines.ToArray())
            {
                if (!co.done && co.Ready(endOfFrame))
                {
                    co.Run();
                }
            }
        }

        // Activation changed (SetActive, SetParent, Instantiate): wake/enable or disable the subtree.
        internal static void Changed(GameObject go, bool was)
        {
            if (building || go.prefab || was == go.activeInHierarchy)
            {
                return;
            }
            foreach (GameObject g in go.Subtree())
            {
                foreach (Component c in g.components.ToArray())
                {
                    if (was)
                    {
                        Disable(c);
                        StopCoroutines(co => ReferenceEquals(co.owner, c));
                    }
                    else
                    {
                        Wake(c);
                        Enable(c);
                    }
                }
            }
        }

        internal static void Wake(Component c)
        {
            if (!c.awoken && !c.destroyed && c.gameObject.activeInHierarchy)
            {
                c.awoken = true;
                Send(c, "Awake", null);
            }
        }

        internal static void Enable(Component c)
        {
            if (c.awoken && !c.enabledSent && !c.destroyed && c.Enabled && c.gameObject.activeInHierarchy)
            {
                c.enabledSent = true;
                Send(c, "OnEnable", null);
            }
        }

        internal static void Disable(Component c)
        {
            if (c.enabledSent)
            {
                c.enabledSent = false;
                Send(c, "OnDisable", null);
            }
        }

        // Calls the named method (public or not) on one component, as Unity's messages do.
        internal static bool Send(Component c, string name, object arg)
        {
            foreach (MethodInfo m in Methods(c.GetType(), name))
            {
                ParameterInfo[] ps = m.GetParameters();
                if (ps.Length > 1 || ps.Length == 1 && !Fits(name, ps[0].ParameterType, arg))
                {
                    continue;
                }
                try
                {
                    object r = m.Invoke(c, ps.Length == 0 ? null : new[] { arg });
                    if (r is IEnumerator e && c is MonoBehaviour mb)
                    {
                        mb.StartCoroutine(e);
                    }
                }
                catch (TargetInvocationException ex)
                {
                    Debug.LogException(ex.InnerException);
                }
                return true;
            }
            return false;
        }

        // Physics messages need Unity's exact parameter type; other messages take any fitting argument.
        static bool Fits(string name, Type p, object arg)
        {
            if (name.StartsWith("OnTrigger"))
            {
                return p == (name.EndsWith("2D") ? typeof(Collider2D) : typeof(Collider)) && p.IsInstanceOfType(arg);
            }
            return arg == null ? !p.IsValueType : p.IsInstanceOfType(arg);
        }

        internal static MethodInfo[] Methods(Type type, string name)
        {
            string key = type.FullName + ":" + name;
            if (!methods.TryGetValue(key, out MethodInfo[] found))
            {
                var list = new List<MethodInfo>();
                for (Type t = type; t != typeof(Component) && t != null; t = t.BaseType)
                {
                    list.AddRange(t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .Where(m => m.Name == name && !m.IsGenericMethodDefinition));
                }
                methods[key] = found = list.ToArray();
            }
            return found;
        }

        // Like Unity's serializer: null public fields of arrays, Lists, strings and [Serializable] classes get values.
        internal static void Fill(object o, int depth)
        {
            for (Type t = o.GetType(); t != typeof(Component) && t != null; t = t.BaseType)
            {
                // Only public fields are filled here, while Unity's serializer also fills
                // non-public fields marked [SerializeField].
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly)
                    {
                        continue;
                    }
                    Type ft = f.FieldType;
                    bool data = ft.IsClass && !(ft.Namespace ?? "").StartsWith("System") && ft.IsDefined(typeof(SerializableAttribute), false)
                        && !typeof(Object).IsAssignableFrom(ft) && !typeof(Delegate).IsAssignableFrom(ft) && !ft.IsAbstract;
                    object v = f.GetValue(o);
                    if (v == null)
                    {
                        if (ft == typeof(string))
                        {
                            v = "";
                        }
                        else if (ft.IsArray && ft.GetArrayRank() == 1)
                        {
                            v = Array.CreateInstance(ft.GetElementType(), 0);
                        }
                        else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>) || data && ft.GetConstructor(Type.EmptyTypes) != null)
                        {
                            v = Activator.CreateInstance(ft);
                        }
                        f.SetValue(o, v);
                    }
                    if (v != null && data && depth < 7)
                    {
                        Fill(v, depth + 1);
                    }
                }
            }
        }

        internal static void Destroy(Object obj, float delay)
        {
            doomed.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
        }

        static void DestroyNow(Object obj)
        {
            // Destroying a Transform is silently ignored here, while Unity logs an error and
            // refuses it.
            if (obj.destroyed || obj is Transform)
            {
                return;
            }
            var go = obj as GameObject;
            List<GameObject> tree = go == null ? new List<GameObject>() : go.Subtree();
            List<Component> comps = go == null ? new List<Component>() : tree.SelectMany(g => g.components).ToList();
            if (obj is Component one)
            {
                comps.Add(one);
                one.gameObject.components.Remove(one);
            }
            go?.transform.Attach(null);
            foreach (Component c in comps)
            {
                Disable(c);
                StopCoroutines(co => ReferenceEquals(co.owner, c));
                invokes.RemoveAll(v => ReferenceEquals(v.owner, c));
            }
            foreach (Component c in comps)
            {
                if (c.awoken)
                {
                    Send(c, "OnDestroy", null);
                }
                c.destroyed = true;
            }
            foreach (GameObject g in tree)
            {
                g.destroyed = true;
                objects.Remove(g);
            }
            obj.destroyed = true;
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string method)
        {
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            if (routine == null)
            {
                MethodInfo m = Methods(owner.GetType(), method).FirstOrDefault(x => x.GetParameters().Length == 0);
                routine = m?.Invoke(owner, null) as IEnumerator;
                if (routine == null)
                {
                    return null;
                }
            }
            var co = new Coroutine { owner = owner, root = routine, method = method };
            co.stack.Push(routine);
            coroutines.Add(co);
            co.Run();
            return co;
        }

        internal static void StopCoroutines(Predicate<Coroutine> match)
        {
            foreach (Coroutine co in coroutines.Where(x => match(x)))
            {
                co.done = true;
            }
            coroutines.RemoveAll(match);
        }

        internal static void Invoke(MonoBehaviour owner, string method, float delay, float rate)
        {
            invokes.Add(new Invocation { owner = owner, method = method, due = Time.time + delay, rate = rate });
        }
    }
}
