/*
 * Shows and hides an SVG by scale. PopUp restores opaque white and scales to 4 when UFO is set,
 * otherwise to 1. PopDown flattens y to 0 over 0.1 seconds and then sets alpha to 0.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TextPop : MonoBehaviour
{
    public bool UFO;
    Color color;

    public void PopUp() {
        // Cancels a pending hide, so a PopUp within 0.1 seconds of PopDown is not made invisible
        // afterwards; this works because the coroutine was started by name.
        StopCoroutine("wait");
        color.r = 1;
        color.g = 1;
        color.b = 1;
        color.a = 1;
        GetComponent<SVGImporter.SVGRenderer>().color = color;
        if (UFO)
        {
            iTween.ScaleTo(gameObject, iTween.Hash("x", 4, "y", 4, "time", 0.2f));
        }
        else
        {
            iTween.ScaleTo(gameObject, iTween.Hash("x", 1, "y", 1, "time", 0.2f));
        }
    }
    public void PopDown()
    {
        iTween.ScaleTo(gameObject, iTween.Hash("x", 1, "y", 0, "time", 0.1f));
        StartCoroutine("wait");
    }
    IEnumerator wait() {
        yield return new WaitForSeconds(0.1f);
        color.a = 0;
        GetComponent<SVGImporter.SVGRenderer>().color =color;

    }
}
