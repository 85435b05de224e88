/*
 * Shows a touch-area outline in colour and fades it to transparent over 2 seconds. Touchrangefalse
 * cuts the fade and hides it at once.
 */
using UnityEngine;

public class TouchrangeFaed : MonoBehaviour
{
    public GameObject StampCanvas;
    public Color color;
    public void Touchrangeture() { 
        // Stopping earlier tweens first makes repeated touches restart the fade from alpha 1.
        iTween.Stop(gameObject);
        GetComponent<SVGImporter.SVGRenderer>().color = color;
        iTween.ValueTo(gameObject, iTween.Hash("from", 1f, "to", 0f, "time", 2f, "onupdate", "SetValue"));
    }

    public void Touchrangefalse()
    {
        iTween.Stop(gameObject,"value");
        GetComponent<SVGImporter.SVGRenderer>().color =new Color(color.r,color.g,color.b,0);
    }
    public void Sizechange(Vector2 Size) {
        // The Vector2 becomes a Vector3 with z 0.
        transform.localScale = Size;
    }
    void SetValue(float alpha) {
        gameObject.GetComponent<SVGImporter.SVGRenderer>().color = new Color(color.r, color.g, color.b, alpha);
    }
}
