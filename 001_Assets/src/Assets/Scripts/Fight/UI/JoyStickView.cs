/*
 * Turns WASD keys or screen touches into a movement direction every LateUpdate. It moves the knob
 * sprite spTouch to show the input and reports the normalized direction through onJoyStickChange,
 * but only when that direction changes. Held keys take precedence over touches. On the first touch
 * frame the stick base tweens to the first touch inside the move area. While touching, the knob
 * follows that touch, clamped to zoneLimit. When all touches end, the base tweens back to its
 * start and the knob recentres, reporting zero.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Scripts.Fight.UI
{
    public class JoyStickView : SingletonMonoBehavior<JoyStickView>
    {
        /// <summary>
        /// Tolerance below which the knob counts as centred in ResetSpPos.
        /// </summary>
        private const float Zero = 0.01f;

        /// <summary>
        /// Last keyboard vector, compared each frame so the knob and callback update only when the
        /// key combination changes.
        /// </summary>
        private Vector2 m_LastPosOffset = Vector2.zero;
        private Vector2 m_BeginPos;
        /// <summary>
        /// Maximum knob travel from the base, in the base's local units.
        /// </summary>
        public float zoneLimit = 50;

        /// <summary>
        /// Given as fractions of the screen; Awake converts them once into pixels. On 1920x1080,
        /// touchRect becomes (0, 0, 960, 864).
        /// </summary>
        public Rect touchRect = new Rect(0f, 0f, 0.5f, 0.8f);
        public Rect moveRect = new Rect(0.05f, 0.05f, 0.45f, 0.75f);
        public Image spTouch;

        public Vector2 PreTouchDir
        {
            get { return m_PreTouchDir; }
        }
        private Rect m_RealTouchRect;
        private Rect m_MoveRect;
        private bool m_IsMouseBtnDown = false;
        private Vector3 m_OriginPosition;
        public JoyStickChange onJoyStickChange;
        /// <summary>
        /// Screen positions of the current touches that fall inside the touch rect, in
        /// Input.touches order, and rebuilt by CollectHitPoint.
        /// </summary>
        private readonly List<Vector2> m_HitTouchPosList = new List<Vector2>();
        private Transform m_OriginParentTrans;
        private Vector2 m_OriginPos;
        private Vector2 m_PreTouchDir;

        protected override void Awake()
        {
            base.Awake();
            // Computed once from the screen size at Awake.
            m_RealTouchRect = new Rect(touchRect.x*Screen.width, touchRect.y*Screen.height, touchRect.width*Screen.width, touchRect.height*Screen.height);
            m_MoveRect = new Rect(moveRect.x*Screen.width, moveRect.y*Screen.height, moveRect.width*Screen.width, moveRect.height*Screen.height);
            m_OriginPosition = CachedTransform.localPosition;
            m_OriginParentTrans = transform.parent;
            m_OriginPos = transform.localPosition;
        }

        private void LateUpdate()
        {
            //pc端控制
            bool hasKeyboardInput = false;
            Vector2 keyboardInput = Vector2.zero;
            // Opposite keys cancel out; W+D gives (1,1), which places the knob at (zoneLimit,
            // zoneLimit) and reports the direction (0.707, 0.707).
            if (Input.GetKey(KeyCode.W))
            {
                hasKeyboardInput = true;
                keyboardInput += Vector2.up;
            }
            if (Input.GetKey(KeyCode.S))
            {
                hasKeyboardInput = true;
                keyboardInput -= Vector2.up;
            }
            if (Input.GetKey(KeyCode.D))
            {
                hasKeyboardInput = true;
                keyboardInput += Vector2.right;
            }
            if (Input.GetKey(KeyCode.A))
            {
                hasKeyboardInput = true;
                keyboardInput -= Vector2.right;
            }
            // Releasing all keys passes a zero vector, which reports zero once through
            // SetArrowInfo; ResetSpPos then finds the knob already centred.
            if (m_LastPosOffset != keyboardInput)
            {
                m_LastPosOffset = keyboardInput;
                SetArrowInfo(m_LastPosOffset * zoneLimit);
                if (m_LastPosOffset == Vector2.zero)
                {
                    ResetSpPos();
                }
            }
            // While any key is held, touch handling is skipped.
            if (hasKeyboardInput)
            {
                return;
            }
            // First frame with touches: the base moves over 0.1 s to the first hit, but only if
            // that hit lies inside the smaller move rect.
            if (Input.touches != null && Input.touches.Length > 0 && !m_IsMouseBtnDown)
            {
                m_IsMouseBtnDown = true;
                Vector2 beginPos = m_OriginPos;
                m_BeginPos = beginPos;
                CollectHitPoint();
                if (m_HitTouchPosList.Count > 0 && m_MoveRect.Contains(m_HitTouchPosList[0]))
                {
                    // Screen point converted to world space through the UI camera, with z
                    // flattened onto the UI plane.
                    Vector3 firstTouchPos = SingletonMonoBehavior<MainControl>.Instance.uiCamera.ScreenToWorldPoint(m_HitTouchPosList[0]);
                    firstTouchPos.z = 0;
                    CachedTransform.DOMove(firstTouchPos, 0.1f);
                }
            }
            else if (Input.touches == null || Input.touches.Length == 0)
            {
                // When every touch is gone, the base tweens back to its original local position
                // and the knob recentres.
                if (m_IsMouseBtnDown)
                {
                    m_IsMouseBtnDown = false;
                    CachedTransform.DOLocalMove(m_OriginPosition, 0.1f);
                    ResetSpPos();
                }
            }
            else if (m_IsMouseBtnDown)
            {
                // While held, the first hit is converted into the base's local space and clamped
                // to zoneLimit: with a limit of 50, (60, 80) has length 100 and becomes (30, 40).
                CollectHitPoint();
                if (m_HitTouchPosList.Count > 0)
                {
                    Vector3 touchPos = SingletonMonoBehavior<MainControl>.Instance.uiCamera.ScreenToWorldPoint(m_HitTouchPosList[0]);
                    touchPos = CachedTransform.InverseTransformPoint(touchPos);
                    touchPos.z = 0;
                    if (touchPos.magnitude >= zoneLimit)
                    {
                        touchPos = touchPos.normalized * zoneLimit;
                    }
                    SetArrowInfo(touchPos);
                }
            }
            else
            {
                ResetSpPos();
            }
        }

        /// <summary>
        /// Places the knob, then rotates it about z. Vector2.Angle is unsigned, so the angle is
        /// negated for rightward input: (1,0) gives 90, which becomes -90. The callback fires only
        /// when the normalized direction differs from the last one reported.
        /// </summary>
        private void SetArrowInfo(Vector2 touchDir)
        {
            var rPos = spTouch.transform;
            rPos.localPosition = touchDir;
            Vector2 preDir = touchDir.normalized;
            float angle = Vector2.Angle(Vector2.up, preDir);
            if (preDir.x > 0)
            {
                angle *= -1;
            }
            rPos.localEulerAngles = new Vector3(0, 0, angle);
            if (m_PreTouchDir == preDir)
            {
                return;
            }
            m_PreTouchDir = preDir;
            if (onJoyStickChange != null)
            {
                onJoyStickChange(preDir);
            }
        }

        /// <summary>
        /// Recentres the knob and reports a zero direction, but only if it is off-centre by more
        /// than Zero on either axis.
        /// </summary>
        private void ResetSpPos()
        {
            var rPos = spTouch.transform;
            Vector2 touchPos = rPos.localPosition;
            if (Mathf.Abs(touchPos.x) > Zero || Mathf.Abs(touchPos.y) > Zero)
            {
                rPos.localPosition = Vector3.zero;
                if (onJoyStickChange != null)
                {
                    onJoyStickChange(Vector2.zero);
                }
            }
        }

        /// <summary>
        /// Clears the list and refills it with this frame's touches that lie inside the pixel touch
        /// rect.
        /// </summary>
        private void CollectHitPoint()
        {
            if (m_HitTouchPosList.Count > 0)
            {
                m_HitTouchPosList.Clear();
            }
            if (Input.touches != null)
            {
                Vector2 touchPos;
                for (int i = 0; i < Input.touches.Length; ++i)
                {
                    Vector2 tPos = Input.touches[i].position;
                    touchPos = tPos;
                    if (m_RealTouchRect.Contains(touchPos))
                    {
                        m_HitTouchPosList.Add(Input.touches[i].position);
                    }
                }
            }
        }
    }
}
