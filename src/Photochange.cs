using UnityEngine;
using System.Collections;
using System.IO;

public class Photochange : MonoBehaviour {

	public GameObject Developfream2048;
	public GameObject Developfream1920;
	private string path;

	// Use this for initialization
	void Start () {

		SpriteRenderer sr = gameObject.GetComponent<SpriteRenderer>();
	}
	
	//画像を変更する
	public IEnumerator PhotoSpriteChange (string fileName) {

		SpriteRenderer sr = gameObject.GetComponent<SpriteRenderer>();
		//画像を読み込む
		WWW www = new WWW ("file://" + fileName);
		// The texture is read once the load has finished, and the request is then released.
		yield return www;
		Texture2D tex = www.texture;
		www.Dispose();
		//Spriteを作る
		sr.sprite = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0, 0));
	}

	/// <summary>
	/// Keeps the screenshot's path. On the phone the capture's file name is taken from the
	/// persistent data folder, so the file is there.
	/// </summary>
	public void Pathsave (string textPath) {
		path = Application.persistentDataPath + textPath;
	}

	/// <summary>
	/// Shows the developed photo in the frame for the screen (height over width 1.5 or less is the
	/// 2048 one, as Autolodeframe picks "-large"); ApplicationCaptureScreenshot switches it off.
	/// </summary>
	public void Develop () {
		if ((float)Screen.height / Screen.width <= 1.5f) {
			Developfream2048.SetActive(true);
		} else {
			Developfream1920.SetActive(true);
		}
		StartCoroutine(PhotoSpriteChange(path));
	}

}
