/*
 * Destroys its own GameObject one second after DestroyNutoral is called, and each call starts
 * another timer.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class breakNutoral : MonoBehaviour {

    public void DestroyNutoral () {
        StartCoroutine("go");
    }

    IEnumerator go()
    {

        yield return new WaitForSeconds(1);

        Destroy(gameObject);
    }
}
