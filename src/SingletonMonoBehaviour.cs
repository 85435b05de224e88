/*
 * Gives a component type one lazily found shared instance, runs its Init once on first lookup, and
 * logs an error when another copy wakes.
 */
using UnityEngine;

public class SingletonMonoBehaviour<T> : MonoBehaviourWithInit
    where T : MonoBehaviourWithInit
{

    private static T _instance;

    public static T Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = (T)FindObjectOfType(typeof(T));
                if (_instance == null)
                {
                    Debug.LogError(typeof(T) + " is nothing");
                }
                else
                {
                    _instance.InitIfNeeded();
                }

            }
            return _instance;
        }
    }

    protected sealed override void Awake()
    {
        // The lookup may pick this copy or another one; any copy not picked logs the duplicate
        // error.
        if (this == Instance)
        {
            return;
        }

        Debug.LogError(typeof(T) + " is duplicated");
    }
}
