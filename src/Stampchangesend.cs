/*
 * Keeps one sticker kind and either forwards it to objStampManagement through StampON or shows its
 * vector image by loading Stamp/ plus the kind from Resources in the background.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Stampchangesend : MonoBehaviour {

    public GameObject objStampManagement;
	public string type;
	private Animator _animator;


	public void StampON()
	{
		objStampManagement.SendMessage ("StampON", type);
	}

    public void Createtype(string typed)
    {
        type = typed;
    }

    /// <summary>
    /// AddStamp's name for Createtype, sent to a newly unlocked sticker's icon.
    /// </summary>
    public void ChangeStamptype(string typed)
    {
        Createtype(typed);
    }

    public void Spritechange()
    {
				StartCoroutine (LoadAsyncTextureCoroutine ());
    }

		private IEnumerator LoadAsyncTextureCoroutine() {
				var renderer = GetComponent<SVGImporter.SVGRenderer> ();

				ResourceRequest resReq = Resources.LoadAsync<SVGImporter.SVGAsset> ("Stamp/" + type);
				// Polls once per frame until loading finishes; if the loaded asset is not an
				// SVGAsset, the cast leaves vectorGraphics null.
				while (!resReq.isDone) {
						yield return 0;
				}
				renderer.vectorGraphics = resReq.asset as SVGImporter.SVGAsset;
		}

}
