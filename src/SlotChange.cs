/*
 * Takes its slot number from its GameObject's name, which must parse as an integer, and sends it
 * for load-then-save or for delete.
 */
using UnityEngine;

public class SlotChange : MonoBehaviour
{
    public GameObject Tiyoko;
    public GameObject MYSET;
    public int Slot;
    // Start is called before the first frame update
    void Start()
    {
        Slot = int.Parse(this.gameObject.name);
    }

    public void SlotTime()
    {
        Tiyoko.SendMessage("slotchangeLoad",  Slot);
        Tiyoko.SendMessage("slotchangeSave", Slot);
    }

    public void DelTime()
    {
        MYSET.SendMessage("DelPreset", Slot);
    }
}
