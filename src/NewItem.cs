/*
 * Pops an item icon in after a delay that grows with its index. The icon scales up from zero, its
 * SVG fades in, and its child particle system is switched on.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SVGImporter;

public class NewItem : MonoBehaviour
{
    SVGRenderer svgRenderer;

    // Start is called before the first frame update
    void Start()
    {
        svgRenderer = GetComponent<SVGRenderer>();
    }


    /// <summary>
    /// アイテムナンバーの最初に表示される時に起動する処理
    /// </summary>
    /// <param name="i">アイテムナンバー</param>
    public void playanime(int i)
    {
        StartCoroutine("anime", (i));
    }

    IEnumerator anime(int i)
    {
        // Index 3 waits 0.6 seconds, so items appear in order 0.2 seconds apart.
        yield return new WaitForSeconds(0.2f * i);
        iTween.ScaleFrom(gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.3f));
        iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", 1, "time", 0.2f, "onupdate", "ValueChange"));

        // The child must be named exactly Particle System.
        GameObject child = transform.Find("Particle System").gameObject;
        child.SetActive(true);
    }

    private void ValueChange(float alpha)
    {
        svgRenderer.color = new Color(255, 255, 255, alpha);
    }
}
