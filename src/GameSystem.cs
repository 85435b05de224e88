using UnityEngine;

/// <summary>
/// On release, this object moves to the origin and every other collider there is pushed to y -25.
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
        Collider2D[] hit = Physics2D.OverlapPointAll(transform.position);

        foreach (Collider2D collider in hit)
        {
            if (!collider.gameObject.Equals(ClickObj))
            {
                collider.gameObject.transform.position = new Vector2(0, -25);
            }
        }
    }


}
