/*
 * Decides on the first mouse release whether the player swiped upward. A press records the start
 * point and sends "touch" to Startobj, and a release records the end point and calls GetDirection
 * while check is 0. An upward swipe sends start messages to the linked objects and destroys this
 * object a second later; anything else sends "untouch".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class FrickON : MonoBehaviour
{
    public Vector3 startPosition;              // タッチした際の位置
    public Vector3 endPosition;                // スワイプ後の位置
    public GameObject Startobj;
    public GameObject HideHK;
    public GameObject ニュートラルnon;
    public GameObject ニュートラルチヨコ;
    public GameObject TabToggle;
    public GameObject Screenshot;
    public GameObject UI;
    public GameObject tiyokoObj;
    public GameObject tiyokoObj2;
    public int check;

    // Update is called once per frame
    void Update()
    {
        //左クリック検知
        if (Input.GetMouseButtonDown(0))
        {
            startPosition = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
            Startobj.SendMessage("touch");
        }

        if (Input.GetMouseButtonUp(0))
        {
            endPosition = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
            if (check == 0)
            {
                GetDirection();
            }
        }
    }

    private void GetDirection()
    {

        //フリック用の計算を入れる
        float y = endPosition.y - startPosition.y;

        //計算した結果によって上下を判定する
        if (0 < y)
        {
            // Setting check to 1 keeps Update from running this again before destroy removes the
            // object.
            check = 1;
            Startobj.SendMessage("play");
            this.HideHK.SendMessage("MoveReturnharf");
            ニュートラルnon.SendMessage("DestroyNutoral");
            ニュートラルチヨコ.SendMessage("play");
            TabToggle.SendMessage("play");
            Screenshot.SendMessage("play");
            UI.SendMessage("play");
            tiyokoObj.SendMessage("move");
            tiyokoObj2.SendMessage("move2");
            StartCoroutine("destroy");
            tiyokoObj.SendMessage("checke1");
            tiyokoObj.SendMessage("boolchange");
        }
        else
        {
            Startobj.SendMessage("untouch");

        }
    }

    IEnumerator destroy()
    {
        yield return new WaitForSeconds(1.0f);
        Destroy(this.gameObject);
    }
}
