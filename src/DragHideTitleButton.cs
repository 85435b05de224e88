using UnityEngine;
using DG.Tweening;

public class DragHideTitleButton : MonoBehaviour
{

    private RectTransform rect;
    // Start is called before the first frame update
    void Start()
    {
        rect = gameObject.GetComponent<RectTransform>();
    }


    /// <summary>
    /// ドラッグした時に定位置から出る処理
    /// </summary>
    public void DragHideON()
    {
        // Both moves take 0.2 seconds and differ only in x, -150 versus 150.
        rect.DOAnchorPos(new Vector2(-150, -150), 0.2f);
    }

    /// <summary>
    /// ドラッグを離したときに定位置に戻る
    /// </summary>
    public void DragHideOFF()
    {
        rect.DOAnchorPos(new Vector2(150, -150), 0.2f);
    }
}
