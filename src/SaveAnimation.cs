/*
 * Shows and hides the save panel. SaveIN activates the image and the Save, Load and Cancel
 * buttons, then starts "savein". SaveOUT starts "Saveout" and deactivates the same objects half a
 * second later, so the closing animation plays on screen first.
 */
using System.Collections;
using UnityEngine;

public class SaveAnimation : MonoBehaviour
{
	private Animator animator;

	public GameObject image;
	public GameObject SaveButton;
	public GameObject LoadButton;
	public GameObject CancelButton;
	public GameObject HideHK;

	void Start()
	{
		// コンポーネントを取得
		animator = GetComponent<Animator> ();
	}

	public void SaveIN()
	{
		image.SetActive(true);
		SaveButton.SetActive(true);
		LoadButton.SetActive(true);
		CancelButton.SetActive(true);
		animator.SetBool ("savein",true);
	}
	
	public void SaveOUT()
	{
		StartCoroutine ("SaveOUTAnime");
	}

	IEnumerator SaveOUTAnime()
	{
		animator.SetBool ("Saveout", true);
		yield return new WaitForSeconds (0.5f);
		image.SetActive(false);
		SaveButton.SetActive(false);
		LoadButton.SetActive(false);
		CancelButton.SetActive(false);
	}
}
