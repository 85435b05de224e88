/*
 * Sets the Animator's "white" bool when play is called.
 */
using UnityEngine;

public class AnimatorWHITE : MonoBehaviour
{
	private Animator animator;

	void Start()
	{
		// コンポーネントを取得
		animator = GetComponent<Animator> ();
	}

	void play()
	{
		animator.SetBool ("white", true);
	}
}
