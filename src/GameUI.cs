using UnityEngine;
using DG.Tweening;

/// <summary>
/// The UFO game's side panel (GameOperation.UI; tagged "Selection" for the tutorial). It is up at
/// x -380 and down at x -650, where GameStartUp and GameStartDown put it; down-down takes it off
/// the screen.
/// </summary>
public class GameUI : MonoBehaviour
{
	public void UIUpDown()
	{
		if (GetComponent<RectTransform>().anchoredPosition.x == -380)
		{
			UIDown();
		}
		else
		{
			GetComponent<RectTransform>().DOAnchorPos(new Vector2(-380, 0), 0.2f);
		}
	}

	public void UIDown()
	{
		GetComponent<RectTransform>().DOAnchorPos(new Vector2(-650, 0), 0.2f);
	}

	public void UIDownDown()
	{
		GetComponent<RectTransform>().DOAnchorPos(new Vector2(-1000, 0), 0.2f);
	}
}
