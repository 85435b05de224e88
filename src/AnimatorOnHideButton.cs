/*
 * Sets the Animator's "Dress In" bool when play is called, using the Animator cached in Start.
 */
using UnityEngine;

public class AnimatorOnHideButton : MonoBehaviour
{
	private Animator animator;

	void Start()
	{
		// コンポーネントを取得
		animator = GetComponent<Animator> ();
	}

	void play()
	{
		animator.SetBool ("Dress In", true);
	}

}
