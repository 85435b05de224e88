/*
 * Tap button drawn with an SVGRenderer that sets Animator bools. A press darkens the tint by 0.2
 * per channel. A release sets the bools if the pointer moved no more than 30 pixels. Update
 * restores the tint early once a drag passes 30 pixels. ON gates all input, and the ON/OFF
 * messages also set a full or dimmed tint.
 */
using SVGImporter;
using UnityEngine;

public class ButtomAnimeCS : MonoBehaviour {

    public GameObject[] Obj;
    /// <summary>
    /// Taken from Obj[0] in Start, so Obj needs at least one entry. Every bool is set on this
    /// single Animator.
    /// </summary>
    Animator animator;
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
        animator = Obj[0].GetComponent<Animator>();
    }


    void ONchange()
    {
        ON = true;
        color = GetComponent<SVGRenderer>().color;
        color.r = 1f;
        color.g = 1f;
        color.b = 1f;
        GetComponent<SVGRenderer>().color = color;
    }

    /// <summary>
    /// Dims the button to 0.6 per channel and keeps its alpha. OFFonly disables it without changing
    /// the tint.
    /// </summary>
    void OFFchange()
    {
        ON = false;
        color = GetComponent<SVGRenderer>().color;
        color.r = 0.6f;
        color.g = 0.6f;
        color.b = 0.6f;
        GetComponent<SVGRenderer>().color = color;
    }

    void OFFonly()
    {
        ON = false;
    }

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
            color = GetComponent<SVGRenderer>().color;
            color.r = color.r - 0.2f;
            color.g = color.g - 0.2f;
            color.b = color.b - 0.2f;
            GetComponent<SVGRenderer>().color = color;
            col = true;
        }

    }
    private void OnMouseUp()
    {
        if (ON == true)
        {
            EndPos = Input.mousePosition;
            // The distance is in screen pixels: a release 20 px from the press triggers, one 40 px
            // away does not.
            if ((StartPos - EndPos).magnitude <= 30f)
            {
                for (int n = 0; n < Obj.Length; n++)
                {
                    // The loop runs over Obj.Length but reads Method[n], so Method needs at least
                    // as many entries as Obj. The sound plays once per entry.
                    animator.SetBool(Method[n], true);
                    if (SE == true)
                    {
                        audioSource.Play();
                    }
                }
            }

            if (col == true)
            {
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
        GetComponent<SVGRenderer>().color = color;
        col = false;
    }
}
