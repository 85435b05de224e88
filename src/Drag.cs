using UnityEngine;

public class Drag : MonoBehaviour
{
	private Vector2 basePoint;   // クリックした時のオブジェクトの座標
	private float z = 10f;

	public Sprite[] tiles;  //spriteの群

	void Start ()
	{
		//変数spriteにrendererを取得
		var sprite = GetComponent<SpriteRenderer>();
		// ランダムに絵を決定 
		var rnd = Random.Range (0,6);
		// 画像の変更　変数spriteの変更
		sprite.sprite = tiles[rnd];

	}
		
	void Update ()
	{
		
	}

	void OnMouseDown()  //オブジェクト座標を格納
	{
		if (Input.GetMouseButtonDown(0))  //クリックした時
		{
			basePoint = transform.position;
		}
	}

	void OnMouseDrag()   //オブジェクトの移動
	{
			// z is the distance from the camera; 0 would map every point onto the camera's own
			// plane.
			transform.position = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, z));
	}

	private void OnTriggerStay2D(Collider2D c) //ゴミ箱に当たった時の処理
	{
		
		// This runs on physics steps, which may skip the release frame, so the button's state is
		// read: the reset needs the button up while touching a "Non" object.
		if (c.gameObject.tag == "Non" && !Input.GetMouseButton(0))  //ゴミ箱とのあたり判定を取りクリックを離した時
		{
			transform.position = basePoint;   //オブジェクトを元の座標に戻す
		}
	}
		


}
