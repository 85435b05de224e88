/*
 * Drives a character Animator with random motions by setting a randomly chosen Animator bool to
 * true. It plays a random start motion at Start and an optional two-step tap sequence for a title
 * screen. While Startcheck is on, it plays idle motions after a period without input, and it plays
 * tap motions gated by Can and a two-second cooldown. The motion name arrays must be non-empty.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EventMotion: MonoBehaviour
{
    public float time;
    public float Motiontime = 0.0f;
    public GameObject tiyokobj;
    private Animator tiyokoanimator;
    public int Motiontype;
    public int Startmtype;
    public AudioSource audioSource;
    public string[] RandumMotion;
    public string[] StartMotion;
    public string[] TapMotion;
    public bool Startcheck;
    public bool Can;
    public bool Waitok = true;
    public bool TitleTiyoko;

    // Start is called before the first frame update
    void Start()
    {


        tiyokoanimator = tiyokobj.GetComponent<Animator>();
        Startmtype = Random.Range(0, StartMotion.Length);
        tiyokoanimator.SetBool(StartMotion[Startmtype], true);

        if (TitleTiyoko == true)
        {
            StartCoroutine(TitleMotion());
        }
    }

    IEnumerator TitleMotion()
    {
        // Integer Random.Range excludes the upper bound, so this waits 3 or 4 seconds;
        // Random.Range(1, 1) below returns 1, which makes a fixed one-second wait.
        yield return new WaitForSeconds(Random.Range(3,5));
        tiyokoanimator.SetBool(TapMotion[Random.Range(0, TapMotion.Length)], true);
        yield return new WaitForSeconds(Random.Range(1, 1));
        tiyokoanimator.SetBool(TapMotion[Random.Range(0, TapMotion.Length)], true);
    }
    void Update()
    {
        if (Startcheck == true)
        {
            time += Time.deltaTime;
            // Motiontime is the idle delay in seconds. Holding the left mouse button or scrolling
            // resets time below, so an idle motion plays only after that long without such input.
            if (time >= Motiontime)
            {
                Motiontype = Random.Range(0, RandumMotion.Length);
                tiyokoanimator.SetBool(RandumMotion[Motiontype], true);
                time = 0.0f;
            }

            if (Input.GetMouseButton(0))
            {
                time = 0.0f;
            }
            if (Input.GetAxis("Mouse ScrollWheel") != 0)
            {
                time = 0.0f;
            }
        }
    }

    public void boolchange() {
        Startcheck = true;
    }

    public void boolfalse() {
        Startcheck = false;
    }

    public void Tap() {
        if (Can == true)        
            if (Waitok == true) {
                audioSource.Play();
                Motiontype = Random.Range(0, TapMotion.Length);
                tiyokoanimator.SetBool(TapMotion[Motiontype], true);
                // The coroutine runs up to its first yield at once, so Waitok is already false
                // before Tap returns, and any further tap within 2 seconds is ignored.
                StartCoroutine("wait");
            }
    }

    IEnumerator wait() {
        Waitok = false;
        yield return new WaitForSeconds(2.0f);
        Waitok = true;
    }
    public void Cantrue() {
        Can = true;
    }
    public void Canfalse() {
        Can = false;
    }
}
