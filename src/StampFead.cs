/*
 * Dims this object to half alpha or restores full alpha over 0.1 seconds. The change goes to a
 * TextMesh when Text is set and to the SVG renderer otherwise, and when pre is true both calls do
 * nothing.
 */
using UnityEngine;

public class StampFead : MonoBehaviour
{
    public bool pre;
    public bool Text;
    // Start is called before the first frame update
    void Start()
    {

    }
    public void StampThin()
    {
        if (pre == false)
        {
            iTween.ValueTo(gameObject, iTween.Hash("from", 1f, "to", (float)0.5, "time", 0.1f, "onupdate", "SetValue"));
        }
    }
    public void StampDark()
    {
        if (pre == false)
        {
            iTween.ValueTo(gameObject, iTween.Hash("from", (float)0.5, "to", 1f, "time", 0.1f, "onupdate", "SetValue"));
        }
    }
    /// <summary>
    /// Colour is always reset to white with only alpha varying, so any earlier tint is lost.
    /// </summary>
    void SetValue(float alpha)
    {
        if (Text)
        {
            gameObject.GetComponent<TextMesh>().color = new Color(1, 1, 1, alpha);
        }
        else
        {
            gameObject.GetComponent<SVGImporter.SVGRenderer>().color = new Color(1, 1, 1, alpha);
        }
    }
}
