/*
 * playOUT starts the "OUT" animation, and a quarter second later clears the photo's sprite,
 * requests unloading of unused assets, and hides both the photo and this object.
 */
using System.Collections;
using UnityEngine;

public class AnimatorSocialConfilmotion : MonoBehaviour
{
	public GameObject Photo;

	private Animator animator;

	void Start()
	{
		// コンポーネントを取得
		animator = GetComponent<Animator> ();
	}

	public void playOUT()
	{
		animator.SetBool ("OUT", true);
		StartCoroutine("WaitFalse");
	}

    //objectを非表示
    private IEnumerator WaitFalse()
    {
        yield return new WaitForSeconds(0.25f);

		// The sprite is cleared before the unload so that its texture no longer counts as in use.
		Photo.GetComponent<SpriteRenderer>().sprite = null ;
		StartCoroutine(Unload());

        Photo.SetActive(false);
		this.gameObject.SetActive(false);
    }

	public void playIN()
	{
		// The Animator is fetched again here, so playIN works even if it is called before Start
		// has run.
		animator = GetComponent<Animator> ();
		animator.SetBool ("IN", true);
	}

	private IEnumerator Unload()
	{
		yield return Resources.UnloadUnusedAssets();

	}
}
