/*
 * Waits two seconds, slides this object to y 23 over half a second, and then moves it to y 30.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EXPSliderAnime : MonoBehaviour
{


    public GameObject objchiyoko;

    public void play()
    {
        StartCoroutine("IN");
    }


    IEnumerator IN()
    {
        yield return new WaitForSeconds(2);
        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(0, 23, 0), "time", 0.5f));
        // Together with the next wait, the second move starts 2.5 seconds after the first one
        // begins.
        yield return new WaitForSeconds(0.5f);
        
        yield return new WaitForSeconds(2f);
        iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(0, 30, 0), "time", 0.5f));
    }
}
