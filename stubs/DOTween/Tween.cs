// Stand-in for DOTween's Tween, Tweener, TweenCallback, DOGetter/DOSetter and its update loop:
// tweens are advanced each frame by a hidden MonoBehaviour on a DontDestroyOnLoad GameObject.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening.Core
{
    public delegate T DOGetter<out T>();

    public delegate void DOSetter<in T>(T pNewValue);
}

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public abstract class Tween
    {
        internal object m_Target;
        internal float m_Duration;
        internal float m_Delay;
        internal float m_DelayElapsed;
        internal float m_Position;
        internal bool m_IsActive = true;
        internal bool m_IsPlaying = true;
        internal bool m_IsBackwards;
        internal bool m_Started;
        internal TweenCallback m_OnComplete;

        // Captures the start values (first play after the delay) and returns the setter of a 0..1 progress.
        internal Func<Action<float>> m_Setup;
        private Action<float> m_Apply;

        internal bool IsTargetDestroyed
        {
            get
            {
                UnityEngine.Object unityTarget = m_Target as UnityEngine.Object;
                return !ReferenceEquals(unityTarget, null) && unityTarget == null;
            }
        }

        internal void Advance(float deltaTime)
        {
            if (!m_IsActive || !m_IsPlaying)
            {
                return;
            }
            if (!m_IsBackwards && m_DelayElapsed < m_Delay)
            {
                m_DelayElapsed += deltaTime;
                if (m_DelayElapsed < m_Delay)
                {
                    return;
                }
                deltaTime = m_DelayElapsed - m_Delay;
                m_DelayElapsed = m_Delay;
            }
            SetPosition(m_Position + (m_IsBackwards ? -deltaTime : deltaTime));
        }

        // Moves to a time in [0, duration]; the end completes the tween, the start stops a backward play.
        internal void SetPosition(float position)
        {
            if (!m_Started)
            {
                m_Started = true;
                m_Apply = m_Setup();
            }
            m_Position = Math.Clamp(position, 0f, m_Duration);
            if (m_Position >= m_Duration && !m_IsBackwards)
            {
                m_Apply(1f);
                Complete();
                return;
            }
            m_Apply(m_Duration > 0f ? m_Position / m_Duration : 0f);
            if (m_Position <= 0f && m_IsBackwards)
            {
                m_IsPlaying = false;
            }
        }

        internal bool Complete()
        {
            if (!m_IsActive)
            {
                return false;
            }
            if (!m_Started || m_Position < m_Duration)
            {
                m_IsBackwards = false;
                m_DelayElapsed = m_Delay;
                SetPosition(m_Duration);
                return true;
            }
            m_IsPlaying = false;
            m_IsActive = false;
            if (m_OnComplete != null)
            {
                m_OnComplete();
            }
            return true;
        }

        internal bool Restart(bool includeDelay)
        {
            m_IsBackwards = false;
            m_IsPlaying = true;
            m_DelayElapsed = includeDelay ? 0f : m_Delay;
            if (m_Started)
            {
                SetPosition(0f);
            }
            return true;
        }

        internal bool Rewind(bool includeDelay)
        {
            bool changed = m_IsPlaying || m_Position > 0f;
            m_IsBackwards = false;
            m_IsPlaying = false;
            m_DelayElapsed = includeDelay ? 0f : m_Delay;
            if (m_Started)
            {
                SetPosition(0f);
            }
            return changed;
        }

        internal bool SetPlay(bool playing, bool? backwards)
        {
            bool changed = m_IsPlaying != playing || (backwards.HasValue && m_IsBackwards != backwards.Value);
            m_IsPlaying = playing;
            if (backwards.HasValue)
            {
                m_IsBackwards = backwards.Value;
            }
            return changed;
        }
    }

    public class Tweener : Tween
    {
        internal Tweener(object target, float duration, Func<Action<float>> setup)
        {
            m_Target = target;
            m_Duration = Math.Max(0f, duration);
            m_Setup = setup;
            TweenManager.Add(this);
        }

        // DOTween's default ease.
        internal static float OutQuad(float t)
        {
            return -t * (t - 2f);
        }
    }

    internal static class TweenManager
    {
        private static readonly List<Tween> s_Tweens = new List<Tween>();
        private static TweenRunner s_Runner;

        internal static void Add(Tween tween)
        {
            if (s_Runner == null)
            {
                var go = new GameObject("[DOTween]");
                UnityEngine.Object.DontDestroyOnLoad(go);
                s_Runner = go.AddComponent<TweenRunner>();
            }
            s_Tweens.Add(tween);
        }

        internal static void Update(float deltaTime)
        {
            // Tweens created by callbacks during this pass start on the next frame.
            Tween[] snapshot = s_Tweens.ToArray();
            for (int i = 0; i < snapshot.Length; i++)
            {
                Tween tween = snapshot[i];
                if (tween.m_IsActive && tween.IsTargetDestroyed)
                {
                    tween.m_IsActive = false;
                }
                try
                {
                    tween.Advance(deltaTime);
                }
                catch (Exception e)
                {
                    // Safe mode: a tween whose getter/setter fails is killed without callbacks.
                    tween.m_IsActive = false;
                    Debug.LogWarning("DOTween: tween killed after an error: " + e.Message);
                }
            }
            s_Tweens.RemoveAll(t => !t.m_IsActive);
        }

        internal static int ForTarget(object target, Func<Tween, bool> operation)
        {
            int count = 0;
            foreach (Tween tween in s_Tweens.ToArray())
            {
                if (tween.m_IsActive && ReferenceEquals(tween.m_Target, target) && operation(tween))
                {
                    count++;
                }
            }
            s_Tweens.RemoveAll(t => !t.m_IsActive);
            return count;
        }
    }

    internal class TweenRunner : MonoBehaviour
    {
        private void Update()
        {
            // Every tween runs here in Update on scaled Time.deltaTime. DOTween can also run
            // tweens in LateUpdate or FixedUpdate, or independently of Time.timeScale.
            TweenManager.Update(Time.deltaTime);
        }
    }
}
