/*
 * Each frame moves this RectTransform 10 units along local y and turns it pi degrees clockwise, so
 * its speed follows the frame rate.
 */
using UnityEngine;

public class test : MonoBehaviour
{
    //egg
    private RectTransform rect_transform;

    private void Start()
    {
        rect_transform = GetComponent<RectTransform>();
    }

    private void Update()
    {
        //平行移動
        rect_transform.Translate(new Vector3(0, 10, 0));
        //回転
        rect_transform.Rotate(new Vector3(0, 0, -Mathf.PI));
    }
}
