/*
 * Slides a UI panel sideways to an x position chosen per body part. SlideOut maps the part name to
 * an x value and restarts StartSlidePanel. StartSlidePanel moves the RectTransform's
 * anchoredPosition from where it is now to that x, following animCurve over duration seconds and
 * leaving y unchanged.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class camerasride : MonoBehaviour
{
	public Vector3  startPos;
	public Vector3  outPosition;
	public float positon;
	public AnimationCurve animCurve = AnimationCurve.Linear(0, 0, 1, 1);    // アニメーションカーブ
	public float duration = 1f;  

	/// <summary>
	/// An unknown part name leaves positon as it was, so the panel slides to the last x chosen;
	/// Backhair and Mouse share 350.
	/// </summary>
	public void SlideOut(string Parts)
	{
		if(Parts == "Accessorie")
		{
			positon = -350f;
		}

		else if(Parts == "Backhair")
		{
			positon = 350f;
		}

		else if(Parts == "Bangs")
		{
			positon = -210f;
		}

		else if(Parts == "Body")
		{
			positon = -70f;
		}

		else if(Parts == "Face")
		{
			positon = 490f;
		}

		else if(Parts == "Leftarm")
		{
			positon = 770f;
		}

		else if(Parts == "Lefteye")
		{
			positon = -910f;
		}

		else if(Parts == "Leftfoot")
		{
			positon = 210f;
		}

		else if(Parts == "Leftshoulder")
		{
			positon = -630f;
		}

		else if(Parts == "Mouse")
		{
			positon = 350f;
		}

		else if(Parts == "Nose")
		{
			positon = -490f;
		}

		else if(Parts == "Rightarm")
		{
			positon = 630f;
		}

		else if(Parts == "Righteye")
		{
			positon = -1050f;
		}

		else if(Parts == "Rightfoot")
		{
			positon = 70f;
		}

		else if(Parts == "Rightshoulder")
		{
			positon = -770f;
		}

		else if(Parts == "BackAccessorie")
		{
			positon = 910f;
		}

		else if(Parts == "Wall")
		{
			positon = 1050f;
		}

		// Stopping first lets a new part interrupt a running slide; the new slide starts from
		// wherever the panel currently is.
		StopCoroutine("StartSlidePanel");
		StartCoroutine("StartSlidePanel");
	}

    // スライド開始メソッド
    private IEnumerator StartSlidePanel()
    {
        float startTime = Time.time;
		// 移動前と移動後の座標を保存　開始座標は現在のパネルの場所　移動後は部位ごとに指定した位置
		startPos = GetComponent<RectTransform>().anchoredPosition;
		outPosition.x = positon;
        
        // y座標は動かさないため、移動距離からy座標の移動距離をなくす
        Vector3 moveDistance = outPosition - startPos;
        // Only x is interpolated; for example, sliding from x 0 to Face at 490 on a linear curve
        // puts the panel at x 245 halfway through.
        moveDistance.y = 0;

        // (Time.time - startTime) / durationがアニメーションカーブの時間(横軸)に対応する
        while(Time.time - startTime < duration)
        {
            GetComponent<RectTransform>().anchoredPosition = startPos + moveDistance * animCurve.Evaluate((Time.time - startTime) / duration);
            yield return 0;
        }

        // Evaluate関数はアニメーションカーブが厳密には移動しきっていないとき用に現在位置と移動前位置を補完する処理なので忘れないように設定
        GetComponent<RectTransform>().anchoredPosition = startPos + moveDistance;
    }
}
