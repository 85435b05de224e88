/*
 * Shows the band object and hides it again after 1, 0.6 or 4.5 seconds, or shows and hides it at
 * once through On and Off. Each timed method starts its own coroutine. If one starts while another
 * is still waiting, the earlier one still hides the band when its own wait ends, which can be
 * before the later wait finishes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HideHK : MonoBehaviour
{
    public GameObject objHideHK;

    /// <summary>
    /// 帯を1秒間表示する
    /// </summary>
    public void MoveReturnharf()
    {
        // The coroutine is started by its name as a string, so renaming goharf means changing this
        // string too.
        StartCoroutine("goharf");

    }

    /// <summary>
    /// 帯を1秒間表示するコルーチン
    /// </summary>
    private IEnumerator goharf()
    {
        objHideHK.SetActive(true);
        yield return new WaitForSeconds(1f);
        objHideHK.SetActive(false);

    }

    /// <summary>
    /// 帯を0.6秒間表示する
    /// </summary>
    public void MoveReturn()
    {
        StartCoroutine("go");

    }
    /// <summary>
    /// 帯を0.6秒間表示するコルーチン
    /// </summary>
    private IEnumerator go()
    {
        objHideHK.SetActive(true);
        yield return new WaitForSeconds(0.6f);
        objHideHK.SetActive(false);

    }
    /// <summary>
    /// 帯を4.5秒間表示する
    /// </summary>
    public void MoveReturnlong()
    {
        StartCoroutine("golong");

    }
    /// <summary>
    /// 帯を4.5秒間表示するコルーチン
    /// </summary>
    private IEnumerator golong()
    {
        objHideHK.SetActive(true);
        yield return new WaitForSeconds(4.5f);
        objHideHK.SetActive(false);

    }

    /// <summary>
    /// 帯を表示する
    /// </summary>
    public void On()
    {
        objHideHK.SetActive(true);
    }
    /// <summary>
    /// 帯を隠す
    /// </summary>
    public void Off()
    {
        objHideHK.SetActive(false);
    }
}
