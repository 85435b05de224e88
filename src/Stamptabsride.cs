/*
 * Slides this UI element sideways to one of ten fixed x positions chosen by a two-digit stamp
 * code. SlideOut stores the target x in positon and restarts the coroutine. The coroutine takes
 * the current anchoredPosition as its start and moves only along x for duration seconds, shaped by
 * animCurve.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Stamptabsride : MonoBehaviour
{
    //スロットの画像の位置アンカー設定　どうせならクラスで値渡ししていきたいけど無理
    public Vector3 startPos;
    //どこまでスライドさせるか。
    public Vector3 outPosition;

    public float positon;

    //イージング的なやつ　現状線形移動(遅くない)
    public AnimationCurve animCurve = AnimationCurve.Linear(0f, 0f, 1f, 1f);
    //どのくらいかけるかって感じかな
    public float duration = 1;

    /// <summary>
    /// Codes "01" to "10" map to x from -630 to 630 in steps of 140, so "05" gives -70. Any other
    /// code keeps the previous positon, and the slide goes to that old target again.
    /// </summary>
    public void SlideOut(string stampnumber)
    {
        if(stampnumber == "01")
        {
            positon = -630;
        }
        else if(stampnumber == "02"){
            positon = -490;
        }else if(stampnumber == "03") { 
            positon = -350;
        }
        else if (stampnumber == "04")
        {
            positon = -210;
        }
        else if (stampnumber == "05")
        {
            positon = -70;
        }
        else if(stampnumber == "06")
        {
            positon = 70;
        }
        else if(stampnumber == "07")
        {
            positon = 210;
        }
        else if( stampnumber == "08")
        {
            positon = 350;
        }
        else if(stampnumber == "09")
        {
            positon = 490;
        }
        else if(stampnumber == "10")
        {
            positon = 630;
        }
        // A call during a slide stops that slide first, so only one coroutine writes anchoredPosition.
        StopCoroutine("StartSlidePanel");
        StartCoroutine("StartSlidePanel");

    }



    private IEnumerator StartSlidePanel()
    {
        //画像が動き出す前の時間取得用
        float startTime = Time.time;
        //startPosに自身のアンカー入れて固定
        startPos = this.GetComponent<RectTransform>().anchoredPosition;
        outPosition.x = positon;
        //出力先固定　お互いの距離を出して、当たり判定取りたかったが
        //情報の行き来がややこしくて上手くいかなかすぎるから諦めた。
        //自分的に利便性が一番高くてみんな分かりやすそうなのは、
        //当たり判定は多角形になるのを諦めて判定位置を指定する形式にした。

        Vector3 moveDistance = outPosition - startPos;
        // y is zeroed so the slide keeps the element's current height whatever outPosition.y
        // holds.
        moveDistance.y = 0;

        //time.timeの時間から数えて今、time.timeが何秒か だけど始まりから数えての時間じゃ
        //最初場はずれから　～　場所が0となるから計算がおかしくなる。
        //なので動く直前の擦った時間計測してそこから始める。
        //while反復処理に入れて、情報入れ続けて、動かし続ける。
        while (Time.time - startTime < duration)
        {
            // With duration 1, a start x of 0 and a target of 350, at 0.5 seconds the linear curve
            // gives 0.5 and x is 175.
            this.GetComponent<RectTransform>().anchoredPosition = startPos + moveDistance * animCurve.Evaluate((Time.time - startTime) / duration);
            yield return 0;
        }

        // The exact end is set after the loop, because the last frame inside the loop stops short
        // of a time ratio of 1.
        this.GetComponent<RectTransform>().anchoredPosition = startPos + moveDistance;
    }
}
