/*
 * Tap button with no ON gate. A press darkens its SVGRenderer by 0.2 per channel. A release within
 * 30 pixels sends Method and Method2 to this object's own components, then ObjMethod[n] to each
 * Obj[n], and plays the sound once. A drag past 30 pixels restores the tint early.
 */
using SVGImporter;
using UnityEngine;

public class ButtomprehubCS : MonoBehaviour {

    public GameObject[] Obj;
    public string[] ObjMethod;
    public string Method;
    public string Method2;
    Vector3 StartPos;
    Vector3 EndPos;
    Vector3 PasPos;
    public Color color;
    bool col;
    public AudioSource audioSource;

    void Start () {
    }

    private void OnMouseDown()
    {
        StartPos = Input.mousePosition;

        color = GetComponent<SVGRenderer>().color;
        color.r = color.r - 0.2f;
        color.g = color.g - 0.2f;
        color.b = color.b - 0.2f;
        GetComponent<SVGRenderer>().color = color;
        col = true;

    }
    private void OnMouseUp()
    {
        EndPos = Input.mousePosition;
        if ((StartPos - EndPos).magnitude <= 30f)
        {
            // Both names are sent to this GameObject, so their receivers must be components on the
            // button itself. ObjMethod needs an entry for each Obj.
            SendMessage(Method);
            SendMessage(Method2);
            for (int n = 0; n < Obj.Length; n++)
            {
                Obj[n].SendMessage(ObjMethod[n]);
            }
            audioSource.Play();
        }

        if(col == true)
        {
            colorup();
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
