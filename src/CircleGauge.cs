/*
 * Sets the fill amount of the Image on this GameObject, reversed for the circle gauge and direct
 * for the bar graph.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A proportion of 0.25 gives a fill of 0.75 in CircleUpdate and 0.25 in GraphUpdate.
/// </summary>
public class CircleGauge : MonoBehaviour
{
	// 円グラフ表示
	public void CircleUpdate(float Proportion)
	{
		//ゲージの値を更新
		gameObject.GetComponent<Image>().fillAmount = 1 - Proportion;
	}
	//棒グラフ表示
	public void GraphUpdate(float Proportion)
	{
		//ゲージの値を更新
		gameObject.GetComponent<Image>().fillAmount = Proportion;
	}
}
