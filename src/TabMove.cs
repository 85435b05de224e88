/*
 * Drives a side tab between anchored x 40 when off, 94 when on and -200 when hidden, keeping its
 * current y. The ON flag and the colour record the state. Move toggles it, MoveON and Movefalse
 * force a state, and FalseOnly sets the off colour and flag without moving. Moveput slides the tab
 * back to the slot its flag names, which brings it back after Movehide. LockeON and LockeOFF
 * switch its BoxCollider2D, and Shake jiggles its position.
 */
using UnityEngine;
using DG.Tweening;

public class TabMove : MonoBehaviour
{

    public Color OnOriginalColor;// 変化させる色
    public Color OffOriginalColor;//　変化させる色
    public bool ON;
    public void Move() {
        if (ON)
        {
            // Reading the current anchoredPosition.y keeps the tab's height, so only x is
            // animated.
            GetComponent<RectTransform>().DOAnchorPos(new Vector2(40, gameObject.GetComponent<RectTransform>().anchoredPosition.y), 0.2f);
            GetComponent<SVGImporter.SVGRenderer>().color = OffOriginalColor;
            ON = false;
        }
        else {
            GetComponent<RectTransform>().DOAnchorPos(new Vector2(94, gameObject.GetComponent<RectTransform>().anchoredPosition.y), 0.2f);
            GetComponent<SVGImporter.SVGRenderer>().color = OnOriginalColor;
            ON = true;
        }
    }
    public void Movefalse()
    {
        GetComponent<RectTransform>().DOAnchorPos(new Vector2(40, gameObject.GetComponent<RectTransform>().anchoredPosition.y), 0.2f);
        GetComponent<SVGImporter.SVGRenderer>().color = OffOriginalColor;
        ON = false;
    }
    /// <summary>
    /// Because nothing moves, a tab at x 94 stays there with the off colour until Moveput or
    /// another move takes it to 40.
    /// </summary>
    public void FalseOnly()
    {
        GetComponent<SVGImporter.SVGRenderer>().color = OffOriginalColor;
        ON = false;
    }
    /// <summary>
    /// Colour and flag are left alone. For example, after Movehide with ON true, the tab returns to
    /// x 94.
    /// </summary>
    public void Moveput() {
        if (ON)
        {
            GetComponent<RectTransform>().DOAnchorPos(new Vector2(94, gameObject.GetComponent<RectTransform>().anchoredPosition.y), 0.2f);
           
        }
        else
        {
            GetComponent<RectTransform>().DOAnchorPos(new Vector2(40, gameObject.GetComponent<RectTransform>().anchoredPosition.y), 0.2f);
        }
    }
    public void Movehide() {
        GetComponent<RectTransform>().DOAnchorPos(new Vector2(-200, gameObject.GetComponent<RectTransform>().anchoredPosition.y), 0.2f);
    }
    public void MoveON() {
        GetComponent<RectTransform>().DOAnchorPos(new Vector2(94, gameObject.GetComponent<RectTransform>().anchoredPosition.y), 0.2f);
        GetComponent<SVGImporter.SVGRenderer>().color = OnOriginalColor;
        ON = true;
    }
    public void LockeON() {
        gameObject.GetComponent<BoxCollider2D>().enabled = true;
    }
    public void LockeOFF() {
        gameObject.GetComponent<BoxCollider2D>().enabled = false;
    }
    public void Shake() {
        iTween.ShakePosition(gameObject, iTween.Hash("x", 0.3f, "y", 0.3f, "time", 0.5f));
        
    }
}
