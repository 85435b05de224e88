/*
 * Pops this SVG in: it scales up from zero to its current scale over 0.4 seconds while alpha rises
 * from 0 to 1 in 0.1 seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ItemLine : MonoBehaviour
{
    SVGImporter.SVGRenderer svgRenderer;
    // Start is called before the first frame update
    void Start()
    {
        svgRenderer = GetComponent<SVGImporter.SVGRenderer>();
    }
    public void playanime() {
        StartCoroutine("anime");
    }
    /// <summary>
    /// Starts both tweens at once and then waits only for the end of the frame; the tweens keep
    /// running after the coroutine ends.
    /// </summary>
    IEnumerator anime() {
        iTween.ScaleFrom(gameObject, iTween.Hash("x",0,"y",0,"time",0.4f));
        iTween.ValueTo(gameObject, iTween.Hash("from",0,"to",1, "time", 0.1f, "onupdate", "ValueChange"));
        yield return new WaitForEndOfFrame();
    }
    void ValueChange(float alpha)
    {
        svgRenderer.color = new Color(255, 255,  255, alpha);
    }
}
