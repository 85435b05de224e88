using UnityEngine;
using System;

/// <summary>
/// Blocks repeated OnClick calls for 3 seconds after an accepted one.
/// </summary>
public class Buttoweit : MonoBehaviour
{

	// 時間
	private Boolean isPushReloadButton = false;
	private TimeSpan pastTime = new TimeSpan();
	private DateTime reloadTime;
	private TimeSpan allowTime = new TimeSpan(0, 0, 3); //3秒経過したら

    /// <summary>
    /// Update is called every frame, if the MonoBehaviour is enabled.
    /// </summary>
    void Update () {
		// リロードボタンを押した？
		if (isPushReloadButton == true) {
			// Uses wall-clock time, so it keeps counting while the game is paused or timeScale is
			// 0.
			pastTime = DateTime.Now - reloadTime;
			//引数のデータの時間経過したら？
			if (pastTime > allowTime) {
                // The block ends only once more than 3 seconds have passed.
                isPushReloadButton = false;
            }
		}
	}


	/// <summary>
	/// A press during the blocking window is ignored.
	/// </summary>
	public void OnClick () {
		if (isPushReloadButton == true) {
			return;
        }

		isPushReloadButton = true;

        reloadTime = DateTime.Now;
	}


}
