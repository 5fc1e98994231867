/*
 * Lazily creates one shared instance of T on first access to Instance. Double-checked locking
 * makes sure concurrent first accesses still create only one, and Exists reports whether that has
 * happened without creating it.
 */
namespace Assets.Scripts.Core.Singleton
{
    /// <summary>
    /// 单例基类
    /// </summary>
    public class Singleton<T> where T : new()
    {
        private static T m_Instance;

        protected Singleton()
        {
        }

        private static readonly object Lock = new object();

        public static bool Exists
        {
            get { return !ReferenceEquals(m_Instance, null); }
        }

        public static T Instance
        {
            get
            {
                if (m_Instance != null) return m_Instance;
                lock (Lock)
                {
                    if (m_Instance != null) return m_Instance;
                    m_Instance = new T();
                }
                return m_Instance;
            }
        }
    }
}
