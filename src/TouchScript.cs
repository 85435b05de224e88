using UnityEngine;

public class TouchScript : MonoBehaviour
{
    float z = 10;  // カメラからの距離（適当な数値）
    // Use this for initialization
    void Start()
    {
        SpriteRenderer sr = GetComponent<SpriteRenderer>();
    }

    // Update is called once per frame
    void Update()
    {

    }



    // マウスボタンを離した瞬間
        void OnMouseUp()
            {
              // OnMouseUp fires only when this object has a collider; the handler just logs.
              Debug.Log("a");
        }
}
