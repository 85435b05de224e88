/*
 * Runs scripted, skippable speech sequences that introduce the title screen, the dress-up tab, the
 * stamp tab and the photo-filter tab, plus an update notice and an event greeting, each in a
 * Japanese and an English variant. Start picks one entry sequence from PlayerPrefs flags and the
 * stored game version; the other sequences are started from outside through small public wrappers
 * that only call StartCoroutine. Most sequences follow one pattern: freeze the character through
 * SendMessage, tween it into place, fade in a dark overlay through ValueChange, then show lines
 * one at a time while a marker is parented to the UI element being explained, and finally undo the
 * freeze. All coroutines share the time field, the marker object and whichever text object Start
 * left alive.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System.Text;
using DG;
using SVGImporter;

/// <summary>
/// The GameObject carrying this component must also have a BoxCollider2D, because every sequence
/// switches one on at its start and off at its end through GetComponent on this object; without it
/// that line throws NullReferenceException and the coroutine stops where it is.
/// </summary>
public class Tutorialing : MonoBehaviour
{

    //このゲームのバージョン　最新にする
    [Header("----ゲームバージョン----")]
    public float NewVersion;

    //ゲームのバージョンが変わったらゲームを再ダウンロードしたプレイヤーは最新のバージョン情報をセットするまでチュートリアルが出ない
    public float OldVersion;

    //ちょこちゃんオブジェクト
    public GameObject objTiyoko;
    //元祖ちよこオブジェクト
    public GameObject nyuTiyoko;
    //テキストウインドウ
    public GameObject text;
    //日本語の台詞１
    public GameObject talkja;
    //日本語の台詞２
    public GameObject talken;

    //----ゲームの情報----
    //スタンプオブジェクト
    public GameObject StampMG;
    //スクリーンショット撮影ボタン
    public GameObject ScreenshotButton;

    //----チュートリアル画面----
    //チュートリアル対象個所にくっつけて表示させるマークのオブジェクト
    public GameObject TutorialMark;
    //アクセサリタブの位置
    public GameObject TabAccessorie;
    //きせがえのリスト場所
    public GameObject Content;
    //きせがえのタイプ別場所初期値
    public GameObject ContentType;
    //きせがえアクセサリオブジェクト
    public GameObject objAccessorie;
    //きせがえセットアップボタンのオブジェクト
    public GameObject SETUpButton;
    //スタンププレファブの場所
    public GameObject StampPrefabs;
    //スタンプInputFieldオブジェクト
    public GameObject InputField;
    //最前に移動させるボタンのオブジェクト
    public GameObject Layerupbuttom;
    //操作ボタンのオブジェクト
    public GameObject ControlButton;
    //でざいんのリセットボタンリセット
    public GameObject StampResetbuttom;
    //ブルームタブのオブジェクト
    public GameObject Bloom;
    //固定ボタンのオブジェクト
    public GameObject FixedButton;
    //編集タブ
    public GameObject Edittab;
    //暗くする
    public GameObject TutorialDark;
    //きせがえタイプスクロール
    public GameObject DresssupTypeScrollView;
    //きせがえパーツスクロール
    public GameObject DresssupPartTab;
    //きせがえスクロールバー
    public GameObject DresssupScrollbarHorizontal;
    //スタンプスクロール
    public GameObject StampScrollView;
    //スタンプスクロールバー
    public GameObject StampScrollbarHorizontal;
    //画像エフェクトスクロール
    public GameObject EffectScrollView;
    //画像エフェクトスクロールバー
    public GameObject EffectScrollbarHorizontal;

    //UIHIDEボタン
    public GameObject UIHIDEButtom;

    //クレジット、広告、ヒントボタン
    public GameObject CreditButton;

    //ポーズ固定　たまに解除できないバグを通知してきた人用の対処方法機能
    public GameObject PoseFixed;

    //暗くする砦
    SVGImporter.SVGRenderer svgRenderer;

    /// <summary>
    /// Only the Talk booleans are set on this Animator, always to true and never back to false
    /// here, so later sequences set them on top of whatever earlier ones left set.
    /// </summary>
    Animator TiyokoAnimator;

    //チュートリアルメッセージ
    public string[] TutorialMessage0en;
    /// <summary>
    /// The line arrays are read with fixed indices, so each inspector array must reach the highest
    /// index used. TutorialMessage1en needs at least 5 entries, because its last bubble joins
    /// entries 3 and 4. A shorter array throws IndexOutOfRangeException mid-sequence, which stops
    /// the coroutine with the overlay still dark and the character still frozen.
    /// </summary>
    public string[] TutorialMessage1en;
    /// <summary>
    /// The English stamp sequence joins pairs with "\r\n" into single bubbles. Its five bubbles
    /// read entries 0, 1+2, 3+4, 5 and 6+7, so the array needs at least 8 entries.
    /// </summary>
    public string[] TutorialMessage2en;
    /// <summary>
    /// The English photo sequence reads entries 0+1, 2, 3+4 and 5+6 in four bubbles, so the array
    /// needs at least 7 entries.
    /// </summary>
    public string[] TutorialMessage3en;
    /// <summary>
    /// The Japanese title sequence shows six separate bubbles from entries 0 through 5, so the
    /// array needs at least 6 entries.
    /// </summary>
    public string[] TutorialMessage0ja;
    /// <summary>
    /// The Japanese dress-up sequence reads entries 0 through 3, so the array needs at least 4
    /// entries.
    /// </summary>
    public string[] TutorialMessage1ja;
    /// <summary>
    /// The Japanese stamp sequence reads entries 0 through 4, so the array needs at least 5
    /// entries.
    /// </summary>
    public string[] TutorialMessage2ja;
    /// <summary>
    /// The Japanese photo sequence reads entries 0 through 3, so the array needs at least 4
    /// entries.
    /// </summary>
    public string[] TutorialMessage3ja;
    //マイちよこのメッセージリスト
    public string[] MYTiyokoMessageen;
    public string[] MYTiyokoMessageja;
    /// <summary>
    /// The English update notice reads entries 0, 1+2 and 3, so the array needs at least 4 entries.
    /// </summary>
    public string[] NewUpdateMessageen;
    /// <summary>
    /// The Japanese update notice reads entries 0, 1 and 2, so the array needs at least 3 entries.
    /// </summary>
    public string[] NewUpdateMessageja;

    //チュートリアルスキップの時間
    float time;

    /// <summary>
    /// Start overwrites this from the PlayerPrefs key "Language", so an inspector value does not
    /// survive Start. Every branch compares it with exactly "ja" or "en". With any other value
    /// Start destroys talkja, and the tab sequences and the update notice run neither branch.
    /// </summary>
    public string deviceLanguage;

    //イベントON？
    public bool EventsON;
    /// <summary>
    /// Used directly as a PlayerPrefs key. Start shows the event greeting only while EventsON is
    /// set and this key is absent, and TutorialtypeMYTiyoko writes the key once the greeting has
    /// run.
    /// </summary>
    public string EventsName;
    /// <summary>
    /// Exactly one entry sequence is chosen per scene start: the title tutorial if the current
    /// language's flag is missing; otherwise the event greeting if it is enabled and unseen;
    /// otherwise the version check. Only the event greeting chains into the version check
    /// afterwards. A launch that shows the title tutorial therefore never shows the update notice,
    /// and because the version is saved here first, the next launch of the same version does not
    /// show it either.
    /// </summary>
    void Start()
    {
        // The Animator is on nyuTiyoko, while all tweens and character messages go to objTiyoko,
        // so the two fields must point at the objects holding those respective parts.
        TiyokoAnimator = nyuTiyoko.GetComponent<Animator>();
        // Cached once so ValueChange can recolour the overlay on every tween update. ValueChange
        // throws if TutorialDark has no SVGRenderer.
        svgRenderer = TutorialDark.GetComponent<SVGRenderer>();
        // This read must come before the write below, so OldVersion holds the version from the
        // previous launch. For example, if 1.2 is stored and NewVersion is 1.3, OldVersion becomes
        // 1.2 and 1.3 is saved. The update check then passes, and the next launch reads 1.3 and
        // shows nothing. PlayerPrefs.GetFloat returns 0 when the key has never been written.
        OldVersion = PlayerPrefs.GetFloat("OldVersion");
        // Saving right away means the update notice is offered only on the first start of a new
        // version. If the app closes during the notice, the next launch already finds the new
        // version stored and does not replay it.
        PlayerPrefs.SetFloat("OldVersion", NewVersion);
        // Whatever this key holds decides which text object survives below and which branch every
        // sequence takes for the rest of the scene.
        deviceLanguage = PlayerPrefs.GetString("Language");
        if (deviceLanguage == "ja")
        {
            // Only one text object survives. Later code touches the other only on branches guarded
            // by the opposite language, and reading a destroyed object throws
            // MissingReferenceException.
            Destroy(talken);
        }
        else
        {
            // Every value other than "ja" lands here, so talkja is removed even for language
            // values that no sequence handles.
            Destroy(talkja);
        }
        // && binds tighter than ||, so this reads as (no "TitleTutorial" key and Japanese) or (no
        // "TitleTutorial en" key and English). Each language has its own flag, so a player who
        // finished the Japanese title tutorial and then switches to English sees it again in
        // English.
        if (PlayerPrefs.HasKey("TitleTutorial") == false && deviceLanguage == "ja" || PlayerPrefs.HasKey("TitleTutorial en") == false && deviceLanguage == "en") {
            //スタート時のチュートリアル
            StartCoroutine(Tutorialtype0());
        }
        else if (EventsON && PlayerPrefs.HasKey(EventsName) == false)
        {

            // The greeting calls NewUpdateTutorial itself when it finishes, so an update notice
            // can still follow it on the same launch.
            MYTiyokoEventsTutorial();
        }
        else
        {
            // Reached once the title tutorial for this language is done and no event is pending.
            // NewUpdateTutorial then decides from the version numbers whether anything runs at
            // all.
            NewUpdateTutorial();
        }
    }

    /// <summary>
    /// Each bubble follows the same rhythm: PopUp, set the text, switch a Talk bool, a fixed wait,
    /// the skip loop, then PopDown and a 0.1 s pause. A bubble nobody touches stays up for about 2
    /// + 5 s before closing. The language's title flag is written only as the very last step, so
    /// leaving the scene mid-sequence replays the whole tutorial on the next start.
    /// </summary>
    IEnumerator Tutorialtype0()
    {
        // Any value other than "ja" takes the English branch, but Start only launches this
        // coroutine when the language is "ja" or "en".
        if (deviceLanguage == "ja")
        {
            //空白押下陰のBox解除
            this.gameObject.GetComponent<BoxCollider2D>().enabled = true;
            //UI非表示
            UIHIDEButtom.SendMessage("TutorialHide");
            //ちよこを移動させる
            objTiyoko.SendMessage("Canfalse");
            // "Canfalse" and "boolfalse" are sent as a pair, and the end of the sequence answers
            // them with "Cantrue" and "boolchange". Every sequence in this class sends both pairs
            // in this same order. SendMessage logs an error if no component on objTiyoko has a
            // method with the exact name.
            objTiyoko.SendMessage("boolfalse");
            // The duration is Time.deltaTime multiplied by 0, which is always 0, so this tween
            // gets no running time. The 2 s wait that follows is what delays the start of the
            // dialogue.
            iTween.MoveTo(objTiyoko, iTween.Hash("position", new Vector3(0, -8f, 0f), "time", Time.deltaTime * 0f, "easeType", iTween.EaseType.easeInOutExpo));

            //ちよこを動かしてからチュートリアルをスタート
            //キャラクター移動時間2秒待ち
            yield return new WaitForSeconds(2f);

            //暗くする
            iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", 0.2, "time", 0.2f, "onupdate", "ValueChange"));

            //フキダシ
            //テキストウインドウ出現アニメーション
            text.SendMessage("PopUp");
            // This is the Japanese branch, so talkja is the text object that survived Start. The
            // TextMesh must be on talkja itself, because GetComponent does not search its
            // children.
            talkja.GetComponent<TextMesh>().text = TutorialMessage0ja[0];

            //お話表情に切り替え
            TiyokoAnimator.SetBool("Talk00", true);
            //キャラクター移動待ち初期値2f
            yield return new WaitForSeconds(2f);

            //台詞が読み終わる時間
            time = 0f;
            //越えたらOK押してない人でも進める
            while (Input.anyKeyDown == false)
            {
                // The while condition is checked before the first yield, so a key press or click
                // in the same frame (Input.anyKeyDown) exits at once. After that, every frame
                // yields first and then checks the touch count and the timer.
                yield return null;
                // touchCount counts fingers currently on the screen, not new taps, so a held
                // finger ends each bubble's loop on its first check. In that case the fixed wait
                // before the loop is the only minimum display time. time grows only after this
                // check, so at 60 fps (deltaTime about 0.0167) it passes 5 after roughly 300
                // frames.
                if (Input.touchCount > 0 || time > 5)
                {
                    break;
                }
                //タイム加算
                time += Time.deltaTime;

            }
            // PopDown runs however the loop ended, whether by key, touch or the 5 s limit.
            text.SendMessage("PopDown");

            //0.1秒待ってから入力
            yield return new WaitForSeconds(0.1f);

            //フキダシ
            //テキストウインドウ出現アニメーション
            text.SendMessage("PopUp");
            // Talk01 is set while Talk00 is still true; this class never clears either bool.
            talkja.GetComponent<TextMesh>().text = TutorialMessage0ja[1];

            //お話表情に切り替え
            TiyokoAnimator.SetBool("Talk01", true);
            //キャラクター移動待ち初期値2f
            yield return new WaitForSeconds(2f);

            //台詞が読み終わる時間
            time = 0f;
            //越えたらOK押してない人でも進める
            while (Input.anyKeyDown == false)
            {
                yield return null;
                if (Input.touchCount > 0 || time > 5)
                {
                    break;
                }
                //タイム加算
                time += Time.deltaTime;

            }
            text.SendMessage("PopDown");

            //0.1秒待ってから入力
            yield return new WaitForSeconds(0.1f);

            //フキダシ
            //テキストウインドウ出現アニメーション
            text.SendMessage("PopUp");
            // Talk03 is set here and again on the fifth bubble. Setting a bool that is already
            // true changes nothing in the Animator parameters.
            talkja.GetComponent<TextMesh>().text = TutorialMessage0ja[2];

            //お話表情に切り替え
            TiyokoAnimator.SetBool("Talk03", true);
            //キャラクター移動待ち初期値2f
            yield return new WaitForSeconds(2f);

            //台詞が読み終わる時間
            time = 0f;
            //越えたらOK押してない人でも進める
            while (Input.anyKeyDown == false)
            {
                yield return null;
                if (Input.touchCount > 0 || time > 5)
                {
                    break;
                }
                //タイム加算
                time += Time.deltaTime;

            }
            text.SendMessage("PopDown");

            //0.1秒待ってから入力
            yield return new WaitForSeconds(0.1f);

            //フキダシ
            //テキストウインドウ出現アニメーション
            text.SendMessage("PopUp");
            // The fourth Japanese bubble, entry 3.
            talkja.GetComponent<TextMesh>().text = TutorialMessage0ja[3];

            //お話表情に切り替え
            TiyokoAnimator.SetBool("Talk02", true);
            //キャラクター移動待ち初期値2f
            yield return new WaitForSeconds(2f);

            //台詞が読み終わる時間
            time = 0f;
            //越えたらOK押してない人でも進める
            while (Input.anyKeyDown == false)
            {
                yield return null;
                if (Input.touchCount > 0 || time > 5)
                {
                    break;
                }
                //タイム加算
                time += Time.deltaTime;

            }
            text.SendMessage("PopDown");

            //0.1秒待ってから入力
            yield return new WaitForSeconds(0.1f);

            //フキダシ
            //テキストウインドウ出現アニメーション
            text.SendMessage("PopUp");
            // The fifth Japanese bubble, entry 4.
            talkja.GetComponent<TextMesh>().text = TutorialMessage0ja[4];

            //お話表情に切り替え
            TiyokoAnimator.SetBool("Talk03", true);
            //キャラクター移動待ち初期値2f
            yield return new WaitForSeconds(2f);

            //台詞が読み終わる時間
            time = 0f;
            //越えたらOK押してない人でも進める
            while (Input.anyKeyDown == false)
            {
                yield return null;
                if (Input.touchCount > 0 || time > 5)
                {
                    break;
                }
                //タイム加算
                time += Time.deltaTime;

            }
            text.SendMessage("PopDown");

            //0.1秒待ってから入力
            yield return new WaitForSeconds(0.1f);

            //フキダシ
            //テキストウインドウ出現アニメーション
            text.SendMessage("PopUp");
            // The sixth and last Japanese bubble. Before its wait, the screenshot button's
            // collider is switched off and ScreenshotButtomUp is sent, and the wait is 2.3 s
            // instead of 2 s.
            talkja.GetComponent<TextMesh>().text = TutorialMessage0ja[5];

            //お話表情に切り替え
            TiyokoAnimator.SetBool("Talk04", true);

            //キャラ以外を選択出来ない不具合対策(ちよこが動き終わる前に押すと選択できるバグ)
            ScreenshotButton.GetComponent<BoxCollider2D>().enabled = false;
            //スクリーンショットボタン下に移動
            UIHIDEButtom.SendMessage("ScreenshotButtomUp");

            //キャラクター移動待ち
            yield return new WaitForSeconds(2.3f);

            //台詞が読み終わる時間
            time = 0f;
            //越えたらOK押してない人でも進める
            while (Input.anyKeyDown == false)
            {
                yield return null;
                if (Input.touchCount > 0 || time > 5)
                {
                    break;
                }
                //タイム加算
                time += Time.deltaTime;

            }
            // After the final bubble the overlay fades from 0.2 back to 0 over 0.2 s, and the
            // character is tweened to (0, -4.8, 0) over 0.4 s.
            text.SendMessage("PopDown");


            //暗くする終了
            iTween.ValueTo(gameObject, iTween.Hash("from", 0.2f, "to", 0, "time", 0.2f, "onupdate", "ValueChange"));

            //ちよこ動かす
            iTween.MoveTo(objTiyoko, iTween.Hash("position", new Vector3(0f, -4.8f, 0f), "time", 0.4f, "easeType", iTween.EaseType.easeInOutExpo));

            //カメラを動かすまで
            yield return new WaitForSeconds(0.1f);

            //現実に戻す
            objTiyoko.SendMessage("Cantrue");
            // Control is handed back only 0.1 s into the 0.4 s move, so Cantrue and boolchange
            // arrive while the character is still travelling.
            objTiyoko.SendMessage("boolchange");
            //スクリーンショットボタン元の場所に移動
            UIHIDEButtom.SendMessage("ScreenshotUp");

            // Turns the screenshot collider back on after its button has been sent back with
            // ScreenshotUp; it was switched off before the last bubble.
            ScreenshotButton.GetComponent<BoxCollider2D>().enabled = true;
            //空白押下陰のBox解除
            this.gameObject.GetComponent<BoxCollider2D>().enabled = false;

            //おわり
            PlayerPrefs.SetString("TitleTutorial", "1");
        }
        else
        {
            //空白押下陰のBox解除
            this.gameObject.GetComponent<BoxCollider2D>().enabled = true;
            //UI非表示
            UIHIDEButtom.SendMessage("TutorialHide");
            //ちよこを移動させる
            objTiyoko.SendMessage("Canfalse");
            objTiyoko.SendMessage("boolfalse");
            // Same zero-duration move as the Japanese branch: Time.deltaTime times 0 is 0.
            iTween.MoveTo(objTiyoko, iTween.Hash("position", new Vector3(0, -8f, 0f), "time", Time.deltaTime * 0f, "easeType", iTween.EaseType.easeInOutExpo));

            //ちよこを動かしてからチュートリアルをスタート
            //キャラクター移動時間2秒待ち
            yield return new WaitForSeconds(2f);

            //暗くする
            iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", 0.2, "time", 0.2f, "onupdate", "ValueChange"));

            //フキダシ
            //テキストウインドウ出現アニメーション
            text.SendMessage("PopUp");
            // The English branch needs TutorialMessage0en to have at least 6 entries. It shows
            // four bubbles that read entries 0, 1, 2+3 and 4+5.
            talken.GetComponent<TextMesh>().text = TutorialMessage0en[0];

            //お話表情に切り替え
            TiyokoAnimator.SetBool("Talk00", true);
            //キャラクター移動待ち初期値2f
            yield return new WaitForSeconds(2f);

            //台詞が読み終わる時間
            time = 0f;
            //越えたらOK押してない人でも進める
            while (Input.anyKeyDown == false)
            {
                yield return null;
                if (Input.touchCount > 0 || time > 5)
                {
                    break;
                }
                //タイム加算
                time += Time.deltaTime;

            }
            text.SendMessage("PopDown");

            //0.1秒待ってから入力
            yield return new WaitForSeconds(0.1f);

            //フキダシ
            //テキストウインドウ出現アニメーション
            text.SendMessage("PopUp");
            // The second English bubble, entry 1, with Talk01.
            talken.GetComponent<TextMesh>().text = TutorialMessage0en[1];

            //お話表情に切り替え
            TiyokoAnimator.SetBool("Talk01", true);
            //キャラクター移動待ち初期値2f
            yield return new WaitForSeconds(2f);

            //台詞が読み終わる時間
            time = 0f;
            //越えたらOK押してない人でも進める
            while (Input.anyKeyDown == false)
            {
                yield return null;
                if (Input.touchCount > 0 || time > 5)
                {
                    break;
                }
                //タイム加算
                time += Time.deltaTime;

            }
            text.SendMessage("PopDown");

            //0.1秒待ってから入力
            yield return new WaitForSeconds(0.1f);

            //フキダシ
            //テキストウインドウ出現アニメーション
            text.SendMessage("PopUp");
            // "\r\n" joins two entries into one two-line TextMesh bubble. Here entries 2 and 3
            // share the bubble that the Japanese branch splits into its third and fourth.
            talken.GetComponent<TextMesh>().text = TutorialMessage0en[2] + "\r\n" + TutorialMessage0en[3];

            //お話表情に切り替え
            TiyokoAnimator.SetBool("Talk03", true);
            //キャラクター移動待ち初期値2f
            yield return new WaitForSeconds(2f);

            //台詞が読み終わる時間
            time = 0f;
            //越えたらOK押してない人でも進める
            while (Input.anyKeyDown == false)
            {
                yield return null;
                if (Input.touchCount > 0 || time > 5)
                {
                    break;
                }
                //タイム加算
                time += Time.deltaTime;

            }
            text.SendMessage("PopDown");

            //0.1秒待ってから入力
            yield return new WaitForSeconds(0.1f);

            //フキダシ
            //テキストウインドウ出現アニメーション
            text.SendMessage("PopUp");
            // The last English bubble joins entries 4 and 5. It does the same screenshot-collider
            // and ScreenshotButtomUp steps as the last Japanese bubble before its 2.3 s wait.
            talken.GetComponent<TextMesh>().text = TutorialMessage0en[4] + "\r\n" + TutorialMessage0en[5];

            //お話表情に切り替え
            TiyokoAnimator.SetBool("Talk04", true);

            //キャラ以外を選択出来ない不具合対策(ちよこが動き終わる前に押すと選択できるバグ)
            ScreenshotButton.GetComponent<BoxCollider2D>().enabled = false;
            //スクリーンショットボタン下に移動
            UIHIDEButtom.SendMessage("ScreenshotButtomUp");
            //キャラクター移動待ち
            yield return new WaitForSeconds(2.3f);

            //台詞が読み終わる時間
            time = 0f;
            //越えたらOK押してない人でも進める
            while (Input.anyKeyDown == false)
            {
                yield return null;
                if (Input.touchCount > 0 || time > 5)
                {
                    break;
                }
                //タイム加算
                time += Time.deltaTime;

            }
            // From here the English branch repeats the Japanese ending: fade out, move to (0,
            // -4.8, 0) over 0.4 s, and hand back control after 0.1 s.
            text.SendMessage("PopDown");


            //暗くする終了
            iTween.ValueTo(gameObject, iTween.Hash("from", 0.2f, "to", 0, "time", 0.2f, "onupdate", "ValueChange"));

            //ちよこ動かす
            iTween.MoveTo(objTiyoko, iTween.Hash("position", new Vector3(0f, -4.8f, 0f), "time", 0.4f, "easeType", iTween.EaseType.easeInOutExpo));

            //カメラを動かすまで
            yield return new WaitForSeconds(0.1f);

            //現実に戻す
            objTiyoko.SendMessage("Cantrue");
            objTiyoko.SendMessage("boolchange");
            //スクリーンショットボタン元の場所に移動
            UIHIDEButtom.SendMessage("ScreenshotUp");

            // The English flag is written right after this, under its own key "TitleTutorial en",
            // which is separate from the Japanese one.
            ScreenshotButton.GetComponent<BoxCollider2D>().enabled = true;
            //空白押下陰のBox解除
            this.gameObject.GetComponent<BoxCollider2D>().enabled = false;

            //おわり
            PlayerPrefs.SetString("TitleTutorial en", "1");
        }
    }

    /// <summary>
    /// Public entry for the dress-up walkthrough. Each call starts a new coroutine, and the
    /// coroutine itself checks the per-language flag, so a call after completion only repeats the
    /// child lookup and then ends.
    /// </summary>
    public void DressupTutorial()
    {
        StartCoroutine(Tutorialtype1());
    }
    /// <summary>
    /// ContentType is replaced on every run by Content's direct child named "Hair03", found with
    /// Transform.Find. Find returns null when no such child exists, and reading .gameObject on it
    /// then throws. This lookup runs before the language and flag checks, so every call needs that
    /// child even when the tutorial is already done.
    /// </summary>
    IEnumerator Tutorialtype1()
    {
        //開かれている顔のタブを閉める
        ContentType = Content.transform.Find("Hair03").gameObject;

        //きせがえタブの初セットアップ
        if (deviceLanguage == "ja" && PlayerPrefs.HasKey("DressUpTutorial") == false)
        {
            // The Japanese dress-up branch sends "FalseOnly" to PoseFixed, while the English
            // branch and the other sequences send "Movefalse". Each name needs a matching method
            // on PoseFixed, or SendMessage logs an error.
            PoseFixed.SendMessage("FalseOnly");
            //ポーズ固定リセット
            objTiyoko.SendMessage("PoseFixefalse");
            //ロック解除
            StampMG.SendMessage("LayerLockFalse");
            //ちよこを元に戻す
            objTiyoko.SendMessage("changetiyoko");

            //空白押下陰のBox解除,
            this.gameObject.GetComponent<BoxCollider2D>().enabled = true;
            //きせがえリストのタッチ禁止
            DresssupTypeScrollView.GetComponent<ScrollRect>().enabled = false;
            // The type list, part list and horizontal scrollbar are disabled together here and
            // re-enabled together at the end, so both steps must keep the same three components.
            DresssupPartTab.GetComponent<ScrollRect>().enabled = false;
            // Scrollbar.enabled only stops the component, not the GameObject.
            DresssupScrollbarHorizontal.GetComponent<Scrollbar>().enabled = false;

            //ちよこを移動させる
            objTiyoko.SendMessage("Canfalse");
            objTiyoko.SendMessage("boolfalse");
            // Unlike the title tutorial, this move has a real 0.5 s duration, and the 0.5 s wait
            // below lets it finish before the overlay appears.
            iTween.MoveTo(objTiyoko, iTween.Hash("position", new Vector3(0, -4.8f, 0f), "time", 0.5f, "easeType", iTween.EaseType.easeInOutExpo));
            // Scales the character to 1.7 on x and y over the same 0.5 s, so the move, scale and
            // rotation land together.
            iTween.ScaleTo(objTiyoko, iTween.Hash("x", 1.7f, "y", 1.7f, "time", 0.5f, "easeType", iTween.EaseType.easeInOutExpo));
            // Rotates z back to 0 over the same 0.5 s, undoing any tilt the player left on the
            // character.
            iTween.RotateTo(objTiyoko, iTween.Hash("z", 0, "time", 0.5f, "easeType", iTween.EaseType.easeInOutExpo));


            //ちよこを動かしてからチュートリアルをスタート
            yield return new WaitForSeconds(0.5f);

            //暗くする
            iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", 0.2, "time", 0.2f, "onupdate", "ValueChange"));

            //フキダシ
            //テキストウインドウ出現アニメーション
            text.SendMessage("PopUp");
            // First Japanese dress-up bubble, entry 0, with Talk00.
            talkja.GetComponent<TextMesh>().text = TutorialMessage1ja[0];

            //お話表情に切り替え
            TiyokoAnimator.SetBool("Talk00", true);

            // Fixed 2 s before the skip loop can end the bubble.
            yield return new WaitForSeconds(2f);

            //台詞が読み終わる時間
            time = 0f;
            //越えたらOK押してない人でも進める
            while (Input.anyKeyDown == false)
            {
                yield return null;
                if (Input.touchCount > 0 || time > 5)
                {
                    break;
                }
                //タイム加算
                time += Time.deltaTime;

            }
            text.SendMessage("PopDown");

            //0.1秒待ってから入力
            yield return new WaitForSeconds(0.1f);

            //フキダシ
            //テキストウインドウ出現アニメーション
            text.SendMessage("PopUp");
            // Second bubble, entry 1; the mark is attached to the accessory tab while this line is
            // shown.
            talkja.GetComponent<TextMesh>().text = TutorialMessage1ja[1];

            //お話表情に切り替え
            TiyokoAnimator.SetBool("Talk01", true);

            // Assigning transform.parent keeps the mark's world position, and the localPosition
            // reset right after centres it on the new parent's pivot. Both steps are needed for
            // the mark to sit on the target. TutorialMark must have a RectTransform, or the next
            // line throws.
            TutorialMark.transform.parent = TabAccessorie.transform;
            TutorialMark.GetComponent<RectTransform>().localPosition = new Vector3(0f, 0f, 0f);
            // "OnChange" and "OffChange" bracket each bubble that uses the mark. After OffChange
            // the mark stays parented to its last target until the next sequence moves it.
            TutorialMark.SendMessage("OnChange");

            yield return new WaitForSeconds(2f);

            //台詞が読み終わる時間
            time = 0f;
            //越えたらOK押してない人でも進める
            while (Input.anyKeyDown == false)
            {
                yield return null;
                if (Input.touchCount > 0 || time > 5)
                {
                    break;
                }
                //タイム加算
                time += Time.deltaTime;
            }
            // Sent after the skip loop and before PopDown, so the mark goes off just as the bubble
            // starts closing.
            TutorialMark.SendMessage("OffChange");

            text.SendMessage("PopDown");

            //0.1秒待ってから入力
            yield return new WaitForSeconds(0.1f);

            //フキダシ
            //テキストウインドウ出現アニメーション
            text.SendMessage("PopUp");

            // ContentType is the "Hair03" child found at the start of this coroutine, so the mark
            // lands on that entry of the list.
            TutorialMark.transform.parent = ContentType.transform;
            TutorialMark.GetComponent<RectTransform>().localPosition = new Vector3(0f, 0f, 0f);
            TutorialMark.SendMessage("OnChange");

            // Text is set after the mark is placed but inside the same frame, so both appear
            // together.
            talkja.GetComponent<TextMesh>().text = TutorialMessage1ja[2];

            //お話表情に切り替え
            TiyokoAnimator.SetBool("Talk03", true);

            yield return new WaitForSeconds(2f);

            //台詞が読み終わる時間
            time = 0f;
            //越えたらOK押してない人でも進める
            while (Input.anyKeyDown == false)
            {
                yield return null;
                if (Input.touchCount > 0 || time > 5)
                {
                    break;
                }
                //タイム加算
                time += Time.deltaTime;

            }
            // Turns off the mark on the "Hair03" entry.
            TutorialMark.SendMessage("OffChange");

            text.SendMessage("PopDown");
            //0.1秒待ってから入力
            yield return new WaitForSeconds(0.1f);

            //フキダシ
            //テキストウインドウ出現アニメーション
            text.SendMessage("PopUp");
            // Last Japanese dress-up bubble, entry 3, points at SETUpButton.
            TutorialMark.transform.parent = SETUpButton.transform;
            TutorialMark.GetComponent<RectTransform>().localPosition = new Vector3(0f, 0f, 0f);
            TutorialMark.SendMessage("OnChange");

            talkja.GetComponent<TextMesh>().text = TutorialMessage1ja[3];

            //お話表情に切り替え
            TiyokoAnimator.SetBool("Talk02", true);

            yield return new WaitForSeconds(2f);

            //台詞が読み終わる時間
            time = 0f;
            //越えたらOK押してない人でも進める
            while (Input.anyKeyDown == false)
            {
                yield return null;
                if (Input.touchCount > 0 || time > 5)
                {
                    break;
                }
                //タイム加算
                time += Time.deltaTime;

            }
            TutorialMark.SendMessage("OffChange");

            // The overlay fade-out starts in the same frame as PopDown.
            text.SendMessage("PopDown");

            //暗くする終了
            iTween.ValueTo(gameObject, iTween.Hash("from", 0.2f, "to", 0, "time", 0.2f, "onupdate", "ValueChange"));

            //0.1秒待ってから入力
            yield return new WaitForSeconds(0.1f);

            //現実に戻す
            objTiyoko.SendMessage("Cantrue");
            // Control returns 0.1 s after the fade starts.
            objTiyoko.SendMessage("boolchange");
            //カメラを動かすまで
            ScreenshotButton.GetComponent<BoxCollider2D>().enabled = true;
            //空白押下陰のBox解除
            this.gameObject.GetComponent<BoxCollider2D>().enabled = false;

            //きせがえリストのタッチ解除
            DresssupTypeScrollView.GetComponent<ScrollRect>().enabled = true;
            // The three scroll components are re-enabled before the flag is written.
            DresssupPartTab.GetComponent<ScrollRect>().enabled = true;
            DresssupScrollbarHorizontal.GetComponent<Scrollbar>().enabled = true;
            // Written only at the end, so the dress-up walkthrough replays if the sequence is
            // interrupted before this point.
            PlayerPrefs.SetString("DressUpTutorial", "1");

        }
        else if (deviceLanguage == "en" && PlayerPrefs.HasKey("DressUpTutorial en") == false)
        {
            //ポーズ固定リセット
            PoseFixed.SendMessage("Movefalse");
            // This branch sends "Movefalse" to PoseFixed, as the other sequences do.
            objTiyoko.SendMessage("PoseFixefalse");
            //ロック解除
            StampMG.SendMessage("LayerLockFalse");
            //ちよこを元に戻す
            objTiyoko.SendMessage("changetiyoko");

            //空白押下陰のBox解除,
            this.gameObject.GetComponent<BoxCollider2D>().enabled = true;
            //きせがえリストのタッチ禁止
            DresssupTypeScrollView.GetComponent<ScrollRect>().enabled = false;
            DresssupPartTab.GetComponent<ScrollRect>().enabled = false;
            DresssupScrollbarHorizontal.GetComponent<Scrollbar>().enabled = false;

            //ちよこを移動させる
            objTiyoko.SendMessage("Canfalse");
            objTiyoko.SendMessage("boolfalse");
            // Same 0.5 s move, scale and rotate as the Japanese branch, matched by a 0.5 s wait.
            iTween.MoveTo(objTiyoko, iTween.Hash("position", new Vector3(0, -4.8f, 0f), "time", 0.5f, "easeType", iTween.EaseType.easeInOutExpo));
            iTween.ScaleTo(objTiyoko, iTween.Hash("x", 1.7f, "y", 1.7f, "time", 0.5f, "easeType", iTween.EaseType.easeInOutExpo));
            iTween.RotateTo(objTiyoko, iTween.Hash("z", 0, "time", 0.5f, "easeType", iTween.EaseType.easeInOutExpo));


            //ちよこを動かしてからチュートリアルをスタート
            yield return new WaitForSeconds(0.5f);

            //暗くする
            iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", 0.2, "time", 0.2f, "onupdate", "ValueChange"));

            //フキダシ
            //テキストウインドウ出現アニメーション
            text.SendMessage("PopUp");
            // English dress-up bubbles read TutorialMessage1en entries 0, 1, 2 and 3+4.
            talken.GetComponent<TextMesh>().text = TutorialMessage1en[0];

            //お話表情に切り替え
            TiyokoAnimator.SetBool("Talk00", true);

            yield return new WaitForSeconds(2f);

            //台詞が読み終わる時間
            time = 0f;
            //越えたらOK押してない人でも進める
            while (Input.anyKeyDown == false)
            {
                yield return null;
                if (Input.touchCount > 0 || time > 5)
                {
                    break;
                }
                //タイム加算
                time += Time.deltaTime;

            }
            text.SendMessage("PopDown");

            //0.1秒待ってから入力
            yield return new WaitForSeconds(0.1f);

            //フキダシ
            //テキストウインドウ出現アニメーション
            text.SendMessage("PopUp");
            talken.GetComponent<TextMesh>().text = TutorialMessage1en[1];

            //お話表情に切り替え
            TiyokoAnimator.SetBool("Talk01", true);

            // Same reparent-and-centre step as the Japanese branch, onto the accessory tab.
            TutorialMark.transform.parent = TabAccessorie.transform;
            TutorialMark.GetComponent<RectTransform>().localPosition = new Vector3(0f, 0f, 0f);
            TutorialMark.SendMessage("OnChange");

            yield return new WaitForSeconds(2f);

            //台詞が読み終わる時間
            time = 0f;
            //越えたらOK押してない人でも進める
            while (Input.anyKeyDown == false)
            {
                yield return null;
                if (Input.touchCount > 0 || time > 5)
                {
                    break;
                }
                //タイム加算
                time += Time.deltaTime;
            }
            TutorialMark.SendMessage("OffChange");

            text.SendMessage("PopDown");

            //0.1秒待ってから入力
            yield return new WaitForSeconds(0.1f);

            //フキダシ
            //テキストウインドウ出現アニメーション
            text.SendMessage("PopUp");

            // The mark moves onto the "Hair03" child found at the start.
            TutorialMark.transform.parent = ContentType.transform;
            TutorialMark.GetComponent<RectTransform>().localPosition = new Vector3(0f, 0f, 0f);
            TutorialMark.SendMessage("OnChange");

            talken.GetComponent<TextMesh>().text = TutorialMessage1en[2];

            //お話表情に切り替え
            TiyokoAnimator.SetBool("Talk03", true);

            yield return new WaitForSeconds(2f);

            //台詞が読み終わる時間
            time = 0f;
            //越えたらOK押してない人でも進める
            while (Input.anyKeyDown == false)
            {
                yield return null;
                if (Input.touchCount > 0 || time > 5)
                {
                    break;
                }
                //タイム加算
                time += Time.deltaTime;

            }
            TutorialMark.SendMessage("OffChange");

            text.SendMessage("PopDown");
            //0.1秒待ってから入力
            yield return new WaitForSeconds(0.1f);

            //フキダシ
            //テキストウインドウ出現アニメーション
            text.SendMessage("PopUp");
            TutorialMark.transform.parent = SETUpButton.transform;
            TutorialMark.GetComponent<RectTransform>().localPosition = new Vector3(0f, 0f, 0f);
            TutorialMark.SendMessage("OnChange");

            // Entries 3 and 4 are joined with "\r\n" into the last English bubble, which is why
            // the English array is one entry longer than the Japanese one.
            talken.GetComponent<TextMesh>().text = TutorialMessage1en[3] + "\r\n" + TutorialMessage1en[4];

            //お話表情に切り替え
            TiyokoAnimator.SetBool("Talk02", true);

            yield return new WaitForSeconds(2f);

            //台詞が読み終わる時間
            time = 0f;
            //越えたらOK押してない人でも進める
            while (Input.anyKeyDown == false)
            {
                yield return null;
                if (Input.touchCount > 0 || time > 5)
                {
                    break;
                }
                //タイム加算
                time += Time.deltaTime;

            }
            TutorialMark.SendMessage("OffChange");

            text.SendMessage("PopDown");

            //暗くする終了
            iTween.ValueTo(gameObject, iTween.Hash("from", 0.2f, "to", 0, "time", 0.2f, "onupdate", "ValueChange"));

            //0.1秒待ってから入力
            yield return new WaitForSeconds(0.1f);

            //現実に戻す
            objTiyoko.SendMessage("Cantrue");
            objTiyoko.SendMessage("boolchange");
            //カメラを動かすまで
            ScreenshotButton.GetComponent<BoxCollider2D>().enabled = true;
            //空白押下陰のBox解除
            this.gameObject.GetComponent<BoxCollider2D>().enabled = false;

            //きせがえリストのタッチ解除
            DresssupTypeScrollView.GetComponent<ScrollRect>().enabled = true;
            DresssupPartTab.GetComponent<ScrollRect>().enabled = true;
            DresssupScrollbarHorizontal.GetComponent<Scrollbar>().enabled = true;
            // English completion flag, under a key separate from "DressUpTutorial".
            PlayerPrefs.SetString("DressUpTutorial en", "1");
        }
    }

    /// <summary>
    /// Public entry for the stamp walkthrough; it only starts the coroutine, which checks the flags
    /// itself.
    /// </summary>
    public void StampTutorial()
    {
        StartCoroutine(Tutorialtype2());
    }
    /// <summary>
    /// The InputField component is disabled before the language check and re-enabled after both
    /// branches, so it is restored whether or not a walkthrough runs. When neither branch runs,
    /// both steps happen in the same frame with no yield between them.
    /// </summary>
    IEnumerator Tutorialtype2()
    {
        //入力フィールド、落書きするとテキスト入力時描く不具合対策
        InputField.GetComponent<InputField>().enabled = false;

        //スタンプタブの初セットアップ
        if (deviceLanguage == "ja" && PlayerPrefs.HasKey("StampTutorial") == false)
        {
            //ポーズ固定リセット
            PoseFixed.SendMessage("Movefalse");
            // Pose-fix reset for this sequence: "Movefalse" to PoseFixed, then "PoseFixefalse" to
            // the character.
            objTiyoko.SendMessage("PoseFixefalse");

            //ロック解除
            StampMG.SendMessage("LayerLockFalse");

            //空白押下陰のBox解除,
            this.gameObject.GetComponent<BoxCollider2D>().enabled = true;
            //スタンプタブのタッチ解除
            StampScrollView.GetComponent<ScrollRect>().enabled = false;
            // Only the stamp scroll view and its scrollbar are locked; the dress-up lists are left
            // as they are.
            StampScrollbarHorizontal.GetComponent<Scrollbar>().enabled = false;
            //ちよこを書いた時の表情に戻す
            objTiyoko.SendMessage("checke0");
            //ちよこを移動させる
            objTiyoko.SendMessage("Canfalse");
            objTiyoko.SendMessage("boolfalse");
            // The same 0.5 s move, scale and rotate targets as the dress-up sequence.
            iTween.MoveTo(objTiyoko, iTween.Hash("position", new Vector3(0, -4.8f, 0f), "time", 0.5f, "easeType", iTween.EaseType.easeInOutExpo));
            iTween.ScaleTo(objTiyoko, iTween.Hash("x", 1.7f, "y", 1.7f, "time", 0.5f, "easeType", iTween.EaseType.easeInOutExpo));
            iTween.RotateTo(objTiyoko, iTween.Hash("z", 0, "time", 0.5f, "easeType", iTween.EaseType.easeInOutExpo));

            //ちよこを動かしてからチュートリアルをスタート
            yield return new WaitForSeconds(0.5f);

            //暗くする
            iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", 0.2, "time", 0.2f, "onupdate", "ValueChange"));

            //フキダシ
            //テキストウインドウ出現アニメーション
            text.SendMessage("PopUp");
            // First Japanese stamp bubble, entry 0, with Talk02.
            talkja.GetComponent<TextMesh>().text = TutorialMessage2ja[0];

            //お話表情に切り替え
            TiyokoAnimator.SetBool("Talk02", true);

            yield return new WaitForSeconds(2f);

            //台詞が読み終わる時間
            time = 0f;
            //越えたらOK押してない人でも進める
            while (Input.anyKeyDown == false)
            {
                yield return null;
                if (Input.touchCount > 0 || time > 5)
                {
                    break;
                }
                //タイム加算
                time += Time.deltaTime;

            }
            text.SendMessage("PopDown");

            //0.1秒待ってから入力
            yield return new WaitForSeconds(0.1f);

            //フキダシ
            //テキストウインドウ出現アニメーション
            text.SendMessage("PopUp");
            // Here the mark is parented to the character object itself rather than a UI element.
            // Its RectTransform localPosition is still reset to the parent's origin.
            TutorialMark.transform.parent = objTiyoko.transform;
            TutorialMark.GetComponent<RectTransform>().localPosition = new Vector3(0f, 0f, 0f);
            TutorialMark.SendMessage("OnChange");
            // Second bubble, entry 1, shown while the mark sits on the character.
            talkja.GetComponent<TextMesh>().text = TutorialMessage2ja[1];

            //お話表情に切り替え
            TiyokoAnimator.SetBool("Talk03", true);

            yield return new WaitForSeconds(2f);

            //台詞が読み終わる時間
            time = 0f;
            //越えたらOK押してない人でも進める
            while (Input.anyKeyDown == false)
            {
                yield return null;
                if (Input.touchCount > 0 || time > 5)
                {
                    break;
                }
                //タイム加算
                time += Time.deltaTime;

            }
            TutorialMark.SendMessage("OffChange");

            text.SendMessage("PopDown");

            //0.1秒待ってから入力
            yield return new WaitForSeconds(0.1f);

            //フキダシ
            //テキストウインドウ出現アニメーション
            text.SendMessage("PopUp");
            // Third bubble points at ControlButton.
            TutorialMark.transform.parent = ControlButton.transform;
            TutorialMark.GetComponent<RectTransform>().localPosition = new Vector3(0f, 0f, 0f);
            TutorialMark.SendMessage("OnChange");

            talkja.GetComponent<TextMesh>().text = TutorialMessage2ja[2];

            //お話表情に切り替え
            TiyokoAnimator.SetBool("Talk00", true);

            yield return new WaitForSeconds(2f);

            //台詞が読み終わる時間
            time = 0f;
            //越えたらOK押してない人でも進める
            while (Input.anyKeyDown == false)
            {
                yield return null;
                if (Input.touchCount > 0 || time > 5)
                {
                    break;
                }
                //タイム加算
                time += Time.deltaTime;

            }
            TutorialMark.SendMessage("OffChange");

            text.SendMessage("PopDown");
            //0.1秒待ってから入力
            yield return new WaitForSeconds(0.1f);

            //フキダシ
            //テキストウインドウ出現アニメーション
            text.SendMessage("PopUp");
            // StampPrefabs is read at this moment. If StampPrefabschange replaced it earlier, the
            // mark goes onto the replacement.
            TutorialMark.transform.parent = StampPrefabs.transform;
            TutorialMark.GetComponent<RectTransform>().localPosition = new Vector3(0f, 0f, 0f);
            TutorialMark.SendMessage("OnChange");

            // Fourth bubble, entry 3, with Talk01.
            talkja.GetComponent<TextMesh>().text = TutorialMessage2ja[3];

            //お話表情に切り替え
            TiyokoAnimator.SetBool("Talk01", true);

            yield return new WaitForSeconds(2f);

            //台詞が読み終わる時間
            time = 0f;
            //越えたらOK押してない人でも進める
            while (Input.anyKeyDown == false)
            {
                yield return null;
                if (Input.touchCount > 0 || time > 5)
                {
                    break;
                }
                //タイム加算
                time += Time.deltaTime;

            }
            TutorialMark.SendMessage("OffChange");

            text.SendMessage("PopDown");

            //0.1秒待ってから入力
            yield return new WaitForSeconds(0.1f);

            //フキダシ
            //テキストウインドウ出現アニメーション
            text.SendMessage("PopUp");
            // Fifth and last Japanese bubble points at Layerupbuttom.
            TutorialMark.transform.parent = Layerupbuttom.transform;
            TutorialMark.GetComponent<RectTransform>().localPosition = new Vector3(0f, 0f, 0f);
            TutorialMark.SendMessage("OnChange");

            talkja.GetComponent<TextMesh>().text = TutorialMessage2ja[4];

            //お話表情に切り替え
            TiyokoAnimator.SetBool("Talk02", true);

            yield return new WaitForSeconds(2f);

            //台詞が読み終わる時間
            time = 0f;
            //越えたらOK押してない人でも進める
            while (Input.anyKeyDown == false)
            {
                yield return null;
                if (Input.touchCount > 0 || time > 5)
                {
                    break;
                }
                //タイム加算
                time += Time.deltaTime;

            }

            //ゆっくり目をつぶる表情にする
            objTiyoko.SendMessage("checke1");
            // "checke1" is sent after the last skip loop, before the mark is hidden and the bubble
            // closes; the start of this sequence sent "checke0".
            TutorialMark.SendMessage("OffChange");

            text.SendMessage("PopDown");

            //暗くする終了
            iTween.ValueTo(gameObject, iTween.Hash("from", 0.2f, "to", 0, "time", 0.2f, "onupdate", "ValueChange"));

            //0.1秒待ってから入力
            yield return new WaitForSeconds(0.1f);

            //現実に戻す
            objTiyoko.SendMessage("Cantrue");
            // Unlike the title tutorial, the stamp sequence does not touch the screenshot collider
            // when handing back control.
            objTiyoko.SendMessage("boolchange");
            //空白押下陰のBox解除
            this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            //スタンプタブのタッチ解除
            StampScrollView.GetComponent<ScrollRect>().enabled = true;
            StampScrollbarHorizontal.GetComponent<Scrollbar>().enabled = true;
            // Written after the scroll view is re-enabled. InputField re-enabling happens after
            // this, outside both branches.
            PlayerPrefs.SetString("StampTutorial", "1");

        }
        else if (deviceLanguage == "en" && PlayerPrefs.HasKey("StampTutorial en") == false)
        {
            //ポーズ固定リセット
            PoseFixed.SendMessage("Movefalse");
            // English stamp branch; same freeze and reset steps as the Japanese one.
            objTiyoko.SendMessage("PoseFixefalse");

            //ロック解除
            StampMG.SendMessage("LayerLockFalse");

            //空白押下陰のBox解除,
            this.gameObject.GetComponent<BoxCollider2D>().enabled = true;
            //スタンプタブのタッチ解除
            StampScrollView.GetComponent<ScrollRect>().enabled = false;
            StampScrollbarHorizontal.GetComponent<Scrollbar>().enabled = false;
            //ちよこを書いた時の表情に戻す
            objTiyoko.SendMessage("checke0");
            //ちよこを移動させる
            objTiyoko.SendMessage("Canfalse");
            objTiyoko.SendMessage("boolfalse");
            iTween.MoveTo(objTiyoko, iTween.Hash("position", new Vector3(0, -4.8f, 0f), "time", 0.5f, "easeType", iTween.EaseType.easeInOutExpo));
            iTween.ScaleTo(objTiyoko, iTween.Hash("x", 1.7f, "y", 1.7f, "time", 0.5f, "easeType", iTween.EaseType.easeInOutExpo));
            iTween.RotateTo(objTiyoko, iTween.Hash("z", 0, "time", 0.5f, "easeType", iTween.EaseType.easeInOutExpo));

            //ちよこを動かしてからチュートリアルをスタート
            yield return new WaitForSeconds(0.5f);

            //暗くする
            iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", 0.2, "time", 0.2f, "onupdate", "ValueChange"));

            //フキダシ
            //テキストウインドウ出現アニメーション
            text.SendMessage("PopUp");
            // English stamp bubbles read TutorialMessage2en entries 0, 1+2, 3+4, 5 and 6+7.
            talken.GetComponent<TextMesh>().text = TutorialMessage2en[0];

            //お話表情に切り替え
            TiyokoAnimator.SetBool("Talk02", true);

            yield return new WaitForSeconds(2f);

            //台詞が読み終わる時間
            time = 0f;
            //越えたらOK押してない人でも進める
            while (Input.anyKeyDown == false)
            {
                yield return null;
                if (Input.touchCount > 0 || time > 5)
                {
                    break;
                }
                //タイム加算
                time += Time.deltaTime;

            }
            text.SendMessage("PopDown");

            //0.1秒待ってから入力
            yield return new WaitForSeconds(0.1f);

            //フキダシ
            //テキストウインドウ出現アニメーション
            text.SendMessage("PopUp");
            TutorialMark.transform.parent = objTiyoko.transform;
            TutorialMark.GetComponent<RectTransform>().localPosition = new Vector3(0f, 0f, 0f);
            TutorialMark.SendMessage("OnChange");
            // Entries 1 and 2 share the bubble shown while the mark sits on the character.
            talken.GetComponent<TextMesh>().text = TutorialMessage2en[1] + "\r\n" + TutorialMessage2en[2];

            //お話表情に切り替え
            TiyokoAnimator.SetBool("Talk03", true);

            yield return new WaitForSeconds(2f);

            //台詞が読み終わる時間
            time = 0f;
            //越えたらOK押してない人でも進める
            while (Input.anyKeyDown == false)
            {
                yield return null;
                if (Input.touchCount > 0 || time > 5)
                {
                    break;
                }
                //タイム加算
                time += Time.deltaTime;

            }
            TutorialMark.SendMessage("OffChange");

            text.SendMessage("PopDown");

            //0.1秒待ってから入力
            yield return new WaitForSeconds(0.1f);

            //フキダシ
            //テキストウインドウ出現アニメーション
            text.SendMessage("PopUp");
            TutorialMark.transform.parent = ControlButton.transform;
            TutorialMark.GetComponent<RectTransform>().localPosition = new Vector3(0f, 0f, 0f);
            TutorialMark.SendMessage("OnChange");

            // Entries 3 and 4 share the ControlButton bubble.
            talken.GetComponent<TextMesh>().text = TutorialMessage2en[3] + "\r\n" + TutorialMessage2en[4];

            //お話表情に切り替え
            TiyokoAnimator.SetBool("Talk00", true);

            yield return new WaitForSeconds(2f);

            //台詞が読み終わる時間
            time = 0f;
            //越えたらOK押してない人でも進める
            while (Input.anyKeyDown == false)
            {
                yield return null;
                if (Input.touchCount > 0 || time > 5)
                {
                    break;
                }
                //タイム加算
                time += Time.deltaTime;

            }
            TutorialMark.SendMessage("OffChange");

            text.SendMessage("PopDown");
            //0.1秒待ってから入力
            yield return new WaitForSeconds(0.1f);

            //フキダシ
            //テキストウインドウ出現アニメーション
            text.SendMessage("PopUp");
            // Like the Japanese branch, this reads the current StampPrefabs value at this step.
            TutorialMark.transform.parent = StampPrefabs.transform;
            TutorialMark.GetComponent<RectTransform>().localPosition = new Vector3(0f, 0f, 0f);
            TutorialMark.SendMessage("OnChange");

            // Entry 5 stands alone in the StampPrefabs bubble.
            talken.GetComponent<TextMesh>().text = TutorialMessage2en[5];

            //お話表情に切り替え
            TiyokoAnimator.SetBool("Talk01", true);

            yield return new WaitForSeconds(2f);

            //台詞が読み終わる時間
            time = 0f;
            //越えたらOK押してない人でも進める
            while (Input.anyKeyDown == false)
            {
                yield return null;
                if (Input.touchCount > 0 || time > 5)
                {
                    break;
                }
                //タイム加算
                time += Time.deltaTime;

            }
            TutorialMark.SendMessage("OffChange");

            text.SendMessage("PopDown");

            //0.1秒待ってから入力
            yield return new WaitForSeconds(0.1f);

            //フキダシ
            //テキストウインドウ出現アニメーション
            text.SendMessage("PopUp");
            TutorialMark.transform.parent = Layerupbuttom.transform;
            TutorialMark.GetComponent<RectTransform>().localPosition = new Vector3(0f, 0f, 0f);
            TutorialMark.SendMessage("OnChange");

            // Entries 6 and 7 share the final bubble, so TutorialMessage2en must hold at least 8
            // entries.
            talken.GetComponent<TextMesh>().text = TutorialMessage2en[6] + "\r\n" + TutorialMessage2en[7];

            //お話表情に切り替え
            TiyokoAnimator.SetBool("Talk02", true);

            yield return new WaitForSeconds(2f);

            //台詞が読み終わる時間
            time = 0f;
            //越えたらOK押してない人でも進める
            while (Input.anyKeyDown == false)
            {
                yield return null;
                if (Input.touchCount > 0 || time > 5)
                {
                    break;
                }
                //タイム加算
                time += Time.deltaTime;

            }

            //ゆっくり目をつぶる表情にする
            objTiyoko.SendMessage("checke1");
            TutorialMark.SendMessage("OffChange");

            text.SendMessage("PopDown");

            //暗くする終了
            iTween.ValueTo(gameObject, iTween.Hash("from", 0.2f, "to", 0, "time", 0.2f, "onupdate", "ValueChange"));

            //0.1秒待ってから入力
            yield return new WaitForSeconds(0.1f);

            //現実に戻す
            objTiyoko.SendMessage("Cantrue");
            objTiyoko.SendMessage("boolchange");
            //空白押下陰のBox解除
            this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            //スタンプタブのタッチ解除
            StampScrollView.GetComponent<ScrollRect>().enabled = true;
            StampScrollbarHorizontal.GetComponent<Scrollbar>().enabled = true;
            // English completion flag, under "StampTutorial en".
            PlayerPrefs.SetString("StampTutorial en", "1");

        }

        //入力フィールド、落書きするとテキスト入力時描く不具合対策
        InputField.GetComponent<InputField>().enabled = true;
    }


    /// <summary>
    /// Public entry for the photo-filter walkthrough; it only starts the coroutine.
    /// </summary>
    public void PhotoTutorial()
    {
        StartCoroutine(Tutorialtype3());
    }
    /// <summary>
    /// Besides the common freeze, this sequence sends "Layertouch" with the argument -1 to StampMG
    /// before starting. It also locks only the effect scroll view and scrollbar.
    /// </summary>
    IEnumerator Tutorialtype3()
    {
        //画像フィルタータブの初セットアップ
        if (deviceLanguage == "ja" && PlayerPrefs.HasKey("PhotoTutorial") == false)
        {
            //ポーズ固定リセット
            PoseFixed.SendMessage("Movefalse");
            // "Movefalse" then "PoseFixefalse", in the same order as the other sequences.
            objTiyoko.SendMessage("PoseFixefalse");

            //ロック解除
            StampMG.SendMessage("LayerLockFalse");
            //選択を消す
            StampMG.SendMessage("Layertouch", -1);
            //ちよこを元に戻す
            objTiyoko.SendMessage("changetiyoko");

            //空白押下陰のBox解除,
            this.gameObject.GetComponent<BoxCollider2D>().enabled = true;
            //スタンプタブのタッチ解除
            EffectScrollView.GetComponent<ScrollRect>().enabled = false;
            // Disabled here and re-enabled just before the photo flag is written.
            EffectScrollbarHorizontal.GetComponent<Scrollbar>().enabled = false;

            //ちよこを移動させる
            objTiyoko.SendMessage("Canfalse");
            objTiyoko.SendMessage("boolfalse");
            iTween.MoveTo(objTiyoko, iTween.Hash("position", new Vector3(0, -4.8f, 0f), "time", 0.5f, "easeType", iTween.EaseType.easeInOutExpo));
            iTween.ScaleTo(objTiyoko, iTween.Hash("x", 1.7f, "y", 1.7f, "time", 0.5f, "easeType", iTween.EaseType.easeInOutExpo));
            iTween.RotateTo(objTiyoko, iTween.Hash("z", 0, "time", 0.5f, "easeType", iTween.EaseType.easeInOutExpo));

            //ちよこを動かしてからチュートリアルをスタート
            yield return new WaitForSeconds(0.5f);

            //暗くする
            iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", 0.2, "time", 0.2f, "onupdate", "ValueChange"));

            //フキダシ
            //テキストウインドウ出現アニメーション
            text.SendMessage("PopUp");
            // First Japanese photo bubble, entry 0, with Talk04.
            talkja.GetComponent<TextMesh>().text = TutorialMessage3ja[0];

            //お話表情に切り替え
            TiyokoAnimator.SetBool("Talk04", true);

            yield return new WaitForSeconds(2f);

            //台詞が読み終わる時間
            time = 0f;
            //越えたらOK押してない人でも進める
            while (Input.anyKeyDown == false)
            {
                yield return null;
                if (Input.touchCount > 0 || time > 5)
                {
                    break;
                }
                //タイム加算
                time += Time.deltaTime;

            }
            text.SendMessage("PopDown");

            //0.1秒待ってから入力
            yield return new WaitForSeconds(0.1f);

            //フキダシ
            //テキストウインドウ出現アニメーション
            text.SendMessage("PopUp");
            // The mark goes onto the Bloom tab for the second bubble.
            TutorialMark.transform.parent = Bloom.transform;
            TutorialMark.GetComponent<RectTransform>().localPosition = new Vector3(0f, 0f, 0f);
            TutorialMark.SendMessage("OnChange");
            talkja.GetComponent<TextMesh>().text = TutorialMessage3ja[1];

            //お話表情に切り替え
            TiyokoAnimator.SetBool("Talk01", true);

            yield return new WaitForSeconds(2f);

            //台詞が読み終わる時間
            time = 0f;
            //越えたらOK押してない人でも進める
            while (Input.anyKeyDown == false)
            {
                yield return null;
                if (Input.touchCount > 0 || time > 5)
                {
                    break;
                }
                //タイム加算
                time += Time.deltaTime;

            }
            TutorialMark.SendMessage("OffChange");

            text.SendMessage("PopDown");

            //0.1秒待ってから入力
            yield return new WaitForSeconds(0.1f);

            //フキダシ
            //テキストウインドウ出現アニメーション
            text.SendMessage("PopUp");
            // The mark goes onto the edit tab for the third bubble.
            TutorialMark.transform.parent = Edittab.transform;
            TutorialMark.GetComponent<RectTransform>().localPosition = new Vector3(0f, 0f, 0f);
            TutorialMark.SendMessage("OnChange");

            talkja.GetComponent<TextMesh>().text = TutorialMessage3ja[2];

            //お話表情に切り替え
            TiyokoAnimator.SetBool("Talk03", true);

            yield return new WaitForSeconds(2f);

            //台詞が読み終わる時間
            time = 0f;
            //越えたらOK押してない人でも進める
            while (Input.anyKeyDown == false)
            {
                yield return null;
                if (Input.touchCount > 0 || time > 5)
                {
                    break;
                }
                //タイム加算
                time += Time.deltaTime;

            }
            TutorialMark.SendMessage("OffChange");

            text.SendMessage("PopDown");

            //0.1秒待ってから入力
            yield return new WaitForSeconds(0.1f);

            //フキダシ
            //テキストウインドウ出現アニメーション
            text.SendMessage("PopUp");
            // The mark goes onto FixedButton for the fourth and last Japanese bubble.
            TutorialMark.transform.parent = FixedButton.transform;
            TutorialMark.GetComponent<RectTransform>().localPosition = new Vector3(0f, 0f, 0f);
            TutorialMark.SendMessage("OnChange");

            talkja.GetComponent<TextMesh>().text = TutorialMessage3ja[3];

            //お話表情に切り替え
            TiyokoAnimator.SetBool("Talk01", true);

            yield return new WaitForSeconds(2f);

            //台詞が読み終わる時間
            time = 0f;
            //越えたらOK押してない人でも進める
            while (Input.anyKeyDown == false)
            {
                yield return null;
                if (Input.touchCount > 0 || time > 5)
                {
                    break;
                }
                //タイム加算
                time += Time.deltaTime;

            }
            TutorialMark.SendMessage("OffChange");

            text.SendMessage("PopDown");

            //暗くする終了
            iTween.ValueTo(gameObject, iTween.Hash("from", 0.2f, "to", 0, "time", 0.2f, "onupdate", "ValueChange"));

            //0.1秒待ってから入力
            yield return new WaitForSeconds(0.1f);

            //現実に戻す
            objTiyoko.SendMessage("Cantrue");
            objTiyoko.SendMessage("boolchange");

            //空白押下陰のBox解除
            this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            //スタンプタブのタッチ解除
            EffectScrollView.GetComponent<ScrollRect>().enabled = true;
            EffectScrollbarHorizontal.GetComponent<Scrollbar>().enabled = true;
            // Japanese photo flag, written last.
            PlayerPrefs.SetString("PhotoTutorial", "1");

        }
        else if (deviceLanguage == "en" && PlayerPrefs.HasKey("PhotoTutorial en") == false)
        {
            //ポーズ固定リセット
            PoseFixed.SendMessage("Movefalse");
            objTiyoko.SendMessage("PoseFixefalse");

            //ロック解除
            StampMG.SendMessage("LayerLockFalse");
            //選択を消す
            StampMG.SendMessage("Layertouch", -1);
            //ちよこを元に戻す
            objTiyoko.SendMessage("changetiyoko");

            //空白押下陰のBox解除,
            this.gameObject.GetComponent<BoxCollider2D>().enabled = true;
            //スタンプタブのタッチ解除
            EffectScrollView.GetComponent<ScrollRect>().enabled = false;
            EffectScrollbarHorizontal.GetComponent<Scrollbar>().enabled = false;

            //ちよこを移動させる
            objTiyoko.SendMessage("Canfalse");
            objTiyoko.SendMessage("boolfalse");
            iTween.MoveTo(objTiyoko, iTween.Hash("position", new Vector3(0, -4.8f, 0f), "time", 0.5f, "easeType", iTween.EaseType.easeInOutExpo));
            iTween.ScaleTo(objTiyoko, iTween.Hash("x", 1.7f, "y", 1.7f, "time", 0.5f, "easeType", iTween.EaseType.easeInOutExpo));
            iTween.RotateTo(objTiyoko, iTween.Hash("z", 0, "time", 0.5f, "easeType", iTween.EaseType.easeInOutExpo));

            //ちよこを動かしてからチュートリアルをスタート
            yield return new WaitForSeconds(0.5f);

            //暗くする
            iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", 0.2, "time", 0.2f, "onupdate", "ValueChange"));

            //フキダシ
            //テキストウインドウ出現アニメーション
            text.SendMessage("PopUp");
            // English photo bubbles read TutorialMessage3en entries 0+1, 2, 3+4 and 5+6.
            talken.GetComponent<TextMesh>().text = TutorialMessage3en[0] + "\r\n" + TutorialMessage3en[1];

            //お話表情に切り替え
            TiyokoAnimator.SetBool("Talk04", true);

            yield return new WaitForSeconds(2f);

            //台詞が読み終わる時間
            time = 0f;
            //越えたらOK押してない人でも進める
            while (Input.anyKeyDown == false)
            {
                yield return null;
                if (Input.touchCount > 0 || time > 5)
                {
                    break;
                }
                //タイム加算
                time += Time.deltaTime;

            }
            text.SendMessage("PopDown");

            //0.1秒待ってから入力
            yield return new WaitForSeconds(0.1f);

            //フキダシ
            //テキストウインドウ出現アニメーション
            text.SendMessage("PopUp");
            TutorialMark.transform.parent = Bloom.transform;
            TutorialMark.GetComponent<RectTransform>().localPosition = new Vector3(0f, 0f, 0f);
            TutorialMark.SendMessage("OnChange");
            // Entry 2 stands alone in the Bloom bubble.
            talken.GetComponent<TextMesh>().text = TutorialMessage3en[2];

            //お話表情に切り替え
            TiyokoAnimator.SetBool("Talk01", true);

            yield return new WaitForSeconds(2f);

            //台詞が読み終わる時間
            time = 0f;
            //越えたらOK押してない人でも進める
            while (Input.anyKeyDown == false)
            {
                yield return null;
                if (Input.touchCount > 0 || time > 5)
                {
                    break;
                }
                //タイム加算
                time += Time.deltaTime;

            }
            TutorialMark.SendMessage("OffChange");

            text.SendMessage("PopDown");

            //0.1秒待ってから入力
            yield return new WaitForSeconds(0.1f);

            //フキダシ
            //テキストウインドウ出現アニメーション
            text.SendMessage("PopUp");
            TutorialMark.transform.parent = Edittab.transform;
            TutorialMark.GetComponent<RectTransform>().localPosition = new Vector3(0f, 0f, 0f);
            TutorialMark.SendMessage("OnChange");

            // Entries 3 and 4 share the edit-tab bubble.
            talken.GetComponent<TextMesh>().text = TutorialMessage3en[3] + "\r\n" + TutorialMessage3en[4];

            //お話表情に切り替え
            TiyokoAnimator.SetBool("Talk03", true);

            yield return new WaitForSeconds(2f);

            //台詞が読み終わる時間
            time = 0f;
            //越えたらOK押してない人でも進める
            while (Input.anyKeyDown == false)
            {
                yield return null;
                if (Input.touchCount > 0 || time > 5)
                {
                    break;
                }
                //タイム加算
                time += Time.deltaTime;

            }
            TutorialMark.SendMessage("OffChange");

            text.SendMessage("PopDown");

            //0.1秒待ってから入力
            yield return new WaitForSeconds(0.1f);

            //フキダシ
            //テキストウインドウ出現アニメーション
            text.SendMessage("PopUp");
            TutorialMark.transform.parent = FixedButton.transform;
            TutorialMark.GetComponent<RectTransform>().localPosition = new Vector3(0f, 0f, 0f);
            TutorialMark.SendMessage("OnChange");

            // Entries 5 and 6 share the FixedButton bubble, so the array needs at least 7 entries.
            talken.GetComponent<TextMesh>().text = TutorialMessage3en[5] + "\r\n" + TutorialMessage3en[6];

            //お話表情に切り替え
            TiyokoAnimator.SetBool("Talk03", true);

            yield return new WaitForSeconds(2f);

            //台詞が読み終わる時間
            time = 0f;
            //越えたらOK押してない人でも進める
            while (Input.anyKeyDown == false)
            {
                yield return null;
                if (Input.touchCount > 0 || time > 5)
                {
                    break;
                }
                //タイム加算
                time += Time.deltaTime;

            }
            TutorialMark.SendMessage("OffChange");

            text.SendMessage("PopDown");

            //暗くする終了
            iTween.ValueTo(gameObject, iTween.Hash("from", 0.2f, "to", 0, "time", 0.2f, "onupdate", "ValueChange"));

            //0.1秒待ってから入力
            yield return new WaitForSeconds(0.1f);

            //現実に戻す
            objTiyoko.SendMessage("Cantrue");
            objTiyoko.SendMessage("boolchange");

            //空白押下陰のBox解除
            this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
            //スタンプタブのタッチ解除
            EffectScrollView.GetComponent<ScrollRect>().enabled = true;
            EffectScrollbarHorizontal.GetComponent<Scrollbar>().enabled = true;
            // English photo flag, under "PhotoTutorial en".
            PlayerPrefs.SetString("PhotoTutorial en", "1");

        }


    }

    //新アップデートで要素が追加された時のチュートリアル
    public void NewUpdateTutorial()
    {
        // Strictly greater: with equal versions nothing runs, and a stored version above
        // NewVersion also runs nothing. OldVersion is the value Start read before saving the
        // current version. For example, with 1.2 read and 1.3 current, the notice runs; when
        // called again later in the same scene, 1.3 > 1.2 still holds and it runs again.
        if (NewVersion > OldVersion)
        {
            // No flag is written for this notice; the version saved in Start is what stops it from
            // appearing on later launches.
            StartCoroutine(TutorialtypeNewUpdate());
        }

    }

    /// <summary>
    /// Unlike the tab walkthroughs, this notice locks no scroll views and does not move the marker.
    /// It only shows three bubbles over the dark overlay.
    /// </summary>
    IEnumerator TutorialtypeNewUpdate()
    {

        // Japanese notice: entries 0, 1 and 2 of NewUpdateMessageja, one per bubble.
        if (deviceLanguage == "ja")
        {
            //ポーズ固定リセット
            PoseFixed.SendMessage("Movefalse");
            objTiyoko.SendMessage("PoseFixefalse");
            //ロック解除
            StampMG.SendMessage("LayerLockFalse");
            //ちよこを元に戻す
            objTiyoko.SendMessage("changetiyoko");

            //空白押下陰のBox解除,
            this.gameObject.GetComponent<BoxCollider2D>().enabled = true;

            //ちよこを移動させる
            objTiyoko.SendMessage("Canfalse");
            objTiyoko.SendMessage("boolfalse");
            iTween.MoveTo(objTiyoko, iTween.Hash("position", new Vector3(0, -4.8f, 0f), "time", 0.5f, "easeType", iTween.EaseType.easeInOutExpo));
            iTween.ScaleTo(objTiyoko, iTween.Hash("x", 1.7f, "y", 1.7f, "time", 0.5f, "easeType", iTween.EaseType.easeInOutExpo));
            iTween.RotateTo(objTiyoko, iTween.Hash("z", 0, "time", 0.5f, "easeType", iTween.EaseType.easeInOutExpo));

            //ちよこを動かしてからチュートリアルをスタート
            yield return new WaitForSeconds(0.5f);

            //暗くする
            iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", 0.2, "time", 0.2f, "onupdate", "ValueChange"));

            //フキダシ
            //テキストウインドウ出現アニメーション
            text.SendMessage("PopUp");
            // First Japanese notice bubble, with Talk04.
            talkja.GetComponent<TextMesh>().text = NewUpdateMessageja[0];

            //お話表情に切り替え
            TiyokoAnimator.SetBool("Talk04", true);

            yield return new WaitForSeconds(2f);

            //台詞が読み終わる時間
            time = 0f;
            //越えたらOK押してない人でも進める
            while (Input.anyKeyDown == false)
            {
                yield return null;
                if (Input.touchCount > 0 || time > 5)
                {
                    break;
                }
                //タイム加算
                time += Time.deltaTime;

            }
            text.SendMessage("PopDown");

            //0.1秒待ってから入力
            yield return new WaitForSeconds(0.1f);

            //フキダシ
            //テキストウインドウ出現アニメーション
            text.SendMessage("PopUp");
            talkja.GetComponent<TextMesh>().text = NewUpdateMessageja[1];

            //お話表情に切り替え
            TiyokoAnimator.SetBool("Talk01", true);

            yield return new WaitForSeconds(2f);

            //台詞が読み終わる時間
            time = 0f;
            //越えたらOK押してない人でも進める
            while (Input.anyKeyDown == false)
            {
                yield return null;
                if (Input.touchCount > 0 || time > 5)
                {
                    break;
                }
                //タイム加算
                time += Time.deltaTime;

            }
            text.SendMessage("PopDown");

            //0.1秒待ってから入力
            yield return new WaitForSeconds(0.1f);

            //フキダシ
            //テキストウインドウ出現アニメーション
            text.SendMessage("PopUp");
            talkja.GetComponent<TextMesh>().text = NewUpdateMessageja[2];

            //お話表情に切り替え
            TiyokoAnimator.SetBool("Talk03", true);

            yield return new WaitForSeconds(2f);

            //台詞が読み終わる時間
            time = 0f;
            //越えたらOK押してない人でも進める
            while (Input.anyKeyDown == false)
            {
                yield return null;
                if (Input.touchCount > 0 || time > 5)
                {
                    break;
                }
                //タイム加算
                time += Time.deltaTime;

            }
            // The overlay fade-out and PopDown of the last bubble start in the same frame.
            text.SendMessage("PopDown");

            //暗くする終了
            iTween.ValueTo(gameObject, iTween.Hash("from", 0.2f, "to", 0, "time", 0.2f, "onupdate", "ValueChange"));

            //0.1秒待ってから入力
            yield return new WaitForSeconds(0.1f);

            //現実に戻す
            objTiyoko.SendMessage("Cantrue");
            // Control is returned 0.1 s after the fade starts. The overlay collider is switched
            // off next.
            objTiyoko.SendMessage("boolchange");

            //空白押下陰のBox解除
            this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
        }
        else if (deviceLanguage == "en")
        {
            //ポーズ固定リセット
            PoseFixed.SendMessage("Movefalse");
            objTiyoko.SendMessage("PoseFixefalse");
            //ロック解除
            StampMG.SendMessage("LayerLockFalse");
            //ちよこを元に戻す
            objTiyoko.SendMessage("changetiyoko");

            //空白押下陰のBox解除,
            this.gameObject.GetComponent<BoxCollider2D>().enabled = true;

            //ちよこを移動させる
            objTiyoko.SendMessage("Canfalse");
            objTiyoko.SendMessage("boolfalse");
            iTween.MoveTo(objTiyoko, iTween.Hash("position", new Vector3(0, -4.8f, 0f), "time", 0.5f, "easeType", iTween.EaseType.easeInOutExpo));
            iTween.ScaleTo(objTiyoko, iTween.Hash("x", 1.7f, "y", 1.7f, "time", 0.5f, "easeType", iTween.EaseType.easeInOutExpo));
            iTween.RotateTo(objTiyoko, iTween.Hash("z", 0, "time", 0.5f, "easeType", iTween.EaseType.easeInOutExpo));

            //ちよこを動かしてからチュートリアルをスタート
            yield return new WaitForSeconds(0.5f);

            //暗くする
            iTween.ValueTo(gameObject, iTween.Hash("from", 0, "to", 0.2, "time", 0.2f, "onupdate", "ValueChange"));

            //フキダシ
            //テキストウインドウ出現アニメーション
            text.SendMessage("PopUp");
            // English notice: entries 0, 1+2 and 3 of NewUpdateMessageen.
            talken.GetComponent<TextMesh>().text = NewUpdateMessageen[0];

            //お話表情に切り替え
            TiyokoAnimator.SetBool("Talk04", true);

            yield return new WaitForSeconds(2f);

            //台詞が読み終わる時間
            time = 0f;
            //越えたらOK押してない人でも進める
            while (Input.anyKeyDown == false)
            {
                yield return null;
                if (Input.touchCount > 0 || time > 5)
                {
                    break;
                }
                //タイム加算
                time += Time.deltaTime;

            }
            text.SendMessage("PopDown");

            //0.1秒待ってから入力
            yield return new WaitForSeconds(0.1f);

            //フキダシ
            //テキストウインドウ出現アニメーション
            text.SendMessage("PopUp");
            // Entries 1 and 2 share one bubble, joined by "\r\n".
            talken.GetComponent<TextMesh>().text = NewUpdateMessageen[1] + "\r\n" + NewUpdateMessageen[2];

            //お話表情に切り替え
            TiyokoAnimator.SetBool("Talk01", true);

            yield return new WaitForSeconds(2f);

            //台詞が読み終わる時間
            time = 0f;
            //越えたらOK押してない人でも進める
            while (Input.anyKeyDown == false)
            {
                yield return null;
                if (Input.touchCount > 0 || time > 5)
                {
                    break;
                }
                //タイム加算
                time += Time.deltaTime;

            }
            text.SendMessage("PopDown");

            //0.1秒待ってから入力
            yield return new WaitForSeconds(0.1f);

            //フキダシ
            //テキストウインドウ出現アニメーション
            text.SendMessage("PopUp");
            // Last English notice bubble, entry 3, with Talk03.
            talken.GetComponent<TextMesh>().text = NewUpdateMessageen[3];

            //お話表情に切り替え
            TiyokoAnimator.SetBool("Talk03", true);

            yield return new WaitForSeconds(2f);

            //台詞が読み終わる時間
            time = 0f;
            //越えたらOK押してない人でも進める
            while (Input.anyKeyDown == false)
            {
                yield return null;
                if (Input.touchCount > 0 || time > 5)
                {
                    break;
                }
                //タイム加算
                time += Time.deltaTime;

            }
            text.SendMessage("PopDown");

            //暗くする終了
            iTween.ValueTo(gameObject, iTween.Hash("from", 0.2f, "to", 0, "time", 0.2f, "onupdate", "ValueChange"));

            //0.1秒待ってから入力
            yield return new WaitForSeconds(0.1f);

            //現実に戻す
            objTiyoko.SendMessage("Cantrue");
            // Same hand-back as the Japanese branch; no completion flag follows.
            objTiyoko.SendMessage("boolchange");

            //空白押下陰のBox解除
            this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
        }
    }

    //イベントちよこからのあいさつ
    public void MYTiyokoEventsTutorial()
    {
        // Start calls this when EventsON is set and the EventsName key is absent.
        StartCoroutine(TutorialtypeMYTiyoko());
    }
    /// <summary>
    /// Event greeting: the character is taken out of normal control, handed back with Cantrue and
    /// boolchange, then the popup opens.
    /// </summary>
    IEnumerator TutorialtypeMYTiyoko()
    {
            // Delays the whole greeting by 1 s after it is started.
            yield return new WaitForSeconds(1f);
            //ポーズ固定リセット
            PoseFixed.SendMessage("Movefalse");
            objTiyoko.SendMessage("PoseFixefalse");
            //ロック解除
            StampMG.SendMessage("LayerLockFalse");
            //ちよこを元に戻す
            objTiyoko.SendMessage("changetiyoko");

            //空白押下陰のBox解除,
            this.gameObject.GetComponent<BoxCollider2D>().enabled = true;

            //ちよこを移動させる
            objTiyoko.SendMessage("Canfalse");
            // No tween follows the freeze here, so the character stays where it is during the 1 s
            // wait.
            objTiyoko.SendMessage("boolfalse");

            //ちよこを動かしてからチュートリアルをスタート
            yield return new WaitForSeconds(1f);

            //現実に戻す
            objTiyoko.SendMessage("Cantrue");
            // Control is returned without any dark overlay or speech bubble having been shown.
            objTiyoko.SendMessage("boolchange");

            //キャラ以外のタッチ解除
            this.gameObject.GetComponent<BoxCollider2D>().enabled = false;

            // The message name is "Popup" with a lower-case u, unlike the "PopUp" sent to the text
            // window. SendMessage matches method names exactly.
            CreditButton.SendMessage("Popup");
        // Marks the event as seen under EventsName, so later starts skip this branch in Start.
        PlayerPrefs.SetString(EventsName, "1");
        // Chains into the version check in the same frame as the popup. OldVersion still holds the
        // value read in Start, so an update notice can start right after the greeting.
        NewUpdateTutorial();
    }

    //暗くする透明度処理
    void ValueChange(float alpha)
    {
        // The alpha comes from the iTween ValueTo calls, rising 0 to 0.2 on fade-in and falling
        // 0.2 to 0 on fade-out, while RGB stays black. At the end of a fade-in the overlay colour
        // is (0, 0, 0, 0.2).
        svgRenderer.color = new Color(0f, 0f, 0f, alpha);
    }

    //スタンププレファブ切り替え
    public void StampPrefabschange(GameObject prefabs)
    {
        // Swaps the object the stamp walkthrough attaches its marker to. A running stamp coroutine
        // uses whichever object is stored here when it reaches its StampPrefabs bubble.
        StampPrefabs = prefabs;
    }
}
