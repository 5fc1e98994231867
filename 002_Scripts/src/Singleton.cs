/*
 * Creates one shared T the first time Instance is read. A lock and a second null check make sure
 * concurrent first reads build only one instance. Exists reports whether it has been built,
 * without creating it.
 */
using System.Threading;

public class Singleton<T> where T : new()
{
    static T m_Instance;
    protected Singleton()
    {
    }

    static readonly object Lock = new object();
    public static bool Exists
    {
        get
        {
            return m_Instance != null;
        }
    }

    public static T Instance
    {
        get
        {
            if (m_Instance == null)
            {
                lock (Lock)
                {
                    if (m_Instance == null)
                        m_Instance = new T();
                }
            }

            return m_Instance;
        }
    }

}
