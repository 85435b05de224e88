/*
 * Slides this panel between anchored y 0 and y 2100 over 0.2 seconds, and Out also deactivates the
 * object once the slide finishes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class AuthorizationCheckMove : MonoBehaviour
{
  
    public void Out()
    {
        this.GetComponent<RectTransform>().DOAnchorPos(new Vector2(0, 2100), 0.2f);
        StartCoroutine("FalseWait");
    }
    public void In()
    {
        this.GetComponent<RectTransform>().DOAnchorPos(new Vector2(0, 0), 0.2f);
    }
    IEnumerator FalseWait()
    {
        // Matches the 0.2-second tween, so the panel is off screen before it is disabled.
        yield return new WaitForSeconds(0.2f);
        this.gameObject.SetActive(false);
    }
}
