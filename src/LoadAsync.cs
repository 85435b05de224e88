/*
 * Runs the title screen. Start loads the named scene additively and holds back its activation,
 * Update shows the start text once loading reaches 0.9, and the language choice slides in after
 * any key or touch. Choosing Japanese or English saves the choice, plays a sound and fades the
 * wall in. It then destroys the title objects and lets the loaded scene activate.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using SVGImporter;
using DG.Tweening;

public class LoadAsync : MonoBehaviour
{

    public GameObject TextObject;
    public GameObject TextObj;
    public GameObject Textja;
    public GameObject Texten;
    private Animator TextAnimator;
    private Animator LoadingGifAnimator;
    private Animator LoadedGifAnimator;
    public AudioSource audioSource;
    public SVGRenderer LoadWall;
    AsyncOperation async;

    public string SceneName;
    /// <summary>
    /// Makes the start text trigger fire only once.
    /// </summary>
    private bool i = false;


    void Start()
    {
        // The AudioSource is added and then fetched, so whatever audioSource held from the
        // inspector is replaced.
        gameObject.AddComponent<AudioSource>();
        audioSource = gameObject.GetComponent<AudioSource>();
        audioSource.clip = (AudioClip)Resources.Load("MUSIC/SE/HP");
        TextAnimator = TextObject.GetComponent<Animator>();
        async = SceneManager.LoadSceneAsync(SceneName, LoadSceneMode.Additive);
        // While activation is held back, progress stops at 0.9. Update therefore tests for 0.9,
        // not 1.
        async.allowSceneActivation = false;
        StartCoroutine("LoadSceneCoroutine");
    }

    void Update()
    {
        if (async.progress >= 0.9f && i == false)
        {
            TextAnimator.SetBool("start", true);
            i = true;
        }
    }

    // 何かタッチしたら言語選択の表示を出すコルーチン
    private IEnumerator LoadSceneCoroutine()
    {
        // Checks once per frame. anyKeyDown is true in the frame a key or mouse button is first
        // pressed.
        while (!Input.anyKeyDown)
        {
            yield return 0;
        }

        TextObj.GetComponent<RectTransform>().DOAnchorPos(new Vector2(0, 0), 0.3f).SetEase(Ease.OutQuart);
    }


    public void Startja()
    {
        PlayerPrefs.SetString("Language", "ja");
        StartCoroutine("StartScene");
    }

    /// <summary>
    /// 英語処理
    /// </summary>
    public void Starten()
    {
        PlayerPrefs.SetString("Language", "en");
        StartCoroutine("StartScene");
    }

    /// <summary>
    /// 各スタートから処理を行います。Languageナンバーを切り替え
    /// 言語処理を切り替える。
    /// </summary>
    /// <returns></returns>
    private IEnumerator StartScene()
    {
        audioSource.Play();
        // Both option colliders are switched off as soon as a language is chosen.
        Textja.GetComponent<BoxCollider2D>().enabled = false;
        Texten.GetComponent<BoxCollider2D>().enabled = false;
        iTween.ValueTo(gameObject, iTween.Hash("from", 0.0f, "to", 1.0f, "time", 0.5f, "onupdate", "SetValue"));
        yield return new WaitForSeconds(1f);
        // End destroys this object, but the destroy happens at the end of the frame, so the next
        // line still runs and lets the scene activate.
        gameObject.SendMessage("End");
        async.allowSceneActivation = true;

    }
    /// <summary>
    /// タイトルの終了処理。壁で覆われたタイトルの表示物を片付ける
    /// </summary>
    private void End()
    {
        Destroy(TextObject);
        Destroy(TextObj);
        Destroy(LoadWall.gameObject);
        Destroy(gameObject);
    }

    /// <summary>
    /// 壁画像の透明度処理
    /// </summary>
    /// <param name="alpha">透明度に使う数値（0〜1）</param>
    private void SetValue(float alpha)
    {
        this.LoadWall.color = new Color(1f, 1f, 1f, alpha);
    }

}
