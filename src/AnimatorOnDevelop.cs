/*
 * Sets the Animator's "in" bool when play is called; this code never resets it.
 */
using UnityEngine;

public class AnimatorOnDevelop : MonoBehaviour
{
	private Animator animator;

	void Start()
	{
		// コンポーネントを取得
		animator = GetComponent<Animator> ();
	}

	void play()
	{
		animator.SetBool ("in", true);
	}
}
