/*
 * Generic base for manager components reached through Instance. The first access finds an existing
 * T in the scene, or creates a new GameObject carrying one, and caches it. It also caches the
 * GameObject and Transform, and it forwards Awake, Start and Init to overridable hooks. After an
 * instance of T is destroyed, Instance for T returns null.
 */
using System;
using UnityEngine;

/// <summary>
/// 單例原 Class
/// </summary>
public abstract class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
    /// <summary>
    /// 快取 GameObject
    /// </summary>
    private GameObject _cacheGO;
    public GameObject CacheGO {
        get {
            if (null == _cacheGO)  
                _cacheGO = gameObject;
            return _cacheGO;
        }
    }

    /// <summary>
    /// 快取 Transform
    /// </summary>
    private Transform _cacheTF;
    public Transform CacheTF {
        get {
            if (null == _cacheTF)  
                _cacheTF = transform;
            return _cacheTF;
        }
    }

    /// <summary>
    /// 靜態實體
    /// </summary>
    private static T _instance;

    public static T Instance {
        get {
            return GetInstance();
        }
    }

    public static T GetInstance()
    {
        if (_applicationIsQuitting) return null;
        
        // The lock guards the lazy lookup so that two callers cannot both create an instance.
        lock(_lock) 
        {
            if (null == _instance)
            {
                _instance = FindObjectOfType<T>();

                // If duplicates are found, an error is logged and the object that FindObjectOfType
                // returned is kept.
                if (FindObjectsOfType(typeof(T)).Length > 1 ) 
                {
                    Debug.LogError("場景中有多於一個的單例, Type: " + (typeof(T)));
                    return _instance;
                }

                if (null == _instance)
                {
                    // The new object is named after the type.
                    GameObject singletonGO = new GameObject(typeof(T).ToString());
                    _instance = singletonGO.AddComponent<T>();
                }
            }
        }
        return _instance;
    }

    private static object _lock = new object();
    /// <summary>
    /// A static field in a generic class exists once per closed type, so each T has its own flag.
    /// </summary>
    protected static bool _applicationIsQuitting = false;

    void Awake()
    {
        OnAwake();
    }

    protected virtual void OnAwake()
    {
    }

    void Start()
    {
        OnStart();
    }

    protected virtual void OnStart()
    {
    }

    /// <summary>
    /// 初始化
    /// </summary>
    public void Init()
    {
        // Init runs only when called, as GameLogic does, unlike Awake and Start, which Unity calls
        // itself.
        OnInit();
    }

    protected virtual void OnInit()
    {
    }

    protected void OnDestroy()
    {
        // This is set whenever an instance of T is destroyed, not only when the application quits,
        // and after that GetInstance returns null for T.
        _applicationIsQuitting = true;
    }
}
