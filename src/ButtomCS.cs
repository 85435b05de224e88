/*
 * Tap and long-press button that sends named messages. A press darkens its SVGRenderer or SVGImage
 * by 0.2 per channel and, when LongTap is set, starts timing the hold. Once the hold passes
 * timeOut1, Update sends the LongObj messages and repeats them every timeOut3 seconds. The release
 * sends Method[n] to each active Obj[n] only if the pointer stayed within 30 pixels and the hold
 * stayed under timeOut1. It then restores the tint and clears both timers. ON gates all input.
 */
using SVGImporter;
using UnityEngine;

public class ButtomCS : MonoBehaviour {

    public GameObject[] Obj;
    public bool ON = true;
    public bool SVGON = true;
    public string[] Method;
    public GameObject[] LongObj;
    public string[] LongMethod;
    Vector3 StartPos;
    Vector3 EndPos;
    Vector3 PasPos;
    /// <summary>
    /// Holds the darkened tint between press and release, and colorup or colorImageup adds back the
    /// 0.2 taken off.
    /// </summary>
    public Color color;
    /// <summary>
    /// True from the press until the tint is restored, so the 0.2 is added back only once. Update
    /// does its drag and hold checks only while this is true.
    /// </summary>
    bool col;
    public AudioSource audioSource;
    public bool SE;
    public bool SVGImageON;

    public bool LongTap;
    public float timeOut1 = 0.3f;
    public float timeOut3 = 0.15f;
    bool MeasurementCount;
    public float timeElapsed1;
    public float timeElapsed2;

    void Start () {
    }


    public void ONchange()
    {
        ON = true;
    }

    /// <summary>
    /// Stampchange's name for ONchange, sent to a slot icon when its slot is taken.
    /// </summary>
    public void Onchange()
    {
        ONchange();
    }

    public void OFFchange()
    {
        ON = false;
    }

    /// <summary>
    /// Switches an extra chick's picker button back on when StampManagement takes that chick off
    /// the canvas.
    /// </summary>
    public void ToglleON()
    {
        ON = true;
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

    /// <summary>
    /// Layer variant: instead of changing the tint, it sets alpha to 1 or 0.3, and it sets ON along
    /// with it.
    /// </summary>
    void LayerButtomONchange()
    {
        ON = true;
        color = GetComponent<SVGRenderer>().color;
        color.a = 1f;
        GetComponent<SVGRenderer>().color = color;
    }

    void LayerButtomOFFchange()
    {
        ON = false;
        color = GetComponent<SVGRenderer>().color;
        color.a = 0.3f;
        GetComponent<SVGRenderer>().color = color;
    }

    private void OnMouseDown()
    {
        if (ON == true)
        {
            StartPos = Input.mousePosition;

            // SVGON takes precedence over SVGImageON. With both false, the press neither tints nor
            // sets col, so Update also skips all long-press timing.
            if (SVGON == true)
            {
                color = GetComponent<SVGRenderer>().color;
                color.r = color.r - 0.2f;
                color.g = color.g - 0.2f;
                color.b = color.b - 0.2f;
                GetComponent<SVGRenderer>().color = color;
                col = true;
            }
            else if (SVGImageON == true)
            {
                color = GetComponent<SVGImage>().color;
                color.r = color.r - 0.2f;
                color.g = color.g - 0.2f;
                color.b = color.b - 0.2f;
                GetComponent<SVGImage>().color = color;
                col = true;
            }

            if(LongTap == true)
            {
                MeasurementCount = true;
            }

        }
        
    }
    private void OnMouseUp()
    {
        if (ON == true)
        {
            EndPos = Input.mousePosition;
            if ((StartPos - EndPos).magnitude <= 30f)
            {
                for (int n = 0; n < Obj.Length; n++)
                {
                    if (Obj[n].activeInHierarchy == true)
                    {
                        if (SE == true)
                        {
                            audioSource.Play();
                        }
                        // A hold that reached timeOut1 has become a long press, so the tap message
                        // is not sent. With timeOut1 at 0.3, a 0.2 s tap fires and a 0.5 s hold
                        // does not.
                        if (timeElapsed1 < timeOut1)
                        {
                            Obj[n].SendMessage(Method[n]);
                        }
                    }
                }
            }
            if (col == true)
            {
                if (SVGON == true)
                {
                    colorup();
                }
                else if (SVGImageON == true)
                {
                    colorImageup();
                }
            }
            MeasurementCount = false;
            timeElapsed1 = 0f;
            timeElapsed2 = 0f;
        }

    }
    private void Update()
    {
        if (col == true)
        {
            PasPos = Input.mousePosition;
            // A drag past 30 pixels ends the pressed look and the timing, but only on buttons
            // without LongTap. A LongTap button keeps counting while the pointer moves.
            if ((StartPos - PasPos).magnitude >= 30f && LongTap ==false)
            {
                if (SVGON == true)
                {
                    colorup();
                }
                else if (SVGImageON == true)
                {
                    colorImageup();
                }
                MeasurementCount = false;
            }

            // Counting stops once timeOut1 is reached, so timeElapsed1 goes past it by at most one
            // frame's deltaTime.
            if(timeElapsed1 < timeOut1 &&MeasurementCount == true)
            {
                timeElapsed1 += Time.deltaTime;
            }

            if(timeElapsed1 >= timeOut1 && MeasurementCount == true)
            {
                timeElapsed2 += Time.deltaTime;

                // With 0.3 and 0.15, the first LongObj messages go out about 0.45 s after the
                // press, then again every 0.15 s until release.
                if (timeElapsed2 >= timeOut3)
                {
                    for (int n = 0; n < LongObj.Length; n++)
                    {
                        // LongMethod needs an entry for each LongObj. Unlike the tap path, this
                        // loop does not check whether the target is active.
                        LongObj[n].SendMessage(LongMethod[n]);
                    }
                    timeElapsed2 = 0f;
                }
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

    public void colorImageup()
    {
        color.r = color.r + 0.2f;
        color.g = color.g + 0.2f;
        color.b = color.b + 0.2f;
        GetComponent<SVGImage>().color = color;
        col = false;
    }
}
