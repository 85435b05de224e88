/*
 * Sets the Animator's "start", "touch" or "untouch" bool from the matching handler, each using the
 * Animator cached in Start.
 */
using UnityEngine;

public class AnimatorOnStartobj : MonoBehaviour
{
	private Animator animator;

	void Start()
	{
		// コンポーネントを取得
		animator = GetComponent<Animator> ();
	}

	void play()
	{
		animator.SetBool ("start", true);
	}

	void touch()
	{
		animator.SetBool ("touch", true);
	}

	void untouch()
	{
		animator.SetBool ("untouch", true);
	}
}
