/*
 * Takes a screenshot without the interface. Screenshot hides the menus, buttons and drag particle,
 * requests a PNG capture and passes its path to objDeveloping; then wait restores the interface
 * and runs the develop sequence. The sequence is timed: the interface returns after half a second,
 * the media scan and the Develop message follow one second later, play comes a second after that,
 * and both frames are hidden three seconds later. On Android the saved file is handed to the media
 * scanner.
 */
using System.Collections;
using UnityEngine;

public class ApplicationCaptureScreenshot : MonoBehaviour
{
	private string fileName;

    public GameObject objScreenshot;
    public GameObject objmenu;
    public GameObject objDRESSUP;
	public GameObject objSETUP;
	public GameObject objPOSEUP;
	public GameObject objSTAMPUP;
	public GameObject objSAVELOADUP;
	public GameObject objHideButton;
	public GameObject objDeveloping;
	public GameObject objDevelop;
	public GameObject Developfream2048;
	public GameObject Developfream1920;
	public GameObject DragParticle;

    public void Screenshot()
    {
        // Ticks give each capture its own file name, and wait later reuses this field for the
        // scan.
        fileName = "screenshot" + System.DateTime.Now.Ticks.ToString() + ".png";

        objScreenshot.SetActive(false);
        objmenu.SetActive(false);
        objDRESSUP.SetActive(false);
		objSETUP.SetActive(false);
		objPOSEUP.SetActive(false);
		objSTAMPUP.SetActive(false);
		objSAVELOADUP.SetActive(false);
		objHideButton.SetActive(false);
		DragParticle.SetActive(false);

		string textPath = @"/../../../../DCIM/" + fileName;
		objDeveloping.SendMessage("Pathsave",textPath);
		// The capture is taken at the end of the frame, so the objects hidden above are already
		// out of the image.
		ScreenCapture.CaptureScreenshot(textPath);

		StartCoroutine("wait");

	}

	IEnumerator wait()
	{
		// The interface stays hidden for this half second so it cannot show up in the captured
		// frame.
		yield return new WaitForSeconds(0.5f);

		objScreenshot.SetActive(true);
		objmenu.SetActive(true);
		objDRESSUP.SetActive(true);
		objSETUP.SetActive(true);
		objPOSEUP.SetActive(true);
		objSTAMPUP.SetActive(true);
		objSAVELOADUP.SetActive(true);
		objHideButton.SetActive(true);
	    DragParticle.SetActive(true);
		yield return new WaitForSeconds(1.0f);
		ScanMedia(fileName);
		objDeveloping.SendMessage("Develop");
		yield return new WaitForSeconds(1.0f);
		objDevelop.SendMessage("play");
		yield return new WaitForSeconds(3.0f);
		Developfream2048.SetActive(false);
		Developfream1920.SetActive(false);

	}

    /// <summary>
    /// Returns at once off Android, so StopActivityIndicator is only called on Android. The scanned
    /// path is rebuilt from external storage, DCIM and the file name, which must match the file
    /// Screenshot wrote.
    /// </summary>
    private static void ScanMedia(string fileName)
    {
        if (Application.platform != RuntimePlatform.Android)
            return;
        using (var classPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        using (var objActivity = classPlayer.GetStatic<AndroidJavaObject>("currentActivity"))
        using (var objContext = objActivity.Call<AndroidJavaObject>("getApplicationContext"))
        using (var objConn = new AndroidJavaClass("android.media.MediaScannerConnection"))
        using (var objEnv = new AndroidJavaClass("android.os.Environment"))
        using (var objPath = objEnv.CallStatic<AndroidJavaObject>("getExternalStorageDirectory"))
        {
            var filePath = $"{objPath.Call<string>("toString")}/DCIM/{fileName}";
            Debug.Log($"search path : {filePath}");
            objConn.CallStatic("scanFile", objContext, new[] { filePath }, new [] { "image/png" }, null);
        }
		Handheld.StopActivityIndicator();
    }

		
}
