/*
 * Fades this object's SVG from opaque to invisible over 0.4 seconds as soon as it starts.
 */
using UnityEngine;

public class CollarTransparent : MonoBehaviour
{
    SVGImporter.SVGRenderer svgRenderer;
    // Start is called before the first frame update
    void Start()
    {
        svgRenderer = GetComponent<SVGImporter.SVGRenderer>();
        iTween.ValueTo(gameObject, iTween.Hash("from", 1, "to", 0, "time", 0.4f, "onupdate", "ValueChange"));
    }
    /// <summary>
    /// iTween's onupdate target; it receives each alpha step between 1 and 0.
    /// </summary>
    void ValueChange(float alpha)
    {
        svgRenderer.color = new Color(255, 255, 255, alpha);
    }
}
