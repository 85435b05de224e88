/*
 * Tap button with the same logic as the SVG buttons, but it tints a SpriteRenderer. A press
 * darkens it by 0.2 per channel. A release within 30 pixels of the press sends Method[n] to every
 * Obj[n], and a drag beyond 30 pixels restores the tint early. ON gates input, and ONchange and
 * OFFchange also set a full or 0.6 tint while keeping alpha.
 */
using SVGImporter;
using UnityEngine;

public class ButtomSpriteCS : MonoBehaviour {

    public GameObject[] Obj;
    public bool ON = true;
    public string[] Method;
    Vector3 StartPos;
    Vector3 EndPos;
    Vector3 PasPos;
    public Color color;
    bool col;
    public AudioSource audioSource;
    public bool SE;

    void Start () {
    }


    void ONchange()
    {
        ON = true;
        color = GetComponent<SpriteRenderer>().color;
        color.r = 1f;
        color.g = 1f;
        color.b = 1f;
        GetComponent<SpriteRenderer>().color = color;
    }

    void OFFchange()
    {
        ON = false;
        color = GetComponent<SpriteRenderer>().color;
        color.r = 0.6f;
        color.g = 0.6f;
        color.b = 0.6f;
        GetComponent<SpriteRenderer>().color = color;
    }

    void OFFonly()
    {
        ON = false;
    }

    /// <summary>
    /// Flips ON without touching the tint.
    /// </summary>
    void Change()
    {
        if(ON == false)
        {
            ON = true;
        }
        else
        {
            ON = false;
        }
    }

    private void OnMouseDown()
    {
        if (ON == true)
        {
            StartPos = Input.mousePosition;
            color = GetComponent<SpriteRenderer>().color;
            color.r = color.r - 0.2f;
            color.g = color.g - 0.2f;
            color.b = color.b - 0.2f;
            GetComponent<SpriteRenderer>().color = color;
            col = true;
        }

    }
    private void OnMouseUp()
    {
        if (ON == true)
        {
            EndPos = Input.mousePosition;
            if ((StartPos - EndPos).magnitude <= 30f)
            {
                    // There is no activeInHierarchy check here. The sound plays once per target,
                    // so with two targets it is started twice.
                    for (int n = 0; n < Obj.Length; n++)
                    {
                        Obj[n].SendMessage(Method[n]);
                    if (SE == true)
                    {
                        audioSource.Play();
                    }
                }
            }

            if (col == true)
            {
                // col stops a second restore: if a drag already restored the tint, the release
                // leaves it as it is.
                colorup();
            }
        }

    }
    private void Update()
    {
        if (col == true)
        {
            PasPos = Input.mousePosition;
            if ((StartPos - PasPos).magnitude >= 30f)
            {
                colorup();
            }
        }
    }

    public void colorup()
    {
        color.r = color.r + 0.2f;
        color.g = color.g + 0.2f;
        color.b = color.b + 0.2f;
        GetComponent<SpriteRenderer>().color = color;
        col = false;
    }
}
