/*
 * Runs coroutines on one hidden host object that is created on first use and kept across scene
 * loads. Static code can start coroutines without a MonoBehaviour of its own.
 */
using System.Collections;
using UnityEngine;

namespace Assets.Scripts.Utils
{
    public class CoroutineUtil : MonoBehaviour
    {
        /// <summary>
        /// The host instance; Unity's == null also treats a destroyed host as missing, so the next
        /// start recreates it.
        /// </summary>
        static CoroutineUtil m_Behaviour;
        
         /// <summary>
        /// 功能：开启一个协程
        /// </summary>
        /// <param name="methodName"></param>
        public static Coroutine StartMonoCoroutine(string methodName, object value = null)
        {
            if (m_Behaviour == null)
            {
                var go = new GameObject("CoroutineUtil");
                DontDestroyOnLoad(go);
                m_Behaviour = go.AddComponent<CoroutineUtil>();
            }
            // Starting by name looks the method up on CoroutineUtil itself, and only coroutines
            // started by name can be stopped with StopMonoCoroutine.
            return m_Behaviour.StartCoroutine(methodName, value);
        }

        public static Coroutine StartMonoCoroutine(IEnumerator routine)
        {
            if (m_Behaviour == null)
            {
                var go = new GameObject("CoroutineUtil");
                DontDestroyOnLoad(go);
                m_Behaviour = go.AddComponent<CoroutineUtil>();
            }
            return m_Behaviour.StartCoroutine(routine);
        }

        public static void StopMonoCoroutine(string methodName)
        {
            // Does nothing until some start call has created the host.
            if (m_Behaviour != null)
            {
                m_Behaviour.StopCoroutine(methodName);
            }
        }
    }
}
