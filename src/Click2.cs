using UnityEngine;

public class Click2 : MonoBehaviour
{
    public GameObject ClickObj;     // クリックしたオブジェクト
    public float ClickPositionX;
    public float ClickPositionY;

    void Start()
    {
    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            LeftClick();
        }

        if (Input.GetMouseButtonUp(0))
        {
            LeftUp();
        }
    }

    //---左クリック
    private void LeftClick()
    {
        Vector2 _tmpMyPos = new Vector2(Input.mousePosition.x,Input.mousePosition.y);

        // A new object is picked only while none is held; LeftUp clears it.
        if (ClickObj == null)
        {
            // RayTestを使った当たり判定には対応できなかったのでPhysics2Dで判定を取っている
            Collider2D _tmpObj = Physics2D.OverlapPoint(Camera.main.ScreenToWorldPoint(_tmpMyPos));
            if (_tmpObj != null)
            {
                ClickObj = _tmpObj.gameObject;
                
                // The original position is kept so that LeftUp can put the object back.
                ClickPositionX = ClickObj.transform.position.x;
                ClickPositionY = ClickObj.transform.position.y;

                ClickObj.transform.position = Camera.main.ScreenToWorldPoint(_tmpMyPos);
            }    

       		// Each other collider under the click takes the saved position and hands its own on.
       		// With A clicked at p and B at q, C at r under it: B goes to p, C to q, and A lands at
       		// r on release.
       		Collider2D[] _gmtmpObj = Physics2D.OverlapPointAll(Camera.main.ScreenToWorldPoint(_tmpMyPos));
			if (_gmtmpObj.Length > 1)
			{

				foreach (var item in _gmtmpObj)
				{
					// クリックしてるobj以外の時
					if (!item.gameObject.Equals(ClickObj))
					{
						float posX = ClickPositionX;
						float posY = ClickPositionY;   
						ClickPositionX = item.gameObject.transform.position.x;
						ClickPositionY = item.gameObject.transform.position.y;
						item.gameObject.transform.position = new Vector2(posX ,posY);
					}
				}
			}         
        }

        
    }

	private void LeftUp()
	{
		if (ClickObj != null)
		{
			ClickObj.transform.position = new Vector2(ClickPositionX ,ClickPositionY);
			ClickObj = null;
		}
		
	}
}
