/*
 * move2 moves this object 50 units down at once, then a coroutine moves it back up after one
 * second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class tiyokomove2 : MonoBehaviour
{

    public void move2()
    {
        transform.position += new Vector3(0, -50, 0);
        StartCoroutine("go");
    }

    IEnumerator go()
    {

        //X秒待機する
        yield return new WaitForSeconds(1);

        transform.position += new Vector3(0, 50, 0);
    }
}
