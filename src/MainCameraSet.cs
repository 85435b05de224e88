/*
 * Points this object's Canvas at the main camera on start.
 */
using UnityEngine;

public class MainCameraSet : MonoBehaviour
{

    void Start()
    {
        gameObject.GetComponent<Canvas>().worldCamera = Camera.main;
    }

}
