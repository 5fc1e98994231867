/*
 * Base for MonoBehaviour singletons: the first component of type T to run Awake becomes the static
 * Instance, and Instance is cleared again when that component is destroyed. Instance stays null
 * until Awake has run, so the object must exist in a loaded scene or be created before callers use
 * it.
 */
using System;
using UnityEngine;
using XLua;

namespace Assets.Scripts.Core.Singleton
{
    [LuaCallCSharp]
    ///<summary>
    ///单例基类
    ///</summary>
    public class SingletonMonoBehavior<T> : MonoBehaviour where T : SingletonMonoBehavior<T>
    {
        /// <summary>
        /// Per-object flag; only the component registered as Instance has it set.
        /// </summary>
        public bool Exists { get; private set; }

        public static T Instance { get; private set; }

        public bool Active
        {
            get { return Exists && Instance.gameObject.activeSelf; }
        }

        /// <summary>
        /// Subclasses that override Awake must call this base. A second, distinct instance throws
        /// here.
        /// </summary>
        protected virtual void Awake()
        {
            if (Instance == null)
            {
                Instance = (T) this;
                Exists = true;
            }
            else if (Instance != this)
            {
                throw new InvalidOperationException("Cannot have two instances of a SingletonMonoBehaviour : " + typeof(T) + ".");
            }
        }

        ///<summary>
        ///清除单例模式基类
        ///</summary>
        public void DestroyImmediate()
        {
            // Clears the static reference right away, because Destroy removes the object only at
            // the end of the frame.
            if (Instance == this)
            {
                Exists = false;
                Instance = null;
            }
            Destroy(gameObject);
        }

        Transform m_T;

        ///<summary>
        ///获得脚本所在物体的transform组件
        ///</summary>
        public Transform CachedTransform
        {
            get
            {
                if (m_T == null)
                {
                    m_T = transform;
                }
                return m_T;
            }
        }

        ///<summary>
        ///获得某子物体下的组件
        ///</summary>
        protected TC GetComponent<TC>(string path) where TC : Component
        {
            // Returns null when no child exists at the path; otherwise it returns the component on
            // that child, which may also be null.
            Transform tran = CachedTransform.FindChild(path);
            if (tran == null)
                return null;
            TC com = tran.GetComponent<TC>();
            return com;
        }

        ///<summary>
        ///销毁单例时
        ///</summary>
        protected virtual void OnDestroy()  
        {
            if (Instance == this)
            {
                Exists = false;
                Instance = null;
            }
        }

        ///<summary>
        ///添加或获取脚本所在物体上的组件
        ///</summary>
        protected TC AddComponent<TC>() where TC : Component
        {
            // This is Unity's parameterless GetComponent on this object, not the path overload
            // above.
            TC com = GetComponent<TC>();
            if (com == null)
            {
                com = gameObject.AddComponent<TC>();
            }            
            return com;
        }
    }

}
