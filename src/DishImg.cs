using UnityEngine;
using DG.Tweening;

/// <summary>
/// Slides the dish between x -150 and x 150 at y -150 while a drag hides it.
/// </summary>
public class DishImg : MonoBehaviour
{
    RectTransform rect;
    // Start is called before the first frame update
    void Start()
    {
        // The tweens use the cached rect, so they must not run before Start.
        rect = gameObject.GetComponent<RectTransform>();
    }
    public void DragHideON() {

        rect.DOAnchorPos(new Vector2(-150, -150), 0.2f);
    }
    public void DragHideOFF() {
        rect.DOAnchorPos(new Vector2(150, -150), 0.2f);
    }
}
