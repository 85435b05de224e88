/*
 * Passes this component to CaptureScreenAndroid.CaptureScreen when the capture button is pushed.
 */
using UnityEngine;

public class Captureon : MonoBehaviour
{
    public void OnCaptureButtonPush()
    {
        CaptureScreenAndroid.CaptureScreen(this);

    }
}
