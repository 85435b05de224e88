/*
 * playOUT and playIN set the Animator's "OUT" and "IN" bools; neither clears the other, so both
 * can end up true.
 */
using UnityEngine;
public class AnimatorPhotoCanvas : MonoBehaviour
{
	private Animator animator;

	void Start()
	{
		// コンポーネントを取得
		animator = GetComponent<Animator> ();
	}

	public void playOUT()
	{
		animator.SetBool ("OUT", true);
	}

	public void playIN()
	{
		animator.SetBool ("IN", true);
	}
}
