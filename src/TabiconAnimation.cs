/*
 * Runs tab icon animations in two steps. Animationstartcheck sends end to the icon named by a part
 * string and raises that icon's flag. A later Animationendcheck sends start to one flagged icon
 * and clears its flag. When several flags are raised, each Animationendcheck call serves only the
 * first in a fixed order from Accessorie down to Wall, so it must be called once per pending icon.
 * IconBodycheck starts true, so Body is pending before any Animationstartcheck call.
 */
using UnityEngine;

public class TabiconAnimation : MonoBehaviour
{
    /// <summary>
    /// There is one icon object per handled part, and each needs receivers for the start and end
    /// messages.
    /// </summary>
    public GameObject IconAccessorie;
    public GameObject IconAccessorie2;
    public GameObject IconBackhair;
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
    public GameObject IconWall;

    /// <summary>
    /// Pending flags paired with the icons above. They are public, so the Inspector can preset
    /// them, as IconBodycheck is preset to true.
    /// </summary>
    public bool IconAccessoriecheck = false;
    public bool IconAccessorie2check = false;
    public bool IconBackhaircheck = false;
    public bool IconBangscheck = false;
    public bool IconBodycheck = true;
    public bool IconFacecheck = false;
    public bool IconLeftarmcheck = false;
    public bool IconLefteyecheck = false;
    public bool IconLeftfootcheck = false;
    public bool IconLeftshouldercheck = false;
    public bool IconMousecheck = false;
    public bool IconNosecheck = false;
    public bool IconRightarmcheck = false;
    public bool IconRighteyecheck = false;
    public bool IconRightfootcheck = false;
    public bool IconRightshouldercheck = false;
    public bool IconWallcheck = false;

    /// <summary>
    /// Checks the flags in declaration order and acts on the first true one only. With Nose and
    /// Wall both pending, one call starts IconNose and a second call starts IconWall. With no flag
    /// set, it does nothing.
    /// </summary>
    public void Animationendcheck()
    {
        if (IconAccessoriecheck == true)
        {
            IconAccessorie.SendMessage("start");
            IconAccessoriecheck = false;
        }
        else if (IconAccessorie2check == true)
        {
            IconAccessorie2.SendMessage("start");
            IconAccessorie2check = false;
        }
        else if (IconBackhaircheck == true)
        {
            IconBackhair.SendMessage("start");
            IconBackhaircheck = false;
        }
        else if (IconBangscheck == true)
        {
            IconBangs.SendMessage("start");
            IconBangscheck = false;
        }
        else if (IconBodycheck == true)
        {
            // Body comes fifth in the chain, so pending Accessorie, Accessorie2, Backhair or Bangs
            // flags are served before the preset Body flag.
            IconBody.SendMessage("start");
            IconBodycheck = false;
        }
        else if (IconFacecheck == true)
        {
            IconFace.SendMessage("start");
            IconFacecheck = false;
        }

        else if (IconLeftarmcheck == true)
        {
            IconLeftarm.SendMessage("start");
            IconLeftarmcheck = false;
        }

        else if (IconLefteyecheck == true)
        {
            IconLefteye.SendMessage("start");
            IconLefteyecheck = false;
        }

        else if (IconLeftfootcheck == true)
        {
            IconLeftfoot.SendMessage("start");
            IconLeftfootcheck = false;
        }

        else if (IconLeftshouldercheck == true)
        {
            IconLeftshoulder.SendMessage("start");
            IconLeftshouldercheck = false;
        }

        else if (IconMousecheck == true)
        {
            IconMouse.SendMessage("start");
            IconMousecheck = false;
        }

        else if (IconNosecheck == true)
        {
            IconNose.SendMessage("start");
            IconNosecheck = false;
        }

        else if (IconRightarmcheck == true)
        {
            IconRightarm.SendMessage("start");
            IconRightarmcheck = false;
        }

        else if (IconRighteyecheck == true)
        {
            IconRighteye.SendMessage("start");
            IconRighteyecheck = false;
        }

        else if (IconRightfootcheck == true)
        {
            IconRightfoot.SendMessage("start");
            IconRightfootcheck = false;
        }

        else if (IconRightshouldercheck == true)
        {
            IconRightshoulder.SendMessage("start");
            IconRightshouldercheck = false;
        }

        else if (IconWallcheck == true)
        {
            IconWall.SendMessage("start");
            // Wall is last, so it is started only once every other flag is clear.
            IconWallcheck = false;
        }

    }

    /// <summary>
    /// Compares type by case-sensitive string equality against 17 part names. An unmatched name
    /// such as Leftknee or nose sends nothing and sets no flag. A repeated call for the same part
    /// resends end, and its flag simply stays true.
    /// </summary>
    public void Animationstartcheck(string type)
    {
        if (type == "Accessorie")
        {
            IconAccessorie.SendMessage("end");
            IconAccessoriecheck = true;
        }
        else if (type == "Accessorie2")
        {
            IconAccessorie2.SendMessage("end");
            IconAccessorie2check = true;
        }
        else if (type == "Backhair")
        {
            IconBackhair.SendMessage("end");
            IconBackhaircheck = true;
        }
        else if (type == "Bangs")
        {
            IconBangs.SendMessage("end");
            IconBangscheck = true;
        }
        else if (type == "Body")
        {
            IconBody.SendMessage("end");
            IconBodycheck = true;
        }
        else if (type == "Face")
        {
            IconFace.SendMessage("end");
            IconFacecheck = true;
        }

        else if (type == "Leftarm")
        {
            IconLeftarm.SendMessage("end");
            IconLeftarmcheck = true;
        }

        else if (type == "Lefteye")
        {
            IconLefteye.SendMessage("end");
            IconLefteyecheck = true;
        }

        else if (type == "Leftfoot")
        {
            IconLeftfoot.SendMessage("end");
            IconLeftfootcheck = true;
        }

        else if (type == "Leftshoulder")
        {
            IconLeftshoulder.SendMessage("end");
            IconLeftshouldercheck = true;
        }

        else if (type == "Mouse")
        {
            IconMouse.SendMessage("end");
            IconMousecheck = true;
        }

        else if (type == "Nose")
        {
            IconNose.SendMessage("end");
            IconNosecheck = true;
        }

        else if (type == "Rightarm")
        {
            IconRightarm.SendMessage("end");
            IconRightarmcheck = true;
        }

        else if (type == "Righteye")
        {
            IconRighteye.SendMessage("end");
            IconRighteyecheck = true;
        }

        else if (type == "Rightfoot")
        {
            IconRightfoot.SendMessage("end");
            IconRightfootcheck = true;
        }

        else if (type == "Rightshoulder")
        {
            IconRightshoulder.SendMessage("end");
            IconRightshouldercheck = true;
        }

        else if (type == "Wall")
        {
            IconWall.SendMessage("end");
            IconWallcheck = true;
        }
    }
}
