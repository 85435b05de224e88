/*
 * Trans forwards one message to tiyoko chosen by the work string: Big, Small, Rotate, Lotate and
 * Reset map to ScaleUp, ScaleDown, ScaleRRoll, ScaleLRoll and ScaleReset. Any other value sends
 * nothing.
 */
using UnityEngine;

public class tiyokoTransform : MonoBehaviour
{
    public GameObject tiyoko;
    public string work;

    public void Trans()
    {
        if(work == "Big")
        {
            tiyoko.SendMessage("ScaleUp");
        }
        else if(work == "Small")
        {
            tiyoko.SendMessage("ScaleDown");
        }
        else if (work == "Rotate")
        {
            tiyoko.SendMessage("ScaleRRoll");
        }
        else if (work == "Lotate")
        {
            tiyoko.SendMessage("ScaleLRoll");
        }
        else if (work == "Reset")
        {
            tiyoko.SendMessage("ScaleReset");
        }
    }
}
