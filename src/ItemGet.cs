/*
 * Fades this object's SVG renderer in on start, tweening a value from 0 to 1 over 0.4 seconds and
 * applying it as alpha.
 */
using UnityEngine;
using UnityEngine.UI;
using SVGImporter;

public class ItemGet : MonoBehaviour
{

    SVGRenderer svgRenderer;

    // Start is called before the first frame update
    void Start()
    {
        svgRenderer = GetComponent<SVGRenderer>();
        iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", 1, "time", 0.4f, "onupdate", "ValueChange"));
    }

    /// <summary>
    /// Named in the iTween onupdate entry, so it receives each tweened value.
    /// </summary>
    private void ValueChange(float alpha)
    {
        svgRenderer.color = new Color(255, 255, 255, alpha);
    }
}
