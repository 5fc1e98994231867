/*
 * Base class for MonoBehaviour singletons. Awake stores the first instance in the static Instance
 * and throws on any other. OnDestroy or DestroyImmediate clears that registration when the
 * registered instance goes. A subclass that defines its own Awake must call base.Awake, or the
 * object is never registered.
 */
using System;
using UnityEngine;

public class SingletonMonoBehavior<T> : MonoBehaviour where T : SingletonMonoBehavior<T>
{
    public static T Instance { get; private set; }
    /// <summary>
    /// Belongs to each object, not to the class. It is true only on the registered instance, and
    /// only until that registration is cleared.
    /// </summary>
    public bool Exists  { get; private set; }
    public bool Active {  get  {  return Exists && Instance.gameObject.activeSelf; }  }

    private Transform m_T;
    public Transform CachedTransform
    {
        get
        {
            if (this.m_T == null)
            {
                this.m_T = base.transform;
            }
            return this.m_T;
        }
    }

    protected virtual void Awake()
    {
        if (SingletonMonoBehavior<T>.Instance == null)
        {
            SingletonMonoBehavior<T>.Instance = (this as T);
            Exists = true;
        }
        else
        {
            if (SingletonMonoBehavior<T>.Instance != this)
            {
                throw new InvalidOperationException("Cannot have two instances of a SingletonMonoBehaviour : " + typeof(T) + ".");
            }
        }
    }

    public void DestroyImmediate()
    {
        if (SingletonMonoBehavior<T>.Instance == this)
        {
            Exists = false;
            // Cleared at once, so Instance reads null even before Unity removes the object later
            // in the frame.
            SingletonMonoBehavior<T>.Instance = default(T);
        }
        GameObject.Destroy(this.gameObject);
    }

    protected TC GetComponent<TC>(string path) where TC : Component
    {
        // Returns null when no child matches the path. Otherwise it returns that child's TC, which
        // can itself be null.
        var trans = CachedTransform.FindChild(path);
        if (trans == null)
        {

            return null;
        }

        return trans.GetComponent<TC>();
    }

    protected virtual void OnDestroy()
    {
        if (SingletonMonoBehavior<T>.Instance == this)
        {
            Exists = false;
            SingletonMonoBehavior<T>.Instance =  default(T);
        }
    }

    protected TC AddComponent<TC>() where TC : Component
    {
        // Reuses an existing TC, so repeated calls never add a duplicate component.
        var comp = base.GetComponent<TC>();
        if (comp == null)
        {
            comp = base.gameObject.AddComponent<TC>();
        }

        return comp;
    }

}
