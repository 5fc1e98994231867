/*
 * Plays the net animation when the ball goes through, choosing a mirror side and one of two clips
 * from the ball's direction. Init must supply the net object before PlaySwing is called.
 */
using Assets.Scripts.Fight.Ball;
using UnityEngine;

namespace Assets.Scripts.Fight.Field
{
    public class BasketNet : Singleton<BasketNet>
    {
        private Animator m_BasketAnimator;

        public void Init(GameObject basketNet)
        {
            m_BasketAnimator = basketNet.GetComponent<Animator>();
        }

        public void PlaySwing(Vector3 ballSpeed)
        {
            // A direction with x of 0 or less mirrors the net on x.
            if (ballSpeed.x > 0)
            {
                m_BasketAnimator.gameObject.transform.localScale = Vector3.one;
            }
            else
            {
                m_BasketAnimator.gameObject.transform.localScale = new Vector3(-1, 1, 1);
            }

            // Example: direction (0.6, -0.8, 0) gives 0.8 < 0.9, so swing1 plays; a straight-down
            // ball plays swing2.
            if (Mathf.Abs(ballSpeed.y) < Mathf.Abs(ballSpeed.x)*1.5f)
            {
                PlaySwingMore();
            }
            else
            {
                PlaySwingLittle();
            }
        }
        private void PlaySwingLittle()
        {
            m_BasketAnimator.Play("swing2", 0, 0);
        }

        private void PlaySwingMore()
        {
            m_BasketAnimator.Play("swing1", 0, 0);
        }
    }
}
