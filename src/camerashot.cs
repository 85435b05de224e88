using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class camerashot : MonoBehaviour
{
	private float currentRemainTime;                    // 現在の残り時間
	public float fadeTime = 1f;                         // フェードスタートまでの時間
	public float duration = 1f;                         // フェード時間
	public AnimationCurve animCurve = AnimationCurve.Linear(0, 0, 1, 1);    // アニメーションカーブ
	private SpriteRenderer spRenderer;
	// Use this for initialization
	void Start () 
	{
		currentRemainTime = fadeTime;     // Start関数で時間をInspectorで設定した時間に戻す。

		// SpriteRendererコンポーネントを取得し、変数spRendererに格納する
		spRenderer = GetComponent<SpriteRenderer>();

	}

	public void SlideOut()
	{
		StartCoroutine("camerashotn");
	}

	/// <summary>
	/// Remaining time starts again from fadeTime on each call and is reduced every frame of the
	/// fade; the last frame sets the curve's end value.
	/// </summary>
	private IEnumerator camerashotn () 
	{
		currentRemainTime = fadeTime;

		float startTime = Time.time;
		while(Time.time - startTime < duration) 
		{
			currentRemainTime -= Time.deltaTime;          // 残り時間から1フレーム分の時間を減らす。
			float alpha = currentRemainTime / fadeTime;

			Color color = spRenderer.color;

			// Equals alpha * (1 - curve); with the linear curve it reaches 0 at duration.
			color.a = alpha - (alpha * animCurve.Evaluate((Time.time - startTime) / duration));

			// SpriteRendererに設定する。
			spRenderer.color = color;

			yield return 0;
		}
		Color last = spRenderer.color;
		last.a = (currentRemainTime / fadeTime) * (1 - animCurve.Evaluate(1));
		spRenderer.color = last;
	}
}
