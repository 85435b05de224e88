/*
 * Places a tab at anchored x 0 when on and x 60 when off, at height Y, and recolours its SVG to
 * match. ON and OFF animate over 0.2 seconds, while ONEnd and OFFEnd jump there with a zero-length
 * tween. ONchange and OFFchange are forwarding names that other objects reach by message, as
 * AnimeOnCredit does with "ONchange".
 */
using UnityEngine;
using DG.Tweening;

public class ChangeTabButtom : MonoBehaviour
{
    /// <summary>
    /// Set in Start, so every move method needs Start to have run first.
    /// </summary>
    RectTransform rectTransform;
    public Color OnOriginalColor;
    public Color OffOriginalColor;
    SVGImporter.SVGRenderer svgRenderer;
    public int Y;
    void Start()
    {
        rectTransform = gameObject.GetComponent<RectTransform>();
        svgRenderer = GetComponent<SVGImporter.SVGRenderer>();
    }
    public void ON() {
        rectTransform.DOAnchorPos(new Vector2(0, Y), 0.2f);
        gameObject.GetComponent<SVGImporter.SVGRenderer>().color = OnOriginalColor;
    }
    public void OFF() {
        rectTransform.DOAnchorPos(new Vector2(60, Y), 0.2f);
        gameObject.GetComponent<SVGImporter.SVGRenderer>().color = OffOriginalColor;
    }
    public void ONchange() {
        ON();
    }
    public void OFFchange() {
        OFF();
    }
    public void ONEnd()
    {
        // A duration of 0 applies the position at once and skips the visible slide.
        rectTransform.DOAnchorPos(new Vector2(0, Y), 0f);
        gameObject.GetComponent<SVGImporter.SVGRenderer>().color = OnOriginalColor;
    }
    public void OFFEnd()
    {
        rectTransform.DOAnchorPos(new Vector2(60, Y), 0f);
        gameObject.GetComponent<SVGImporter.SVGRenderer>().color = OffOriginalColor;
    }
}
