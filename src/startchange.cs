using UnityEngine;

/// <summary>
/// Holds a reference in objB only; both lifecycle methods are empty.
/// </summary>
public class startchange : MonoBehaviour {

    public GameObject objB;


    // Use this for initialization
    void Start () {

    }

    // Update is called once per frame
    void Update () {
    }
}
