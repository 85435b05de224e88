/*
 * Sets the RGB of this object's SVGRenderer color to 1 (white) or 0.6 (gray), keeps its alpha, and
 * mirrors the result in the public color field.
 */
using UnityEngine;
using SVGImporter;

public class SVGColorChange : MonoBehaviour
{
    public Color color;

    public void ColorUp()
    {
        color = GetComponent<SVGRenderer>().color;
        color.r = 1;
        color.g = 1;
        color.b = 1;

        GetComponent<SVGRenderer>().color = color;
    }
    public void ColorDown()
    {
        color = GetComponent<SVGRenderer>().color;
        color.r = 0.6f;
        color.g = 0.6f;
        color.b = 0.6f;
        GetComponent<SVGRenderer>().color = color;
    }
}
