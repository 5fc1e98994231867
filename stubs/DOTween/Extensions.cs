// Stand-in for DOTween's DOTween.ToAlpha, ShortcutExtensions and TweenSettingsExtensions: the
// shortcuts the project calls, built on the Tweener of Tween.cs (default ease OutQuad).
using System;
using DG.Tweening.Core;
using UnityEngine;

namespace DG.Tweening
{
    public static class DOTween
    {
        public static Tweener ToAlpha(DOGetter<Color> getter, DOSetter<Color> setter, float endValue, float duration)
        {
            return new Tweener(null, duration, () =>
            {
                float from = getter().a;
                return p =>
                {
                    Color c = getter();
                    c.a = from + (endValue - from) * Tweener.OutQuad(p);
                    setter(c);
                };
            });
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            // Unlike DOTween, which returns a null or killed tween untouched, this stub sets the
            // callback without a check. A null t throws here.
            t.m_OnComplete = action;
            return t;
        }

        // Like DOTween, a delay only counts if set before the tween has started.
        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            if (!t.m_Started)
            {
                t.m_Delay = delay;
            }
            return t;
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
        {
            return new Tweener(target, duration, () =>
            {
                Vector3 from = target.position;
                return p => target.position = Vector3.LerpUnclamped(from, endValue, Tweener.OutQuad(p));
            });
        }

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration)
        {
            return new Tweener(target, duration, () =>
            {
                Vector3 from = target.localPosition;
                return p => target.localPosition = Vector3.LerpUnclamped(from, endValue, Tweener.OutQuad(p));
            });
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return new Tweener(target, duration, () =>
            {
                Vector3 from = target.localScale;
                return p => target.localScale = Vector3.LerpUnclamped(from, endValue, Tweener.OutQuad(p));
            });
        }

        /// <summary>
        /// Every argument must be given here and in DOShakeRotation. DOTween's shortcuts give
        /// defaults for strength, vibrato, randomness, snapping and fadeOut.
        /// </summary>
        public static Tweener DOShakePosition(this Transform target, float duration, float strength, int vibrato, float randomness, bool snapping, bool fadeOut)
        {
            return new Tweener(target, duration, () =>
            {
                Vector3 from = target.localPosition;
                Vector3[] points = ShakePoints(duration, new Vector3(strength, strength, strength), vibrato, randomness, fadeOut);
                return p =>
                {
                    Vector3 v = from + ShakeOffset(points, p);
                    if (snapping)
                    {
                        v = new Vector3(Mathf.Round(v.x), Mathf.Round(v.y), Mathf.Round(v.z));
                    }
                    target.localPosition = p >= 1f ? from : v;
                };
            });
        }

        public static Tweener DOShakeRotation(this Transform target, float duration, Vector3 strength, int vibrato, float randomness, bool fadeOut)
        {
            return new Tweener(target, duration, () =>
            {
                Quaternion from = target.localRotation;
                Vector3[] points = ShakePoints(duration, strength, vibrato, randomness, fadeOut);
                return p =>
                {
                    Vector3 e = ShakeOffset(points, p);
                    target.localRotation = p >= 1f ? from : from * Quaternion.Euler(e.x, e.y, e.z);
                };
            });
        }

        // Offsets from the start value: zero, then one random kick per vibration (each turned from the
        // reverse of the previous by up to `randomness` degrees, shrinking to zero if fadeOut), then zero.
        private static Vector3[] ShakePoints(float duration, Vector3 strength, int vibrato, float randomness, bool fadeOut)
        {
            int count = Math.Max(2, (int)(vibrato * duration));
            var points = new Vector3[count + 1];
            Vector3 dir = new Vector3(UnityEngine.Random.Range(-1f, 1f), UnityEngine.Random.Range(-1f, 1f), UnityEngine.Random.Range(-1f, 1f));
            if (dir.sqrMagnitude < 1e-6f)
            {
                dir = Vector3.up;
            }
            dir = dir.normalized;
            for (int i = 1; i < count; i++)
            {
                Vector3 axis = new Vector3(UnityEngine.Random.Range(-1f, 1f), UnityEngine.Random.Range(-1f, 1f), UnityEngine.Random.Range(-1f, 1f));
                if (axis.sqrMagnitude > 1e-6f)
                {
                    dir = Quaternion.AngleAxis(UnityEngine.Random.Range(-randomness, randomness), axis.normalized) * -dir;
                }
                else
                {
                    dir = -dir;
                }
                float decay = fadeOut ? 1f - (float)(i - 1) / count : 1f;
                points[i] = Vector3.Scale(dir, strength) * decay;
            }
            return points;
        }

        private static Vector3 ShakeOffset(Vector3[] points, float p)
        {
            float f = Mathf.Clamp01(p) * (points.Length - 1);
            int i = Math.Min((int)f, points.Length - 2);
            return Vector3.LerpUnclamped(points[i], points[i + 1], f - i);
        }

        // withCallbacks only concerns Sequence callbacks (there are no Sequences here); OnComplete always fires.
        public static int DOComplete(this Component target, bool withCallbacks = false)
        {
            return TweenManager.ForTarget(target, t => t.Complete());
        }

        public static int DOKill(this Component target, bool complete = false)
        {
            return TweenManager.ForTarget(target, t =>
            {
                if (complete)
                {
                    t.Complete();
                }
                t.m_IsActive = false;
                return true;
            });
        }

        public static int DOFlip(this Component target)
        {
            return TweenManager.ForTarget(target, t =>
            {
                t.m_IsBackwards = !t.m_IsBackwards;
                return true;
            });
        }

        public static int DOGoto(this Component target, float to, bool andPlay = false)
        {
            return TweenManager.ForTarget(target, t =>
            {
                t.m_IsPlaying = andPlay;
                t.m_DelayElapsed = t.m_Delay;
                t.SetPosition(to);
                return true;
            });
        }

        public static int DOPause(this Component target)
        {
            return TweenManager.ForTarget(target, t => t.SetPlay(false, null));
        }

        public static int DOPlay(this Component target)
        {
            return TweenManager.ForTarget(target, t => t.SetPlay(true, null));
        }

        public static int DOPlayBackwards(this Component target)
        {
            return TweenManager.ForTarget(target, t => t.SetPlay(true, true));
        }

        public static int DOPlayForward(this Component target)
        {
            return TweenManager.ForTarget(target, t => t.SetPlay(true, false));
        }

        public static int DORestart(this Component target, bool includeDelay = true)
        {
            return TweenManager.ForTarget(target, t => t.Restart(includeDelay));
        }

        public static int DORewind(this Component target, bool includeDelay = true)
        {
            return TweenManager.ForTarget(target, t => t.Rewind(includeDelay));
        }

        public static int DOSmoothRewind(this Component target)
        {
            return TweenManager.ForTarget(target, t =>
            {
                t.m_DelayElapsed = t.m_Delay;
                return t.SetPlay(true, true);
            });
        }

        public static int DOTogglePause(this Component target)
        {
            return TweenManager.ForTarget(target, t => t.SetPlay(!t.m_IsPlaying, null));
        }
    }
}
