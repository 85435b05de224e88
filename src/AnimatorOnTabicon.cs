using UnityEngine;

/// <summary>
/// A tab icon of TabiconAnimation: end plays the icon out, start plays it back in.
/// </summary>
public class AnimatorOnTabicon : MonoBehaviour
{
	void start()
	{
		GetComponent<Animator> ().Play ("start");
	}

	void end()
	{
		GetComponent<Animator> ().Play ("end");
	}
}
