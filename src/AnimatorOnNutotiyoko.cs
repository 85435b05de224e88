/*
 * Each handler sets one Animator bool to true ("MOVEIN", "dragin" or "dragend"), and none of them
 * is ever reset here.
 */
using UnityEngine;

public class AnimatorOnNutotiyoko : MonoBehaviour
{
	private Animator animator;

	void Start()
	{
		// コンポーネントを取得
		animator = GetComponent<Animator> ();
	}

	void play()
	{
		animator.SetBool ("MOVEIN", true);
	}

	void playdragin()
	{
		animator.SetBool ("dragin", true);
	}

	void playdragend()
	{
		animator.SetBool ("dragend", true);
	}	
}
