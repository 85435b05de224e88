/*
 * Popup sends Canfalse to tiyokoObject, then OFFchange to this object's own components and to five
 * button objects, and finally CreditON to this object's own components, in that order.
 */
using UnityEngine;

public class StartPopup : MonoBehaviour
{
    public GameObject tiyokoObject;
    public GameObject ToDressUpButtom;
    public GameObject ToStampButtom;
    public GameObject ToPhotoButtom;
    public GameObject ScreenshotButton;
    public GameObject UIHIDEButtom;

    /*起動ポップアップに使用*/
    public void Popup()
    {
        tiyokoObject.SendMessage("Canfalse");
        SendMessage("OFFchange");
        ToDressUpButtom.SendMessage("OFFchange");
        ToStampButtom.SendMessage("OFFchange");
        ToPhotoButtom.SendMessage("OFFchange");
        ScreenshotButton.SendMessage("OFFchange");
        UIHIDEButtom.SendMessage("OFFchange");
        SendMessage("CreditON");
    }
}
