using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CameraDeep : MonoBehaviour
{

    Camera _camera;
    public float Widesize;
    public float Nomalsize;

    /// <summary>
    /// カメラを最初に引く処理
    /// </summary>
    public void CameraWide()
    {
        _camera = GetComponent<Camera>();
        _camera.orthographicSize = Widesize;
        StartCoroutine("WidesizeCoroutine");
    }

    /// <summary>
    /// カメラを最初に引く処理のコルーチン
    /// </summary>
    /// <returns></returns>
    IEnumerator WidesizeCoroutine()
    {
        // Takes 1 off each frame, from Widesize down towards Nomalsize, then ends on Nomalsize.
        for (float i = 1; i < Widesize - Nomalsize; i++)
        {
            _camera.orthographicSize = Widesize - i;
            yield return null;
        }
        CameraNomal();
    }


    /// <summary>
    /// カメラを標準サイズに戻す処理
    /// </summary>
    private void CameraNomal()
    {
        _camera = GetComponent<Camera>();
        _camera.orthographicSize = Nomalsize;
    }


}
