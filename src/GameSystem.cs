using UnityEngine;

/// <summary>
/// On release, this object moves to the origin and every other collider at the screen's bottom-left
/// corner is pushed to y -25.
/// </summary>
public class GameSystem : MonoBehaviour
{
    public GameObject ClickObj;

    void Start()
    {

    }

    void Update()
    { }


    private void OnMouseUp()
    {
        transform.position = new Vector2(0, 0);
        // Screen point (0,0) is the bottom-left corner, not this object's position.
        Collider2D[] hit = Physics2D.OverlapPointAll(Camera.main.ScreenToWorldPoint(new Vector2(0, 0)));

        foreach (Collider2D collider in hit)
        {
            if (!collider.gameObject.Equals(ClickObj))
            {
                collider.gameObject.transform.position = new Vector2(0, -25);
            }
        }
    }


}
