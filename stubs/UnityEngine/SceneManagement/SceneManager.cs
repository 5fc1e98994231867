// Stand-in for UnityEngine.SceneManagement: LoadScene takes effect at the start of the next frame
// (EngineLoop destroys the roots not kept by DontDestroyOnLoad), then sceneLoaded is raised; the host's
// handler builds the scene's objects.
using System;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0, Additive = 1 }

    public struct Scene
    {
        internal string m_Name;
        internal int m_Handle;

        public string name { get { return m_Name; } }

        public static bool operator ==(Scene a, Scene b) { return a.m_Handle == b.m_Handle; }
        public static bool operator !=(Scene a, Scene b) { return a.m_Handle != b.m_Handle; }
        public override bool Equals(object other) { return other is Scene && ((Scene)other).m_Handle == m_Handle; }
        public override int GetHashCode() { return m_Handle; }
    }

    public static class SceneManager
    {
        /// <summary>
        /// Until the first LoadScene completes, the active scene has an empty name and handle 0; in
        /// Unity the startup scene is already active.
        /// </summary>
        static Scene s_Active = new Scene { m_Name = "", m_Handle = 0 };
        static int s_NextHandle;

        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene() { return s_Active; }

        public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }

        public static void LoadScene(string sceneName, LoadSceneMode mode) { EngineLoop.RequestScene(sceneName, mode); }

        internal static void OnLoaded(string name, LoadSceneMode mode)
        {
            Scene scene = new Scene { m_Name = name, m_Handle = ++s_NextHandle };
            if (mode == LoadSceneMode.Single) s_Active = scene;
            UnityAction<Scene, LoadSceneMode> handler = sceneLoaded;
            if (handler == null) return;
            foreach (Delegate d in handler.GetInvocationList())
            {
                try
                {
                    ((UnityAction<Scene, LoadSceneMode>)d)(scene, mode);
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
        }
    }
}
