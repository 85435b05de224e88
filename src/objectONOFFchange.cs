/*
 * Switches obj active with change, ON and OFF, keeping select in step: change turns obj on when
 * select is 0 and off for any other value.
 */
using UnityEngine;

public class objectONOFFchange : MonoBehaviour
{

    public int select;
    // ゲームオブジェクト格納
    public GameObject obj;

    public void change()
    {
        if (select == 0)
        {
            obj.SetActive(true);
            select = 1;
        }
        else
        {
            obj.SetActive(false);
            select = 0;
        }
    }

    public void OFF()
    {
        obj.SetActive(false);
        select = 0;
    }

    public void ON()
    {
        obj.SetActive(true);
        select = 1;
    }
}
