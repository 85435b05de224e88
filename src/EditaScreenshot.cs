/*
 * Exposes an integer height value that can be set in the inspector.
 */
using UnityEngine;
using DG.Tweening;

public class EditaScreenshot : MonoBehaviour
{
    public int HeightSize;

    private void Update()
    {
    }
}
