/*
 * Handles the lifetime and placement of a spawned effect. Setup schedules self-destruction after
 * destroyTime seconds when that value is positive, so the default -1 sets no timer. With
 * stayOnGround set, each frame snaps the effect's y back to 0 once it drifts more than 0.001 away.
 */
using System;
using UnityEngine;

namespace Assets.Scripts.Fight.Effect
{
    public class EffectController : MonoBehaviour
    {
        public float destroyTime = -1f;
        public bool stayOnGround = false;

        public void Setup()
        {
            if (destroyTime > 0)
            {
                Invoke("Destroy", destroyTime);
            }
        }

        public void Destroy()
        {
            Destroy(gameObject);
        }

        private void Update()
        {
            if (stayOnGround)
            {
                Vector3 position = transform.position;
                if (Math.Abs(position.y) > 0.001f)
                {
                    transform.position = new Vector3(position.x, 0f, position.z);
                }
            }

        }
    }
}
