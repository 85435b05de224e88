using UnityEngine;

/// <summary>
/// Wraps SetActive for UI events; ColliderChange flips the BoxCollider2D on this object, not on
/// obj.
/// </summary>
public class objectON : MonoBehaviour
{

    // ゲームオブジェクト格納
    public GameObject obj;
    private int onoff;

    public void ON()
    {
        obj.SetActive(true);
    }
    public void OFF()
    {
        obj.SetActive(false);
    }
    public void ColliderChange()
    {
        // onoff starts at zero, so the first call enables the collider and the second disables it.
        if (onoff == 0)
        {
            GetComponent<BoxCollider2D>().enabled = true;
            onoff = 1;
        }
        else
        {
            GetComponent<BoxCollider2D>().enabled = false;
            onoff = 0;
        }
    }
}
