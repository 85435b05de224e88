using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Toggles the stamp scroll view up or down. down is true while the view is down, which is also
/// the start state.
/// </summary>
public class Updown : MonoBehaviour
{

    public GameObject objStampView;
    public GameObject tiyoko;
    private bool down = true;
    private Animator StampScrollViewanimator;
    // Use this for initialization
    void Start()
    {
        StampScrollViewanimator = objStampView.GetComponent<Animator>();
    }

    /// <summary>
    /// ListtoggleのON/OFF時に起動、タブのスクロールビューの上下を制御する
    /// </summary>
    public void change()
    {
        if (down == false)
        {
            tiyoko.SendMessage("checke1");
            // The matching bool is set and the other one cleared.
            StampScrollViewanimator.SetBool("Scrolldown", true);
            StampScrollViewanimator.SetBool("Scrollup", false);
            down = true;
        }
        else
        {
            tiyoko.SendMessage("checke0");
            StampScrollViewanimator.SetBool("Scrollup", true);
            StampScrollViewanimator.SetBool("Scrolldown", false);
            down = false;
        }
    }
}
