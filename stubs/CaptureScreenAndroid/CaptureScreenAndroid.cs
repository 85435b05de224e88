// Replacement for the CaptureScreenAndroid snippet, written from its caller: captures the screen to
// a PNG in the gallery folder through ScreenCapture. The Android media scan is not reached here.
using System;
using System.Collections;
using System.IO;
using UnityEngine;

public static class CaptureScreenAndroid
{
    /// <summary>The folder the pictures go to.</summary>
    public static string Folder => Path.Combine(Application.persistentDataPath, "Pictures");
    /// <summary>The last picture written.</summary>
    public static string LastPath;

    public static void CaptureScreen(MonoBehaviour host) => host.StartCoroutine(Capture());

    static IEnumerator Capture()
    {
        yield return new WaitForEndOfFrame();
        Directory.CreateDirectory(Folder);
        var name = "Screenshot_" + DateTime.Now.ToString("yyyyMMddHHmmssfff") + ".png";
        LastPath = Path.Combine(Folder, name);
        ScreenCapture.CaptureScreenshot("Pictures/" + name);
    }
}
