using UnityEngine;
using System.IO;

public class Photochange : MonoBehaviour {


	// Use this for initialization
	void Start () {

		SpriteRenderer sr = gameObject.GetComponent<SpriteRenderer>();
	}
	
	//画像を変更する
	public void PhotoSpriteChange (string fileName) {

		SpriteRenderer sr = gameObject.GetComponent<SpriteRenderer>();
		//画像を読み込む
		WWW www = new WWW ("file://" + fileName);
		// The texture is read right after the request is created, without waiting for the load to
		// finish.
		Texture2D tex = www.texture;
		//Spriteを作る
		sr.sprite = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0, 0));
	}

}
