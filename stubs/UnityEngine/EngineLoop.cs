// Stand-in for the Unity player loop. The host calls EngineLoop.Step() once per frame. A frame:
// pending scene load; time advances by FrameDelta * timeScale; FixedUpdate steps of fixedDeltaTime
// (each followed by FixedStepped) as many as fit; Start of newly enabled components; Update; Updated;
// coroutines; Invoke timers; LateUpdate; WaitForEndOfFrame coroutines; deferred destroys. Messages go to
// live components in creation order; an exception in one is logged through Debug.LogException and the
// frame goes on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public static class EngineLoop
    {
        public static float FrameDelta = 1f / 30f;
        public static int FrameCount;
        public static bool QuitRequested;

        internal static event Action FixedStepped;
        internal static event Action Updated;

        internal static double s_Time;
        internal static double s_UnscaledTime;
        internal static double s_FixedTime;
        internal static float s_DeltaTime;
        internal static float s_TimeScale = 1f;
        internal static float s_FixedDeltaTime = 0.02f;
        internal static bool s_InFixed;
        internal static string s_DataPath = Path.Combine(Environment.CurrentDirectory, "Data");
        internal static string s_PersistentDataPath = Path.Combine(Environment.CurrentDirectory, "Persistent");

        static Thread s_MainThread = Thread.CurrentThread;
        static Phase s_Phase = Phase.Idle;
        static readonly List<Transform> s_Roots = new List<Transform>();
        static readonly List<Component> s_Components = new List<Component>();
        static readonly List<Component> s_PendingStarts = new List<Component>();
        static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        static readonly List<InvokeEntry> s_Invokes = new List<InvokeEntry>();
        static readonly List<KeyValuePair<Object, double>> s_Destroys = new List<KeyValuePair<Object, double>>();
        static readonly Dictionary<Type, Messages> s_Messages = new Dictionary<Type, Messages>();
        static readonly Dictionary<string, MethodInfo[]> s_Named = new Dictionary<string, MethodInfo[]>();
        static string s_PendingScene;
        static SceneManagement.LoadSceneMode s_PendingMode;

        enum Phase { Idle, Fixed, Update, Coroutines, Late, EndOfFrame }

        sealed class Messages
        {
            public MethodInfo Awake, Start, Update, FixedUpdate, LateUpdate, OnEnable, OnDisable, OnDestroy, OnApplicationQuit;
        }

        sealed class InvokeEntry
        {
            public MonoBehaviour Owner;
            public string Method;
            public double Time;
            public bool Cancelled;
        }

        public static void SetPaths(string dataPath, string persistentDataPath)
        {
            s_DataPath = dataPath;
            s_PersistentDataPath = persistentDataPath;
            Directory.CreateDirectory(persistentDataPath);
        }

        internal static bool IsMainThread { get { return Thread.CurrentThread == s_MainThread; } }

        internal static IList<Transform> Roots { get { return s_Roots.ToArray(); } }

        public static void Step()
        {
            s_MainThread = Thread.CurrentThread;
            Debug.FlushThreaded();
            if (s_PendingScene != null) LoadPendingScene();

            FrameCount++;
            s_DeltaTime = FrameDelta * s_TimeScale;
            s_Time += s_DeltaTime;
            s_UnscaledTime += FrameDelta;

            s_Phase = Phase.Fixed;
            // Nothing limits how many fixed steps one frame may run; Unity clamps each frame's
            // time advance to Time.maximumDeltaTime, a third of a second by default.
            while (s_FixedDeltaTime > 0f && s_FixedTime + s_FixedDeltaTime <= s_Time + 1e-9)
            {
                s_FixedTime += s_FixedDeltaTime;
                s_InFixed = true;
                RunStarts();
                CallAll(m => m.FixedUpdate);
                Action fixedStepped = FixedStepped;
                if (fixedStepped != null) Guard(fixedStepped);
                s_InFixed = false;
            }

            s_Phase = Phase.Update;
            RunStarts();
            CallAll(m => m.Update);
            Action updated = Updated;
            if (updated != null) Guard(updated);
            s_Phase = Phase.Coroutines;
            ResumeCoroutines(Phase.Coroutines);
            RunInvokes();
            s_Phase = Phase.Late;
            RunStarts();
            CallAll(m => m.LateUpdate);
            s_Phase = Phase.EndOfFrame;
            ResumeCoroutines(Phase.EndOfFrame);
            RunDestroys();
            s_Phase = Phase.Idle;
        }

        // What the player does before it exits: OnApplicationQuit to every live component, PlayerPrefs saved.
        public static void Shutdown()
        {
            QuitRequested = true;
            foreach (Component c in s_Components.ToArray())
            {
                if (!c.m_Destroyed && c.m_Awoken) Call(c, GetMessages(c.GetType()).OnApplicationQuit, null);
            }
            // No OnDisable or OnDestroy follows, unlike Unity, which sends both to its objects
            // after OnApplicationQuit when the player quits.
            PlayerPrefs.SaveIfLoaded();
        }

        static void Guard(Action action)
        {
            foreach (Action a in action.GetInvocationList())
            {
                try
                {
                    a();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
        }

        // ---- scene roots and registry ----

        internal static void AddRoot(Transform t)
        {
            if (!s_Roots.Contains(t)) s_Roots.Add(t);
        }

        internal static void RemoveRoot(Transform t) { s_Roots.Remove(t); }

        internal static void ReplaceRoot(Transform old, Transform t)
        {
            int i = s_Roots.IndexOf(old);
            if (i >= 0) s_Roots[i] = t;
        }

        internal static void Register(Component c) { s_Components.Add(c); }

        // ---- lifecycle ----

        internal static void EnableComponent(Component c)
        {
            if (c.m_Destroyed) return;
            Messages m = GetMessages(c.GetType());
            if (!c.m_Awoken)
            {
                c.m_Awoken = true;
                Call(c, m.Awake, null);
                if (c.m_Destroyed || !c.m_GameObject.activeInHierarchy) return;
            }
            if (c.EnabledSelf && !c.m_EnabledState)
            {
                c.m_EnabledState = true;
                Call(c, m.OnEnable, null);
                if (!c.m_Started) s_PendingStarts.Add(c);
            }
        }

        internal static void DisableComponent(Component c)
        {
            if (!c.m_EnabledState) return;
            c.m_EnabledState = false;
            Call(c, GetMessages(c.GetType()).OnDisable, null);
        }

        internal static void ActivateTree(GameObject go)
        {
            if (go.m_Destroyed || !go.activeInHierarchy) return;
            foreach (Component c in go.m_Components.ToArray())
            {
                EnableComponent(c);
                if (!go.activeInHierarchy) return;
            }
            Transform t = go.transform;
            foreach (Transform child in t.m_Children.ToArray())
            {
                if (child.m_Parent == t && child.gameObject.m_ActiveSelf) ActivateTree(child.gameObject);
            }
        }

        internal static void DeactivateTree(GameObject go)
        {
            foreach (Component c in go.m_Components.ToArray())
            {
                DisableComponent(c);
                if (c is MonoBehaviour) StopCoroutines((MonoBehaviour)c, co => true);
            }
            foreach (Transform child in go.transform.m_Children.ToArray()) DeactivateTree(child.gameObject);
        }

        static void RunStarts()
        {
            while (s_PendingStarts.Count > 0)
            {
                Component[] batch = s_PendingStarts.ToArray();
                s_PendingStarts.Clear();
                foreach (Component c in batch)
                {
                    if (c.m_Destroyed || c.m_Started || !c.m_EnabledState) continue;
                    c.m_Started = true;
                    Call(c, GetMessages(c.GetType()).Start, null);
                }
            }
        }

        static void CallAll(Func<Messages, MethodInfo> pick)
        {
            foreach (Component c in s_Components.ToArray())
            {
                if (c.m_Destroyed || !c.m_EnabledState || !c.m_Started) continue;
                MethodInfo method = pick(GetMessages(c.GetType()));
                if (method != null) Call(c, method, null);
            }
        }

        internal static void QueueDestroy(Object obj, float delay)
        {
            s_Destroys.Add(new KeyValuePair<Object, double>(obj, s_Time + delay));
        }

        static void RunDestroys()
        {
            while (true)
            {
                List<Object> due = new List<Object>();
                for (int i = 0; i < s_Destroys.Count; i++)
                {
                    if (s_Destroys[i].Value <= s_Time + 1e-9)
                    {
                        due.Add(s_Destroys[i].Key);
                        s_Destroys.RemoveAt(i--);
                    }
                }
                if (due.Count == 0) break;
                foreach (Object o in due) DestroyNow(o);
            }
            s_Components.RemoveAll(c => c.m_Destroyed);
            s_Coroutines.RemoveAll(c => c.m_Done);
            s_Invokes.RemoveAll(e => e.Cancelled);
        }

        internal static void DestroyNow(Object o)
        {
            if (o.m_Destroyed) return;
            GameObject go = o as GameObject;
            if (go != null)
            {
                List<GameObject> tree = new List<GameObject>();
                CollectTree(go, tree);
                foreach (GameObject g in tree)
                {
                    foreach (Component c in g.m_Components.ToArray()) DisableComponent(c);
                }
                foreach (GameObject g in tree)
                {
                    foreach (Component c in g.m_Components.ToArray())
                    {
                        if (c.m_Awoken && !c.m_Destroyed) Call(c, GetMessages(c.GetType()).OnDestroy, null);
                    }
                }
                Transform t = go.transform;
                if (t.m_Parent != null) t.m_Parent.m_Children.Remove(t);
                else s_Roots.Remove(t);
                foreach (GameObject g in tree)
                {
                    g.m_Destroyed = true;
                    foreach (Component c in g.m_Components)
                    {
                        c.m_Destroyed = true;
                        if (c is MonoBehaviour) StopCoroutines((MonoBehaviour)c, co => true);
                    }
                }
                return;
            }
            Component comp = o as Component;
            if (comp is Transform)
            {
                Debug.LogError("Destroying the transform component is not permitted. Destroy the GameObject instead.");
                return;
            }
            // No RequireComponent check is made, whereas Unity refuses to remove a component that
            // another component on the object requires.
            if (comp != null)
            {
                DisableComponent(comp);
                if (comp.m_Awoken) Call(comp, GetMessages(comp.GetType()).OnDestroy, null);
                comp.m_Destroyed = true;
                comp.m_GameObject.m_Components.Remove(comp);
                if (comp is MonoBehaviour) StopCoroutines((MonoBehaviour)comp, co => true);
                return;
            }
            o.m_Destroyed = true;
        }

        static void CollectTree(GameObject go, List<GameObject> tree)
        {
            tree.Add(go);
            foreach (Transform child in go.transform.m_Children) CollectTree(child.gameObject, tree);
        }

        // ---- scenes ----

        internal static void RequestScene(string name, SceneManagement.LoadSceneMode mode)
        {
            s_PendingScene = name;
            s_PendingMode = mode;
        }

        static void LoadPendingScene()
        {
            string name = s_PendingScene;
            SceneManagement.LoadSceneMode mode = s_PendingMode;
            s_PendingScene = null;
            if (mode == SceneManagement.LoadSceneMode.Single)
            {
                foreach (Transform root in s_Roots.ToArray())
                {
                    if (!root.m_Destroyed && !root.gameObject.m_DontDestroyOnLoad) DestroyNow(root.gameObject);
                }
            }
            SceneManagement.SceneManager.OnLoaded(name, mode);
        }

        // ---- messages ----

        static Messages GetMessages(Type type)
        {
            Messages m;
            if (s_Messages.TryGetValue(type, out m)) return m;
            m = new Messages
            {
                Awake = FindMessage(type, "Awake"),
                Start = FindMessage(type, "Start"),
                Update = FindMessage(type, "Update"),
                FixedUpdate = FindMessage(type, "FixedUpdate"),
                LateUpdate = FindMessage(type, "LateUpdate"),
                OnEnable = FindMessage(type, "OnEnable"),
                OnDisable = FindMessage(type, "OnDisable"),
                OnDestroy = FindMessage(type, "OnDestroy"),
                OnApplicationQuit = FindMessage(type, "OnApplicationQuit"),
            };
            s_Messages[type] = m;
            return m;
        }

        static MethodInfo FindMessage(Type type, string name)
        {
            foreach (MethodInfo method in MethodsNamed(type, name))
            {
                if (method.GetParameters().Length == 0) return method;
            }
            return null;
        }

        // Instance methods with this name, most-derived declaration first.
        static MethodInfo[] MethodsNamed(Type type, string name)
        {
            string key = type.AssemblyQualifiedName + ":" + name;
            MethodInfo[] found;
            if (s_Named.TryGetValue(key, out found)) return found;
            List<MethodInfo> list = new List<MethodInfo>();
            for (Type t = type; t != null && t != typeof(Component) && t != typeof(Behaviour) && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo method in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (method.Name == name && !method.IsGenericMethodDefinition && !method.IsAbstract) list.Add(method);
                }
            }
            found = list.ToArray();
            s_Named[key] = found;
            return found;
        }

        static void Call(Component c, MethodInfo method, object[] args)
        {
            if (method == null) return;
            try
            {
                object result = method.Invoke(c, args);
                IEnumerator routine = result as IEnumerator;
                MonoBehaviour mb = c as MonoBehaviour;
                if (routine != null && mb != null && !mb.m_Destroyed && mb.gameObject.activeInHierarchy)
                {
                    StartCoroutine(mb, routine, null);
                }
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e, c);
            }
            catch (Exception e)
            {
                Debug.LogException(e, c);
            }
        }

        // SendMessage-style call: a method with one parameter that accepts the value, or with none.
        internal static bool SendWithArgument(Component c, string name, object value)
        {
            MethodInfo target = null;
            foreach (MethodInfo method in MethodsNamed(c.GetType(), name))
            {
                ParameterInfo[] ps = method.GetParameters();
                if (ps.Length == 1 && (value == null ? !ps[0].ParameterType.IsValueType : ps[0].ParameterType.IsInstanceOfType(value)))
                {
                    target = method;
                    break;
                }
                if (ps.Length == 0 && target == null) target = method;
            }
            if (target == null) return false;
            Call(c, target, target.GetParameters().Length == 1 ? new object[] { value } : null);
            return true;
        }

        internal static IEnumerator CallForEnumerator(MonoBehaviour mb, string name, object value)
        {
            foreach (MethodInfo method in MethodsNamed(mb.GetType(), name))
            {
                if (!typeof(IEnumerator).IsAssignableFrom(method.ReturnType)) continue;
                ParameterInfo[] ps = method.GetParameters();
                if (ps.Length > 1 || ps.Length == 0 && value != null) continue;
                try
                {
                    return (IEnumerator)method.Invoke(mb, ps.Length == 1 ? new object[] { value } : null);
                }
                catch (TargetInvocationException e)
                {
                    Debug.LogException(e.InnerException ?? e, mb);
                    return null;
                }
            }
            return null;
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string methodName)
        {
            if (owner.m_Destroyed || !owner.gameObject.activeInHierarchy || owner.gameObject.IsAsset)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine(owner, routine, methodName);
            s_Coroutines.Add(co);
            Advance(co);
            return co;
        }

        static void Advance(Coroutine co)
        {
            bool more;
            try
            {
                more = co.m_Routine.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogException(e, co.m_Owner);
                more = false;
            }
            if (co.m_Done) return;
            if (!more)
            {
                Finish(co);
                return;
            }
            SetWait(co, co.m_Routine.Current);
        }

        static void Finish(Coroutine co)
        {
            co.m_Done = true;
            List<Coroutine> waiters = co.m_Waiters;
            co.m_Waiters = null;
            if (waiters == null) return;
            foreach (Coroutine w in waiters)
            {
                if (!w.m_Done && w.m_WaitObject == co) Advance(w);
            }
        }

        static void SetWait(Coroutine co, object y)
        {
            co.m_ResumeFrame = FrameCount + 1;
            co.m_WaitObject = null;
            co.m_Wait = Coroutine.WaitKind.Frame;
            if (y is WaitForSeconds)
            {
                co.m_Wait = Coroutine.WaitKind.Seconds;
                co.m_ResumeTime = s_Time + ((WaitForSeconds)y).m_Seconds;
            }
            else if (y is WaitForEndOfFrame)
            {
                co.m_Wait = Coroutine.WaitKind.EndOfFrame;
                if (s_Phase != Phase.EndOfFrame && s_Phase != Phase.Idle) co.m_ResumeFrame = FrameCount;
            }
            else if (y is Coroutine)
            {
                WaitOn(co, (Coroutine)y);
            }
            else if (y is CustomYieldInstruction || y is AsyncOperation)
            {
                co.m_Wait = Coroutine.WaitKind.Until;
                co.m_WaitObject = y;
            }
            else if (y is IEnumerator)
            {
                Coroutine child = new Coroutine(co.m_Owner, (IEnumerator)y, null);
                s_Coroutines.Add(child);
                Advance(child);
                WaitOn(co, child);
            }
        }

        static void WaitOn(Coroutine co, Coroutine child)
        {
            if (child.m_Done) return;
            co.m_Wait = Coroutine.WaitKind.Child;
            co.m_WaitObject = child;
            if (child.m_Waiters == null) child.m_Waiters = new List<Coroutine>();
            child.m_Waiters.Add(co);
        }

        static void ResumeCoroutines(Phase phase)
        {
            foreach (Coroutine co in s_Coroutines.ToArray())
            {
                if (co.m_Done) continue;
                if (co.m_Owner.m_Destroyed || !co.m_Owner.gameObject.activeInHierarchy)
                {
                    co.m_Done = true;
                    continue;
                }
                if (IsReady(co, phase)) Advance(co);
            }
        }

        static bool IsReady(Coroutine co, Phase phase)
        {
            switch (co.m_Wait)
            {
                case Coroutine.WaitKind.EndOfFrame:
                    return phase == Phase.EndOfFrame && FrameCount >= co.m_ResumeFrame;
            }
            if (phase != Phase.Coroutines || FrameCount < co.m_ResumeFrame) return false;
            switch (co.m_Wait)
            {
                case Coroutine.WaitKind.Seconds:
                    return s_Time + 1e-9 >= co.m_ResumeTime;
                case Coroutine.WaitKind.Child:
                    return ((Coroutine)co.m_WaitObject).m_Done;
                case Coroutine.WaitKind.Until:
                    AsyncOperation op = co.m_WaitObject as AsyncOperation;
                    if (op != null) return op.isDone;
                    try
                    {
                        return !((CustomYieldInstruction)co.m_WaitObject).keepWaiting;
                    }
                    catch (Exception e)
                    {
                        Debug.LogException(e);
                        return true;
                    }
                default:
                    return true;
            }
        }

        internal static void StopCoroutines(MonoBehaviour owner, Predicate<Coroutine> match)
        {
            foreach (Coroutine co in s_Coroutines)
            {
                if (co.m_Owner == (object)owner && !co.m_Done && match(co)) co.m_Done = true;
            }
        }

        // ---- Invoke ----

        internal static void AddInvoke(MonoBehaviour owner, string method, float delay)
        {
            if (FindMessage(owner.GetType(), method) == null)
            {
                Debug.LogError("Trying to Invoke method: " + owner.GetType().Name + "." + method + " couldn't be called.");
                return;
            }
            s_Invokes.Add(new InvokeEntry { Owner = owner, Method = method, Time = s_Time + delay });
        }

        internal static void CancelInvoke(MonoBehaviour owner, string method)
        {
            foreach (InvokeEntry e in s_Invokes)
            {
                if (e.Owner == (object)owner && (method == null || e.Method == method)) e.Cancelled = true;
            }
        }

        static void RunInvokes()
        {
            foreach (InvokeEntry e in s_Invokes.ToArray())
            {
                if (e.Cancelled) continue;
                if (e.Owner.m_Destroyed)
                {
                    e.Cancelled = true;
                    continue;
                }
                if (e.Time > s_Time + 1e-9) continue;
                e.Cancelled = true;
                Call(e.Owner, FindMessage(e.Owner.GetType(), e.Method), null);
            }
        }
    }
}
