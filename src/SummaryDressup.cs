/*
 * Stores the last type string picked for each of sixteen dress-up parts. Each Summary method
 * writes its own string field and does nothing more, so whatever needs the current choices reads
 * the public fields directly. Start caches the Toggle component on the same object.
 */
using UnityEngine;
using UnityEngine.UI;
using SVGImporter;

public class SummaryDressup : MonoBehaviour
{
    /// <summary>
    /// These icon references are only held here as Inspector fields; no method in this class reads
    /// or messages them.
    /// </summary>
    public GameObject IconAccessorie;
    public GameObject IconBangs;
    public GameObject IconBody;
    public GameObject IconFace;
    public GameObject IconLeftarm;
    public GameObject IconLefteye;
    public GameObject IconLeftfoot;
    public GameObject IconLeftshoulder;
    public GameObject IconMouse;
    public GameObject IconNose;
    public GameObject IconRightarm;
    public GameObject IconRighteye;
    public GameObject IconRightfoot;
    public GameObject IconRightshoulder;
    public GameObject IconBackAccessorie;
    public GameObject IconWall;

    /// <summary>
    /// Each field keeps the Inspector value until its setter runs, then holds exactly the string
    /// passed in, including an empty string or null.
    /// </summary>
    public string Accessorie;
    public string Bangs;
    public string Body;
    public string Face;
    public string Leftarm;
    public string Lefteye;
    public string Leftfoot;
    public string Leftshoulder;
    public string Mouse;
    public string Nose;
    public string Rightarm;
    public string Righteye;
    public string Rightfoot;
    public string Rightshoulder;
    public string BackAccessorie;
    public string Wall;

    Toggle Toggle;

    // Use this for initialization
    void Start()
    {
        // This is null when no Toggle is attached to the same object.
        Toggle = GetComponent<Toggle>();
    }

    /// <summary>
    /// Every setter takes a single string, so it can be reached by SendMessage with one argument.
    /// </summary>
    public void SummaryAccessorie(string type)
    {
        Accessorie = type;
    }

    public void SummaryBangs(string type)
    {
        Bangs = type;
    }

    public void SummaryBody(string type)
    {
        Body = type;
    }

    public void SummaryFace(string type)
    {
        Face = type;
    }

    public void SummaryLeftarm(string type)
    {
        Leftarm = type;
    }

    public void SummaryLefteye(string type)
    {
        Lefteye = type;
    }

    public void SummaryLeftfoot(string type)
    {
        Leftfoot = type;
    }

    public void SummaryLeftshoulder(string type)
    {
        Leftshoulder = type;
    }

    public void SummaryMouse(string type)
    {
        Mouse = type;
    }

    public void SummaryNose(string type)
    {
        Nose = type;
    }

    public void SummaryRightarm(string type)
    {
        Rightarm = type;
    }

    public void SummaryRighteye(string type)
    {
        Righteye = type;
    }

    public void SummaryRightfoot(string type)
    {
        Rightfoot = type;
    }

    public void SummaryRightshoulder(string type)
    {
        Rightshoulder = type;
    }

    public void SummaryBackAccessorie(string type)
    {
        BackAccessorie = type;
    }

    public void SummaryWall(string type)
    {
        Wall = type;
    }
}
