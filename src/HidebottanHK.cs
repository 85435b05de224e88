/*
 * Toggles the help button object each time MoveReturn is called and records its state in onoff.
 * ToglleReturn forces it hidden.
 */
using UnityEngine;

public class HidebottanHK : MonoBehaviour
{
    public GameObject hidebottanHK;
    /// <summary>
    /// Set to 0 when MoveReturn or ToglleReturn hides the object and to 1 when MoveReturn shows it.
    /// On and Off leave it unchanged.
    /// </summary>
    public int onoff = 0;



    /// <summary>
    /// ヘルプ移動時の起動
    /// </summary>
    public void MoveReturn()
    {
        if (onoff == 0)
        {
            hidebottanHK.SetActive(true);
            onoff = 1;
        }
        else
        {
            hidebottanHK.SetActive(false);
            onoff = 0;
        }
    }
    
    /// <summary>
    /// ヘルプボタンの返還処理
    /// </summary>
    public void ToglleReturn()
    {
        hidebottanHK.SetActive(false);
        onoff = 0;
    }
    /// <summary>
    /// ヘルプON
    /// </summary>
    public void On()
    {
        hidebottanHK.SetActive(true);
    }
    /// <summary>
    /// ヘルプOff
    /// </summary>
    public void Off()
    {
        hidebottanHK.SetActive(false);
    }
}
