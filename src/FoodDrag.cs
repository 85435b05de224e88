/*
 * Lets the player drag a food item onto the character's eating collider. OnMouseDown enlarges the
 * food, records the cursor offset and starts a timer, and OnMouseDrag makes the food follow the
 * cursor. The trigger callbacks keep check in step with overlap of EatCollider and set animator
 * flags. On release the food is either eaten by the Eat coroutine or slid back to its rest anchor
 * (150, -150).
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class FoodDrag : MonoBehaviour
{
    //Get
    public GameObject objchiyoko;
    public GameObject MainCamera;
    public GameObject EatCollider;
    public GameObject EXPSlider;
    public GameObject DishImgs;
    public GameObject ItemGet;
    public GameObject FoodCanvas;
    public Animator chiyokoanimator;
    //物体用変数
    private Vector3 screenPoint;
    /// <summary>
    /// World-space gap between the food and the cursor at grab time, added back while dragging so
    /// the food does not jump to the cursor.
    /// </summary>
    private Vector3 offset;
    private RectTransform rect;

    //ステート管理
    public bool can;      //移動可能かどうか
    public bool check;    //当たり判定中
    public bool timecheck;
    /// <summary>
    /// Seconds since the last grab; it stops growing on release because timecheck is cleared, and
    /// OnTriggerEnter2D reads it to pick the animation.
    /// </summary>
    public float second;

    //AudioSource
    public AudioSource audioSourceDrag;
    public AudioSource audioSourceIn;
    public AudioSource audioSourceOut;
    public AudioSource audioSourceEat;

    void Start()
    {
        //RectTransformを取得
        rect = this.gameObject.GetComponent<RectTransform>();
    }
    void Update()
    {
        if(timecheck)
        {
            second += Time.deltaTime;
            if(second == 1)
            {
                Debug.Log(0);
            }
        }
    }

    public void canON()
    {
        can = true;
    }
    public void canOFF()
    {
        can = false;
    }
    void OnMouseDown()
    {
        if (can)
        {
            audioSourceDrag.Play();
            iTween.ScaleTo(gameObject, iTween.Hash("x", 60, "y", 60, "time", 0.2f));
            screenPoint = Camera.main.WorldToScreenPoint(transform.position);
            offset = transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
            DishImgs.SendMessage("DragHideON");
            MainCamera.SendMessage("LikesAndDislikes");
            second = 0;
            timecheck = true;
        }
    }

    void OnMouseDrag()
    {
        if (can)
        {
            Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);     //マウス座標
            Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
            transform.position = curPosition;                                                                      //位置移動
        } 
    }

    void OnMouseUp()
    {
        if (can)
        {
            // OnTriggerEnter2D sets check and OnTriggerExit2D clears it, so it is true only while
            // the food overlaps EatCollider at release.
            if (check)  //食べられる時
            {
                chiyokoanimator.SetBool("Eating", true);
                iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(0f, 4f, 0f), "time", 0.5f));
                StartCoroutine("Eat");
                // Clearing can makes the mouse handlers ignore this item until canON is called
                // again.
                can = false;
            }
            else          //食べられない時
            {
                //もとの位置に戻す
                rect.DOAnchorPos(new Vector2(150f, -150f), 0.2f);
                DishImgs.SendMessage("DragHideOFF");
                chiyokoanimator.SetBool("EatCancel", true);
                // Disabling the collider stops mouse events on the food until Mousewait turns it
                // back on 0.7 seconds later.
                GetComponent<BoxCollider2D>().enabled = false;
                StartCoroutine("Mousewait");
            }
        }
        // These two steps run even when can is false, shrinking the item from the grab size of 60
        // back to 40.
        timecheck = false;
        iTween.ScaleTo(gameObject, iTween.Hash("x", 40, "y", 40, "time", 0.2f));
    }

    //エサを掴む操作は0.7秒ごとに一回しか出来ないように制御
    IEnumerator Mousewait()
    {
        yield return new WaitForSeconds(0.7f);   //コルーチン0.7秒間休憩
        GetComponent<BoxCollider2D>().enabled = true;
        //クリック時のエサの判定を復活
    }

    /// <summary>
    /// Moves onto EatCollider, then shrinks to 30, 10 and 0 with a bite sound each time. Two
    /// seconds after starting, the renderer's alpha is set to zero, and three seconds after that
    /// the camera gets "Eateset".
    /// </summary>
    IEnumerator Eat()
    {
        objchiyoko.SendMessage("Canfalse");
        Vector3 tmp = EatCollider.transform.position;
        iTween.MoveTo(this.gameObject, iTween.Hash("position", new Vector3(tmp.x, tmp.y, 0), "time", 0.5f));
        yield return new WaitForSeconds(0.5f);
        iTween.ScaleTo(this.gameObject, iTween.Hash("x", 30, "y", 30, "time", 0.3f));
        audioSourceEat.Play();
        yield return new WaitForSeconds(0.6f);
        iTween.ScaleTo(this.gameObject, iTween.Hash("x", 10, "y", 10, "time", 0.3f));
        audioSourceEat.Play();
        yield return new WaitForSeconds(0.6f);
        iTween.ScaleTo(this.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.3f));
        audioSourceEat.Play();
        yield return new WaitForSeconds(0.3f);
        Color tmp2 = this.GetComponent<SVGImporter.SVGRenderer>().color;
        tmp2.a = 0f;
        this.GetComponent<SVGImporter.SVGRenderer>().color = tmp2;
        yield return new WaitForSeconds(3f);
        MainCamera.SendMessage("Eateset");
    }

    void OnTriggerEnter2D(Collider2D c)
    {
        //コリジョンが餌用なら
        if (c.gameObject == EatCollider)
        {
            check = true;
            audioSourceIn.Play();
            // Reaching the collider 0.6 seconds after the grab gives QuickEat, and 1.4 seconds
            // gives Eatidol.
            if (second <= 1)
            {
                chiyokoanimator.SetBool("QuickEat", true);
            }
            else
            {
                chiyokoanimator.SetBool("Eatidol", true);
            }
        }
    }

    void OnTriggerExit2D(Collider2D c)
    {
        //コリジョンが餌用なら
        if (c.gameObject == EatCollider)
        {
            // Once eating has started, can is false, so leaving the collider then makes no sound.
            if (can)
                audioSourceOut.Play();
            check = false;
            chiyokoanimator.SetBool("EatCancel", true);
        }
    }


    //食べるのをやめた時に食べ物を煽る関数
    void ReturnFood()
    {
        // Not called within this class; Unity's SendMessage can reach it by name although it is
        // private.
        StartCoroutine("ReturnFoodplay");
    }

    //食べるのをやめた時に食べ物を煽る関数
    IEnumerator ReturnFoodplay()
    {
        yield return new WaitForSeconds(2f);
        //大きくしておく
        iTween.ScaleTo(this.gameObject, iTween.Hash("x", 40, "y", 40, "time", 0f));
        //位置変更
        rect.DOAnchorPos(new Vector2(150f, 150f), 0f);
        rect.DOAnchorPos(new Vector2(150f, -150f), 0.5f);
        objchiyoko.SendMessage("Cantrue");
        DishImgs.SendMessage("DragHideOFF");
    }

    void ReturnFoodUP(int NowRank)
    {
        StartCoroutine("ReturnFoodUPplay",NowRank);
    }

    IEnumerator ReturnFoodUPplay(int NowRank)
    {
        yield return new WaitForSeconds(4f);
        ItemGet.SetActive(true);
        // Passes one less than the rank, so rank 3 sends 2.
        MainCamera.SendMessage("FoodUnrock",NowRank - 1);
    }

    void ReturnFoodUPEnd()
    {
        MainCamera.SendMessage("PrefabEnd");
        ItemGet.SetActive(false);
        //大きくしておく
        iTween.ScaleTo(this.gameObject, iTween.Hash("x", 40, "y", 40, "time", 0f));
        //位置変更
        iTween.MoveTo(this.gameObject, iTween.Hash("position", new Vector3(0f, -16f, 0f), "time", 0f));
        iTween.MoveTo(this.gameObject, iTween.Hash("position", new Vector3(0f, -18f, 0f), "time", 0.5f));
        objchiyoko.SendMessage("Cantrue");
        DishImgs.SendMessage("DragHideOFF");
    }

    public void FoodCome()
    {
        rect.DOAnchorPos(new Vector2(150f, -150f), 0.2f);
    }

    public void FoodHide()
    {
        rect.DOAnchorPos(new Vector2(-150f, -150f), 0.2f);
    }
}
