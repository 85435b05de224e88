/*
 * Moves this GameObject once to the current position of one of eleven assigned target objects,
 * picked by a key string: "01" to "10" select Stamp1tab to Stamp10tab, and "tiyoko" selects
 * tiyoko. The move copies the position at call time only, unlike Effectmove, which keeps following
 * its target every frame.
 */
using UnityEngine;

public class EffectTrans : MonoBehaviour
{
    public GameObject Stamp1tab;
    public GameObject Stamp2tab;
    public GameObject Stamp3tab;
    public GameObject Stamp4tab;
    public GameObject Stamp5tab;
    public GameObject Stamp6tab;
    public GameObject Stamp7tab;
    public GameObject Stamp8tab;
    public GameObject Stamp9tab;
    public GameObject Stamp10tab;
    public GameObject tiyoko;

    /// <summary>
    /// Keys are compared exactly, so "1" or "tiyoko " match no branch and the object stays where it
    /// is; the selected target must be assigned, because its transform is read directly.
    /// </summary>
    public void trans(string stampnumber)
    {
        if (stampnumber == "01")
        {       
            // Copies the world position only; the rotation and scale of this object are left as
            // they were.
            Vector3 Stamp1 = Stamp1tab.transform.position;
            this.gameObject.transform.position = Stamp1;
        }
        if (stampnumber == "02")
        {
            Vector3 Stamp2 = Stamp2tab.transform.position;
            this.gameObject.transform.position = Stamp2;
        }
        if (stampnumber == "03")
        {
            Vector3 Stamp3 = Stamp3tab.transform.position;
            this.gameObject.transform.position = Stamp3;
        }
        if (stampnumber == "04")
        {
            Vector3 Stamp4 = Stamp4tab.transform.position;
            this.gameObject.transform.position = Stamp4;
        }
        if (stampnumber == "05")
        {
            Vector3 Stamp5 = Stamp5tab.transform.position;
            this.gameObject.transform.position = Stamp5;
        }
        if (stampnumber == "06")
        {
            Vector3 Stamp6 = Stamp6tab.transform.position;
            this.gameObject.transform.position = Stamp6;
        }
        if (stampnumber == "07")
        {
            Vector3 Stamp7 = Stamp7tab.transform.position;
            this.gameObject.transform.position = Stamp7;
        }
        if (stampnumber == "08")
        {
            Vector3 Stamp8 = Stamp8tab.transform.position;
            this.gameObject.transform.position = Stamp8;
        }
        if (stampnumber == "09")
        {
            Vector3 Stamp9 = Stamp9tab.transform.position;
            this.gameObject.transform.position = Stamp9;
        }
        if (stampnumber == "10")
        {
            Vector3 Stamp10 = Stamp10tab.transform.position;
            this.gameObject.transform.position = Stamp10;
        }
        if (stampnumber == "tiyoko")
        {
            Vector3 Stamp11 = tiyoko.transform.position;
            this.gameObject.transform.position = Stamp11;
        }
    }

 
}
