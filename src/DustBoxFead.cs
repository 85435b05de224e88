/*
 * Animates a dust-box icon through a sequence of positions, scales and fades. StampHold moves it
 * to y -120 and fades it in. IntoDustbox scales it to 400 at y -130, and OutDustbox returns it to
 * 300 at y -120. StampDust and ExitDustbox both send it up to y 120 while fading it out; StampDust
 * also plays the sound and resets the scale to 300. Scales are absolute local scales given to
 * iTween.ScaleTo.
 */
using UnityEngine;
using DG.Tweening;

public class DustBoxFead : MonoBehaviour
{
    RectTransform rect;
    /// <summary>
    /// Assigned only in ExitDustbox, so ValueChange needs ExitDustbox to have run first; SetValue
    /// looks the renderer up on every call instead.
    /// </summary>
    SVGImporter.SVGRenderer svgRenderer;
    public AudioSource audioSource;
    public void StampHold() {
        gameObject.GetComponent<RectTransform>().DOAnchorPos(new Vector2(0, -120), 0.2f);
        iTween.ValueTo(gameObject, iTween.Hash("from", (float)0, "to", (float)1, "time", 0.2f, "onupdate", "SetValue"));
    }
    public void IntoDustbox()
    {
        gameObject.GetComponent<RectTransform>().DOAnchorPos(new Vector2(0,-130) , 0.2f);
        iTween.ScaleTo(gameObject, iTween.Hash("x", (float)400, "y", (float)400, "time", 0.2f));
    }
    public void StampDust()
    {
        audioSource.Play();

        gameObject.GetComponent<RectTransform>().DOAnchorPos(new Vector2(0, 120), 0.2f);
        iTween.ValueTo(gameObject, iTween.Hash("from", (float)1, "to", (float)0, "time", 0.2f, "onupdate", "SetValue"));
        iTween.ScaleTo(gameObject, iTween.Hash("x", (float)300, "y", (float)300, "time", 0.2f));
    }
    public void OutDustbox()
    {
        gameObject.GetComponent<RectTransform>().DOAnchorPos(new Vector2(0, -120), 0.2f);
        iTween.ScaleTo(gameObject, iTween.Hash("x", (float)300, "y", (float)300, "time", 0.2f));
    }
    public void ExitDustbox()
    {
        svgRenderer = GetComponent<SVGImporter.SVGRenderer>();
        // Forces opaque white before the 0.1-second fade-out, so the fade starts from full alpha
        // whatever the previous state was.
        svgRenderer.color = new Color(1, 1, 1, 1);
        gameObject.GetComponent<RectTransform>().DOAnchorPos(new Vector2(0, 120), 0.2f);
        iTween.ValueTo(gameObject, iTween.Hash("from", (float)1, "to", (float)0, "time", 0.1f, "onupdate", "SetValue"));
        iTween.ValueTo(gameObject, iTween.Hash("from", 1, "to", 0, "time", 0.1f, "onupdate", "ValueChange"));
    }
    void ValueChange(float alpha)
    {
        svgRenderer.color = new Color(1, 1, 1, alpha);
    }
    void SetValue(float alpha)
    {
        gameObject.GetComponent<SVGImporter.SVGRenderer>().color = new Color(1, 1, 1, alpha);
    }
}
