/*
 * Sets the Animator's "start" bool when play is called, using the Animator cached in Start.
 */
using UnityEngine;

public class AnimatorOntextObject : MonoBehaviour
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
}
