using System;
using UnityEngine;

/// <summary>
/// Lazily created single instance of T. A component T is looked up in the loaded scenes first and
/// otherwise added to a new GameObject that survives scene loads. Any other T is built once with its
/// parameterless constructor.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : class
{
    private static T _instance;

    public static T Instance
    {
        get
        {
            if (IsAlive(_instance))
            {
                return _instance;
            }
            _instance = null;
            if (!typeof(Component).IsAssignableFrom(typeof(T)))
            {
                _instance = (T)Activator.CreateInstance(typeof(T), true);
                return _instance;
            }
            _instance = FindObjectOfType(typeof(T)) as T;
            if (_instance == null && !typeof(T).IsAbstract)
            {
                var host = new GameObject(typeof(T).Name);
                DontDestroyOnLoad(host);
                _instance = host.AddComponent(typeof(T)) as T;
            }
            return _instance;
        }
    }

    /// <summary>
    /// True when an instance exists; never creates one.
    /// </summary>
    public static bool IsInstantiated()
    {
        if (!IsAlive(_instance) && typeof(Component).IsAssignableFrom(typeof(T)))
        {
            _instance = FindObjectOfType(typeof(T)) as T;
        }
        return IsAlive(_instance);
    }

    private static bool IsAlive(T instance)
    {
        var unityObject = instance as UnityEngine.Object;
        return ReferenceEquals(unityObject, null) ? instance != null : unityObject != null;
    }

    protected virtual void OnDestroy()
    {
        if (ReferenceEquals(_instance, this))
        {
            _instance = null;
        }
    }
}
