using UnityEngine;

/// <summary>
/// Gives the object a punch-scale bounce with the x, y and time set in the Inspector.
/// </summary>
public class Button : MonoBehaviour
{
    public float time;
    public float x;
    public float y;
    // Start is called before the first frame update
    void Start()
    {
        
    }
    public void Move()
    {
        iTween.PunchScale(
            gameObject,
            iTween.Hash("x", x, "y", y, "delay", 0, "time", time)
            );
    }
}
