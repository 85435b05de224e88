/*
 * move waits one second in a coroutine, then moves this object 50 units down; each call queues
 * another move.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class tiyokomove : MonoBehaviour
{

    public void move()
    {
        StartCoroutine("go");
    }
    IEnumerator go()
    {
        //X秒待機する
        yield return new WaitForSeconds(1);

        transform.position += new Vector3(0, -50, 0);
    }
}
