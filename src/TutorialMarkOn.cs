/*
 * Pulses a tutorial mark while ON. Every second it snaps to scale zero, grows back to the size
 * captured in OnChange over 0.7 seconds, and fades alpha from 0.8 to 0 over 1 second. OffChange
 * stops the tweens, hides the mark and restores that size.
 */
using UnityEngine;

public class TutorialMarkOn : MonoBehaviour
{
    SVGImporter.SVGRenderer svgRenderer;
    bool ON;
    /// <summary>
    /// Starts at 0, so the first pulse fires on the first Update after OnChange.
    /// </summary>
    float timeleft;
    float Size;
    // Start is called before the first frame update
    void Start()
    {
        svgRenderer = GetComponent<SVGImporter.SVGRenderer>();
    }

    // Update is called once per frame
    void Update()
    {
        if (ON) {
            timeleft -= Time.deltaTime;
            if (timeleft <= 0)
            {
                timeleft = 1;
                transform.localScale = new Vector3(0, 0, 0);
                iTween.ValueTo(gameObject, iTween.Hash("from", 0.8, "to", 0, "time", 1f, "onupdate", "ValueChange"));
                iTween.ScaleTo(gameObject, iTween.Hash("x",Size,"y",Size, "time", 0.7f));

            }
        }
    }
    void ValueChange(float alpha) {
        svgRenderer.color = new Color(1, 1, 1, alpha);
    }
    public void OnChange() {
        // Size is read from the current x scale, so OnChange needs the mark at its full size. A
        // shrunken scale would become the pulse target.
        Size = transform.localScale.x;
        ON = true;
    }
    public void OffChange() {
        svgRenderer.color = new Color(1, 1, 1, 0);
        // Restores z to 1, because the pulse zeroed it and ScaleTo changes only x and y.
        transform.localScale = new Vector3(Size, Size, 1);
        iTween.Stop(gameObject);
        ON = false;
    }
}
