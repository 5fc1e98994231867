// Stand-in for UFPS's vp_Timer: callbacks scheduled on scaled game time (Time.time), run from the
// Update of a hidden vp_Timer component on a DontDestroyOnLoad GameObject created on first use.
using System;
using System.Collections.Generic;
using UnityEngine;

public class vp_Timer : MonoBehaviour
{
    public delegate void Callback();

    public delegate void ArgCallback(object args);

    public struct Stats
    {
        public int Created;
        public int Inactive;
        public int Active;
    }

    internal class TimerEvent
    {
        public int Id;
        public Callback Callback;
        public ArgCallback ArgCallback;
        public object Arguments;
        public float StartTime;
        public float DueTime;
        public float Interval;
        public int IterationsLeft;
        public bool Done;

        public Delegate Target
        {
            get { return Callback != null ? (Delegate)Callback : ArgCallback; }
        }
    }

    public class Handle
    {
        internal TimerEvent m_Event;

        public int Id
        {
            get { return m_Event != null ? m_Event.Id : 0; }
        }

        public bool Active
        {
            get { return m_Event != null && !m_Event.Done; }
        }

        // Game time since the timer was scheduled (what a stopwatch started by vp_Timer.Start reads).
        public float Elapsed
        {
            get { return m_Event != null ? Time.time - m_Event.StartTime : 0f; }
        }

        public void Cancel()
        {
            if (m_Event != null)
            {
                m_Event.Done = true;
            }
        }
    }

    public static int MaxEventsPerFrame = 500;

    private static readonly List<TimerEvent> s_Events = new List<TimerEvent>();
    private static GameObject s_MainObject;
    private static int s_Created;

    public bool WasAddedCorrectly
    {
        get { return s_MainObject != null && gameObject == s_MainObject; }
    }

    public static void In(float delay, Callback callback)
    {
        Schedule(delay, callback, null, null, 1, -1f, null);
    }

    public static void In(float delay, Callback callback, Handle timerHandle)
    {
        Schedule(delay, callback, null, null, 1, -1f, timerHandle);
    }

    public static void In(float delay, Callback callback, int iterations)
    {
        Schedule(delay, callback, null, null, iterations, -1f, null);
    }

    public static void In(float delay, Callback callback, int iterations, Handle timerHandle)
    {
        Schedule(delay, callback, null, null, iterations, -1f, timerHandle);
    }

    public static void In(float delay, Callback callback, int iterations, float interval)
    {
        Schedule(delay, callback, null, null, iterations, interval, null);
    }

    public static void In(float delay, Callback callback, int iterations, float interval, Handle timerHandle)
    {
        Schedule(delay, callback, null, null, iterations, interval, timerHandle);
    }

    public static void In(float delay, ArgCallback callback, object arguments)
    {
        Schedule(delay, null, callback, arguments, 1, -1f, null);
    }

    public static void In(float delay, ArgCallback callback, object arguments, Handle timerHandle)
    {
        Schedule(delay, null, callback, arguments, 1, -1f, timerHandle);
    }

    public static void In(float delay, ArgCallback callback, object arguments, int iterations)
    {
        Schedule(delay, null, callback, arguments, iterations, -1f, null);
    }

    public static void In(float delay, ArgCallback callback, object arguments, int iterations, Handle timerHandle)
    {
        Schedule(delay, null, callback, arguments, iterations, -1f, timerHandle);
    }

    public static void In(float delay, ArgCallback callback, object arguments, int iterations, float interval)
    {
        Schedule(delay, null, callback, arguments, iterations, interval, null);
    }

    public static void In(float delay, ArgCallback callback, object arguments, int iterations, float interval, Handle timerHandle)
    {
        Schedule(delay, null, callback, arguments, iterations, interval, timerHandle);
    }

    // Starts a timer that never fires, so the handle serves as a stopwatch until cancelled.
    public static void Start(Handle timerHandle)
    {
        Schedule(float.MaxValue, null, null, null, 1, -1f, timerHandle);
    }

    public static void CancelAll()
    {
        foreach (TimerEvent e in s_Events)
        {
            e.Done = true;
        }
        s_Events.Clear();
    }

    // Cancels the timers whose callback method has this name.
    public static void CancelAll(string methodName)
    {
        foreach (TimerEvent e in s_Events)
        {
            if (e.Target != null && e.Target.Method.Name == methodName)
            {
                e.Done = true;
            }
        }
        s_Events.RemoveAll(e => e.Done);
    }

    public static void DestroyAll()
    {
        CancelAll();
        if (s_MainObject != null)
        {
            Destroy(s_MainObject);
        }
        s_MainObject = null;
    }

    public static Stats EditorGetStats()
    {
        int active = s_Events.FindAll(e => !e.Done).Count;
        return new Stats { Created = s_Created, Active = active, Inactive = s_Created - active };
    }

    public static string EditorGetMethodInfo(int eventId)
    {
        TimerEvent found = s_Events.Find(e => e.Id == eventId && !e.Done);
        if (found == null || found.Target == null)
        {
            return "";
        }
        string info = found.Target.Method.DeclaringType.Name + "." + found.Target.Method.Name;
        return found.ArgCallback != null ? info + "(" + found.Arguments + ")" : info;
    }

    public static int EditorGetMethodId(int nth)
    {
        List<TimerEvent> active = s_Events.FindAll(e => !e.Done);
        return nth >= 0 && nth < active.Count ? active[nth].Id : 0;
    }

    // iterations below 1 repeat forever; an interval below 0 repeats at the first delay.
    private static void Schedule(float delay, Callback callback, ArgCallback argCallback, object arguments, int iterations, float interval, Handle timerHandle)
    {
        if (s_MainObject == null)
        {
            s_MainObject = new GameObject("Timers");
            DontDestroyOnLoad(s_MainObject);
            s_MainObject.AddComponent<vp_Timer>();
        }
        delay = Math.Max(0f, delay);
        var e = new TimerEvent
        {
            Id = ++s_Created,
            Callback = callback,
            ArgCallback = argCallback,
            Arguments = arguments,
            StartTime = Time.time,
            DueTime = Time.time + delay,
            Interval = interval < 0f ? delay : interval,
            IterationsLeft = iterations < 1 ? -1 : iterations
        };
        if (timerHandle != null)
        {
            // A handle follows one timer: rebinding it drops the timer it held.
            timerHandle.Cancel();
            timerHandle.m_Event = e;
        }
        s_Events.Add(e);
    }

    private void Update()
    {
        if (!WasAddedCorrectly)
        {
            return;
        }
        float now = Time.time;
        List<TimerEvent> due = s_Events.FindAll(e => !e.Done && e.DueTime <= now);
        due.Sort((a, b) => a.DueTime != b.DueTime ? a.DueTime.CompareTo(b.DueTime) : a.Id.CompareTo(b.Id));
        int fired = 0;
        foreach (TimerEvent e in due)
        {
            if (fired >= MaxEventsPerFrame)
            {
                break;
            }
            if (e.Done)
            {
                continue;
            }
            fired++;
            if (e.IterationsLeft > 0 && --e.IterationsLeft == 0)
            {
                e.Done = true;
            }
            else
            {
                e.DueTime += Math.Max(e.Interval, 0f);
            }
            try
            {
                if (e.Callback != null)
                {
                    e.Callback();
                }
                else if (e.ArgCallback != null)
                {
                    e.ArgCallback(e.Arguments);
                }
            }
            catch (Exception ex)
            {
                Debug.LogException(ex);
            }
        }
        s_Events.RemoveAll(e => e.Done);
    }
}
