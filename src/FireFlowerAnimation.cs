/*
 * Spawns firework bursts. A master instance with ON set clones itself at random intervals, and
 * each clone receives MasterOFF, which turns off spawning and master status. Because Unity runs
 * Start later than the SendMessage, each clone's Start sees MasterParticle false. It then places
 * Fire at a random x, raises it to a random y over 3 seconds, and grows Flower to a random size.
 * It fades the SVG out between 3.5 and 5 seconds, and Update destroys the clone after 6 seconds.
 */
using SVGImporter;
using System;
using UnityEngine;

public class FireFlowerAnimation : MonoBehaviour
{
    public GameObject Flower;
    public GameObject Fire;
    public float[] RandamHorizontal;
    public float[] RandamVertical;
    public float[] RandamSize;
    public float[] RandamTime;
    float timeElapsed;
    public bool ON;
    public bool MasterParticle;
    public SVGRenderer svgRenderer;
    public SpriteRenderer LightRenderer;
    void Start()
    {
        if (!MasterParticle)
        {
            // Each Randam array is read as a [min, max] pair, so it needs at least two entries.
            Fire.transform.position = new Vector2(UnityEngine.Random.Range(RandamHorizontal[0], RandamHorizontal[1]), Fire.transform.position.y);
            iTween.MoveTo(Fire, iTween.Hash("y", UnityEngine.Random.Range(RandamVertical[0], RandamVertical[1]), "time", 3));

            float Randamsize = UnityEngine.Random.Range(RandamSize[0], RandamSize[1]);
            iTween.ScaleTo(Flower, iTween.Hash("x", Randamsize, "y", Randamsize, "time",1 , "delay",3f,"easetype","easeOutExpo"));
            iTween.ValueTo(gameObject, iTween.Hash("from", 1, "to", 0, "time", 1.5, "delay", 3.5f, "onupdate", "ValueChange"));
        }
    }
    void ValueChange(float alpha)
    {
        svgRenderer.color = new Color(1, 1, 1, alpha);
        
    }
    void ValueChangeLight(float alpha)
    {
        LightRenderer.color = new Color(1, 1, 1, alpha);
    }
    // Update is called once per frame
    void Update()
    {
        if (ON) { 
            timeElapsed += Time.deltaTime;
        // A new threshold is drawn every frame, so the wait is shorter than a single draw would
        // suggest. For example, with a range of 1 to 3, at 1.5 seconds elapsed each frame has a
        // 25% chance to spawn.
        if (timeElapsed>=UnityEngine.Random.Range(RandamTime[0],RandamTime[1])) {
                GameObject obj = Instantiate(this.gameObject);
                obj.SetActive(true);
                // Sent right after the clone is activated, before its Start, so the clone never
                // spawns clones of its own.
                obj.SendMessage("MasterOFF");
                timeElapsed = 0;
        }
        }
        if (!MasterParticle)
        {
            timeElapsed += Time.deltaTime;
            if (timeElapsed >= 6)
            {
                Destroy(this.gameObject);
            }
        }
    }
    /// <summary>
    /// Flips spawning on or off and keeps timeElapsed, so spawning resumes from the time already
    /// counted.
    /// </summary>
    public void ONchange()
    {
        if (ON)
        {
            ON = false;
        }
        else
        {
            ON = true;
        }
    }       
    public void MasterOFF()
    {
        MasterParticle = false;
        ON = false;
    }
}
