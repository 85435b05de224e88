using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Toggles the stamp scroll view up or down. i is true while the view is down, which is also the
/// start state.
/// </summary>
public class Updown : MonoBehaviour
{

    public GameObject objStampView;
    public GameObject tiyoko;
    private bool i = true;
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
        if (i == false)
        {
            tiyoko.SendMessage("checke1");
            // Only the matching bool is set and neither is cleared; resetting them is left to the
            // animator.
            StampScrollViewanimator.SetBool("Scrolldown", true);
            i = true;
        }
        else
        {
            tiyoko.SendMessage("checke0");
            StampScrollViewanimator.SetBool("Scrollup", true);
            i = false;
        }
    }
}
