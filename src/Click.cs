/*
 * On mouse release over an object tagged "colset", moves it to the origin and retags it "Set
 * colset", so a later release leaves it alone.
 */
using UnityEngine;

public class Click : MonoBehaviour
{
	private Vector2 basePoint;

	void Start ()
	{

	}
		
	void Update ()
	{
		
	}

	void OnMouseUp()  //マウスのボタンが離れた瞬間の処理
	{
		if (gameObject.tag == "colset")
		{
			transform.position = new Vector2(0f, 0f);   //オブジェクトを元の座標に戻す
			tag = "Set colset";     //タグをSet colsetに変更する
		}
	}


}
