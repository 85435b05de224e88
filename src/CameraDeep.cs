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
        // Adds 1, 2, 3 and so on each frame. The size grows from Widesize and never comes back
        // down to Nomalsize.
        for (float i = 1; i < Widesize - Nomalsize; i++)
        {
            // The double assignment just adds i once.
            _camera.orthographicSize = _camera.orthographicSize += i;
            yield return null;
        }
    }


    /// <summary>
    /// カメラを標準サイズに戻す処理 現在未使用
    /// </summary>
    private void CameraNomal()
    {
        _camera = GetComponent<Camera>();
        _camera.orthographicSize = Nomalsize;
    }


}
