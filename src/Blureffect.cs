/*
 * Turns on this object's MotionBlur image effect for one second. StartBlure enables the effect,
 * and a coroutine disables it again after the wait.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Blureffect : MonoBehaviour
{
	public void StartBlure () {
        GetComponent<UnityStandardAssets.ImageEffects.MotionBlur>().enabled = true;
        StartCoroutine(BlureON());
    }

    IEnumerator BlureON()
    {
        yield return new WaitForSeconds(1f);
        GetComponent<UnityStandardAssets.ImageEffects.MotionBlur>().enabled = false;
    }
}
