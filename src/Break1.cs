/*
 * Destroys its own GameObject one second after Start, by way of a coroutine started by name.
 */
using System.Collections;
using UnityEngine;

public class Break1 : MonoBehaviour
{
    /// <summary>
    /// 開始直後の処理
    /// </summary>
    void Start()
    {
        StartCoroutine("go");
    }
    IEnumerator go()
    {

        yield return new WaitForSeconds(1);

        Destroy(gameObject);
    }
}
