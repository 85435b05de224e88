using UnityEngine;

/// <summary>
/// Gives Init a once-only guard, so setup can run on demand before Awake when another object asks
/// first.
/// </summary>
public class MonoBehaviourWithInit : MonoBehaviour
{
    bool _isInitialized = false;

    public void InitIfNeeded()
    {
        if (_isInitialized)
        {
            return;
        }
        Init();
        // The flag is set after Init, so an exception in Init leaves the object uninitialised and
        // the next call retries.
        _isInitialized = true;
    }

    protected virtual void Init()
    {

    }

    /// <summary>
    /// Awake is called when the script instance is being loaded.
    /// </summary>
    protected virtual void Awake()
    {

    }
}
