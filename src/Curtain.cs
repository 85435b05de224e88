using UnityEngine;
using DG.Tweening;

/// <summary>
/// The curtain of the UFO game, on GameOperation's object. CurtainOpen (sent at a perfect clear)
/// slides both halves off the sides and starts the fireworks.
/// </summary>
public class Curtain : MonoBehaviour
{
	public GameObject CurtainLeft;
	public GameObject CurtainRight;
	//花火(FireFlowerAnimationのマスター)
	public GameObject FireFlower;

	public void CurtainOpen()
	{
		CurtainLeft.GetComponent<RectTransform>().DOAnchorPos(new Vector2(-750, 0), 1.0f);
		CurtainRight.GetComponent<RectTransform>().DOAnchorPos(new Vector2(750, 0), 1.0f);
		FireFlower.SendMessage("ONchange");
	}
}
