/*
 * Flips a static flag between 1 and 0 and shows or hides the foot, eye, arm and shoulder objects
 * to match. ReturnBoth reads the flag.
 */
using UnityEngine;

public class Bbothchange : MonoBehaviour
{

    /// <summary>
    /// Static, so every instance shares one value. It starts at 1, the value that goes with the
    /// four objects shown.
    /// </summary>
    public static int Both = 1;

    // Flagchange、自動処理も同時に行う
    public void Bothchange()
    {
        if (Both == 0)
        {
            Both = 1;
            footImage.SetActive(true);
            eyeImage.SetActive(true);
            armImage.SetActive(true);
            shoulderImage.SetActive(true);
        }
        else
        {

            Both = 0;
            footImage.SetActive(false);
            eyeImage.SetActive(false);
            armImage.SetActive(false);
            shoulderImage.SetActive(false);
        }

    }


    // Bothの発生処理。
    public static int ReturnBoth()
    {
        return Both;
    }

    public GameObject footImage;
    public GameObject eyeImage;
    public GameObject armImage;
    public GameObject shoulderImage;
}
