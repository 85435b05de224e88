using UnityEngine;

/// <summary>
/// Sits on the dust box and is shown by PinchInOut while a piece is held; select tells it which
/// piece. A stamp or an extra character let go over it is deleted, as Drag does with its dust box.
/// The main character (tiyoko) is never deleted.
/// </summary>
public class DustSelector : MonoBehaviour
{
    public GameObject StampMG;
    public GameObject DustBoximage;
    public GameObject tiyoko;
    private GameObject selectobj;

    public void select(GameObject obj)
    {
        selectobj = obj;
    }

    void OnTriggerEnter2D(Collider2D c)
    {
        if (c.gameObject == selectobj && selectobj != tiyoko)
        {
            DustBoximage.SendMessage("IntoDustbox");
        }
    }

    void OnTriggerExit2D(Collider2D c)
    {
        if (c.gameObject == selectobj && selectobj != tiyoko)
        {
            DustBoximage.SendMessage("OutDustbox");
        }
    }

    void OnTriggerStay2D(Collider2D c)
    {
        if (c.gameObject == selectobj && selectobj != tiyoko && Input.GetMouseButtonUp(0))
        {
            DustBoximage.SendMessage("StampDust");
            // Delset takes out the current selection, which is the held piece. An extra character
            // is only sent back off screen, while a stamp is destroyed; either way the pinch goes
            // back to the main character.
            StampMG.SendMessage("Delset");
            if (selectobj.tag == "prefabsStamp")
            {
                Destroy(selectobj);
            }
            tiyoko.SendMessage("changetiyoko");
        }
    }
}
