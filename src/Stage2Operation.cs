/*
 * Runs one claw-style UFO stage. Start sets global 2D gravity along x, and Update jitters a
 * point-effector pull and, while MoveCharge is set, raises a 0–20 height value. GameStop then
 * starts Brake, which lowers the UFO to that height, sweeps it left with leg colliders on,
 * retracts the legs, turns on the beam and pull, flies the UFO back, and hands control to the
 * GameMaster-tagged object. Item data arrives as five parallel string arrays through the Send*
 * methods, and TextureSet turns them into SVG icons. The tutorial, clear and item-get coroutines
 * show speech-bubble lines in Japanese or English, chosen by a PlayerPrefs string.
 */
using UnityEngine;
using System.Collections;
using SVGImporter;
using DG.Tweening;
using UnityEngine.SceneManagement;

/// <summary>
/// Nearly every method messages GameMaster[0], which only Start fills, so Start must have run
/// before any public entry point here is called.
/// </summary>
public class Stage2Operation : MonoBehaviour
{
	//UFOオブジェクト
    public GameObject UFO;
	//ブラックホールオブジェクト
    public GameObject Point;
	//ビームオブジェクト
    public GameObject Beam;
	//ブラックホールの中心オブジェクト
    public GameObject Center;
	//ブラックホール吸引オブジェクト
    public GameObject Sin;
	//脚右
	public GameObject RightFoot;
	//脚左
	public GameObject LeftFoot;
	//脚先右
	public GameObject RightBall;
	//脚先左
	public GameObject LeftBall;
	//ちよこ
	public GameObject Tiyoko;
	//吹き出し台詞用テキスト
	public GameObject text;
	//日本語用テキスト
	public GameObject talkja;
	//英語用テキスト
	public GameObject talken;
	//チュートリアルのマスク用
	public GameObject TutorialSprite;
	//ちよこチュートリアルのマスク用
	public GameObject TutorialSpriteMask;
	//ちよこの対象のマスク用　有
	public GameObject TutorialSpriteMaskTiyoko;
	//床
	public GameObject Floor1;
	//壁
	public GameObject Wall;
	//アイテムのアイコン用オブジェクトの配列
	public GameObject[] RewardsItem;
	//重量
	public int RewardsNumber;
	//ブラックホールの重力値
	public float Gravitys;
	//時間用変数
	private float time;
	//UFO用時間を数える変数
	private float timeElapsed;

	//UFOのチャージ用で、経過時間を図るための変数
	private float timeleft;
	//UFOの高さを決める変数 0~20
	public float MoveChargePower;
	//UFOシーンに移動できるか(移動可能な高さにいるか)の判定用変数
	public bool MoveCharge;
	//UFOのチャージ用のUI 初期値は10
	private float ArmPower = 10;
	//UFOの貯るチャージを表示するための変数
	public GameObject TimeGraph;
	//UFOの移動がスピード落ちたときの反射を起こすオブジェクト
	public GameObject TimeWall;
	//アイテムの取ったが区切られる配列
	private string[] PickupClass;
	/// <summary>
	/// These are parallel to PickupClass: index n of every Pickup array describes the same reward
	/// item. LoadAsyncTextureSet reads indices 0 to RewardsNumber-1 of all five, so each array
	/// needs at least RewardsNumber entries.
	/// </summary>
	private string[] PickupType;
	private string[] PickupParts;
	private string[] PickupColor;
	private string[] PickupItem;
	//プレイ中の言語確認用変数
	private string deviceLanguage;
	//チュートリアルのメッセージ
	public string[] TutorialMessageen;
	/// <summary>
	/// The Japanese tutorial reads TutorialMessageja[0] to [13]. The English one reads
	/// TutorialMessageen[0] to [17], because several English steps join two entries with a line
	/// break. An array that is too short throws when the step that needs the missing index is
	/// reached.
	/// </summary>
	public string[] TutorialMessageja;
	//UFOクリア時のメッセージ
	public string[] ClearMessageen;
	/// <summary>
	/// ClearEvent reads entries 0 and 1 of whichever language array is in use, so each needs at
	/// least two.
	/// </summary>
	public string[] ClearMessageja;
	//アイテムゲット時のメッセージ
	public string[] ItemGetMessageen;
	/// <summary>
	/// ItemGetTextON picks an index with the integer Random.Range(0, Length), whose upper bound is
	/// exclusive. A length of 4 gives 0 to 3, while an empty array gives index 0 and throws.
	/// </summary>
	public string[] ItemGetMessageja;
	//ゲーム始動マスター
	private GameObject[] GameMaster;
	//SPRITEMask用値
	private SpriteRenderer spRenderer;
	//パーティクル
	public ParticleSystem ParticleBeam;
	//UFOのアニメ
	private Animator UFOAnimator;
	//ちよこのアニメ
	public Animator TiyokoAnimator;

	/// <summary>
	/// Only xMin and xMax are read. ONDushItem uses them as the range for random horizontal item
	/// positions.
	/// </summary>
	public Rect _rect;
	//非同期SVG読み込みただ格納引数
	private ResourceRequest resReq;
	//非同期SVGオプション格納引数
	private ResourceRequest resReqOP;
	//停止用
	private bool Stop;
	//一回のみmsgかけるやつ
	private bool END;
	//コンフェッティ
	public ParticleSystem ParticleConfetti;



    /// <summary>
    /// The stored language picks every text path in this class: "ja" selects Japanese, and any
    /// other value, including an unset key, selects English. Physics2D.gravity is global, so
    /// Gravitys pushes every dynamic 2D body in the scene along x with no vertical part.
    /// GameMaster[0] throws if no object carries the GameMaster tag.
    /// </summary>
    void Start()
    {
		//言語確認
		deviceLanguage = PlayerPrefs.GetString ("Language");

		// Only the object for the other language is destroyed. Every later use of talkja or talken
		// sits behind the same deviceLanguage test, so the destroyed one is never touched again.
		if ( deviceLanguage == "ja" )
		{		
			//言語確認後の各言語テキストを削除
			Destroy (talken);
		}
		else
		{
			//言語確認後の各言語テキストを削除
			Destroy (talkja);
		}

		//ブラックホールの重力決定
        Physics2D.gravity = new Vector2(Gravitys, 0);
		//UFOゲーム起動用UIボタンを検索し格納
		GameMaster = GameObject.FindGameObjectsWithTag("GameMaster");
		//格納したUIボタンにUFOの重量を送る
		GameMaster [0].SendMessage ("GetRewardsNumber", RewardsNumber);


		//アニメ格納
		UFOAnimator = UFO.GetComponent<Animator> ();
		// spRenderer is cached here for ValueChange, which iTween calls by name from the
		// tutorial's fade tweens.
		spRenderer = TutorialSprite.GetComponent<SpriteRenderer>();
		// Both particle systems start stopped. ParticleBeam is played only inside Brake, once the
		// legs have retracted and the beam has grown.
		ParticleBeam.Stop ();
		ParticleConfetti.Stop ();
    }

    // Update is called once per frame
    void Update()
    {
		// Each frame Center is pinned to its parent's origin with zero rotation. This undoes any
		// drift its Rigidbody2D picks up while Brake has it set to Dynamic.
		Center.transform.rotation = Quaternion.Euler(0.0f,0.0f,0.0f);
		Center.transform.localPosition = new Vector2(0.0f,0.0f);


		//タイマー ３秒ごとに動く
		timeElapsed += Time.deltaTime;
		// Every 3 seconds the effector's pull is re-rolled in [-13.8, -13.5]. A negative
		// forceMagnitude on a PointEffector2D draws bodies toward it, so the pull wobbles slightly
		// instead of staying fixed.
		if (timeElapsed >= 3.0f)
		{
			//ブラックホールの重力のランダム用
			Point.GetComponent<PointEffector2D> ().forceMagnitude = Random.Range (-13.8f, -13.5f);
			// The timer is set to zero rather than reduced by 3, so any time past 3 s in that
			// frame is dropped.
			timeElapsed = 0.0f;
		}

		//チャージ用タイマー
		timeleft -= Time.deltaTime;

		// timeleft keeps falling while MoveCharge is false, so the first frame after GameMove
		// always charges. Because the 0.001 s interval is shorter than a frame, charging adds
		// about 0.1 per frame: at 60 fps, 0 to 20 takes roughly 200 frames, about 3.3 s.
		// GraphUpdate receives the fraction, for example 10/20 = 0.5.
		if (timeleft <= 0 && MoveCharge == true) {
			//高さをのチャージ量を徐々に増やしていく
			MoveChargePower += 0.1f;
			//チャージUIを増やす変数格納オブジェクト
			TimeGraph.SendMessage("GraphUpdate",MoveChargePower / 20);
			//チャージ量最大値は２０まで
			if (MoveChargePower >= 20)
			{
				// On reaching 20 the height wraps to zero. The graph gets about 1.0 on that frame
				// and 0.1/20 = 0.005 on the next, so holding longer cycles the height instead of
				// capping it.
				MoveChargePower = 0.0f;
			}
			//次のチャージまでの間隔
			timeleft = 0.001f;
		}
	}
	/// <summary>
	/// MoveChargePower is not reset here, so a new charge continues from wherever the last one
	/// stopped or wrapped.
	/// </summary>
	public void GameMove()
	{
		//反射壁を出現させる
		TimeWall.SetActive (true);
		//UFOに動作有効化をする
		MoveCharge = true;
	}
	/// <summary>
	/// Charging stops before Brake starts, so the height Brake reads two seconds later is the
	/// frozen value. Brake is started by name, which is what StopCoroutine("Brake") would need.
	/// </summary>
	public void GameStop()
	{
		//UFOを動作無効にし
		MoveCharge = false;
		//ブレーキモーションを実行する
		StartCoroutine("Brake");
	}
		

	//６秒経つとゲーム終了する
	IEnumerator EndMove()
	{
		// END is never cleared in this class, so "Stop" is sent at most once per component
		// lifetime, however many times EndMove runs.
		yield return new WaitForSeconds(6.0f);
		if (END == false) {
			GameMaster [0].SendMessage ("Stop");
			END = true;
		}
	}

	/// <summary>
	/// Runs one grab cycle in strict order: descend, extend legs, sweep, retract, beam on, return,
	/// rise, beam off, then hand control back. The waits match the tween durations they follow.
	/// </summary>
	IEnumerator Brake()
    {
		//マックスの速度から初期値まで戻す
		yield return new WaitForSeconds(0.5f);

		//壁を消して
		TimeWall.SetActive (false);

		//UFOはシーンに移動して
		yield return new WaitForSeconds(1.5f);
		// MoveChargePower is used directly as the world y target, so a charge of 12.3 lowers the
		// UFO to y = 12.3 over 2 s. The wait that follows matches that time.
		iTween.MoveTo (UFO, iTween.Hash ("y", MoveChargePower, "time", 2, "easetype", "OutSine")); //移動
		yield return new WaitForSeconds (2f);

		//効果音
		GameMaster [0].SendMessage ("UFOSESlow");
		//UFOとレンチがハの字になる
		RightBall.SetActive (true);
		// The legs and balls are shown with colliders on, and Center becomes Dynamic. From here
		// until the sweep ends they push against items and respond to the sideways gravity.
		LeftBall.SetActive (true);
        RightFoot.SetActive (true);
        LeftFoot.SetActive (true);
        RightBall.GetComponent<PolygonCollider2D> ().enabled = true;
        LeftBall.GetComponent<PolygonCollider2D> ().enabled = true;
        RightFoot.GetComponent<PolygonCollider2D> ().enabled = true;
        LeftFoot.GetComponent<PolygonCollider2D> ().enabled = true;
        Center.GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Dynamic;

        // The UFO sweeps to world x -13 over 5 s, while the legs reach full extension in 2 s.
        iTween.MoveTo(UFO, iTween.Hash("x", -13, "time", 5, "easetype", "linear")); //移動

        // The balls slide to local x -250 relative to their parent, and the feet stretch to y
        // scale 1.9, both over 2 s.
        iTween.MoveTo(RightBall, iTween.Hash("x", -250, "time", 2, "easetype", "linear", "isLocal", true)); //移動
        iTween.MoveTo(LeftBall, iTween.Hash("x", -250, "time", 2, "easetype", "linear", "isLocal", true)); //移動
        iTween.ScaleTo(RightFoot, iTween.Hash("y", 1.9f, "time", 2, "easetype", "linear"));
        iTween.ScaleTo(LeftFoot, iTween.Hash("y", 1.9f, "time", 2, "easetype", "linear"));
        // Waits until the saucer reaches x = -13 (a linear tween from a fractional x may end a
        // rounding step short of it) or until TweenKill sets Stop. Stop is cleared after the loop
        // so the next run of Brake starts fresh.
        while (UFO.transform.localPosition.x > -13.0f && !Mathf.Approximately(UFO.transform.localPosition.x, -13.0f))
        {
            yield return 0;
            if(Stop == true)
            {
                break;
            }
        }
        // Every tween is stopped because the loop above may end early through TweenKill, with the
        // sweep or leg motion still running. Making Center Static then freezes it wherever it
        // stopped.
        iTween.Stop(RightFoot);
        iTween.Stop(LeftFoot);
        iTween.Stop(RightBall);
        iTween.Stop(LeftBall);
        iTween.Stop(UFO);
        //UFOを停止させる
        Center.GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Static;
        Stop = false;

		yield return new WaitForSeconds (0.5f);
		//効果音
		GameMaster [0].SendMessage ("UFOSEFast");
		// The colliders are turned off half a second after stopping, so the legs no longer push
		// items while they retract.
		RightBall.GetComponent<PolygonCollider2D> ().enabled = false;
		LeftBall.GetComponent<PolygonCollider2D> ().enabled = false;
        RightFoot.GetComponent<PolygonCollider2D> ().enabled = false;
        LeftFoot.GetComponent<PolygonCollider2D> ().enabled = false;
        //UFOからビームが出る
        iTween.ScaleTo(Beam, iTween.Hash("x", 80, "time", 2, "easetype", "linear"));
        //UFOの元に戻る
        iTween.MoveTo(RightBall, iTween.Hash("x", 0, "time", 2, "easetype", "linear", "isLocal", true)); //移動
        iTween.MoveTo(LeftBall, iTween.Hash("x", 0, "time", 2, "easetype", "linear", "isLocal", true)); //移動
        iTween.ScaleTo(RightFoot, iTween.Hash("y", 0, "time", 2, "easetype", "linear"));
        iTween.ScaleTo(LeftFoot, iTween.Hash("y", 0, "time", 2, "easetype", "linear"));
		//ビームの当たり判定
        Point.GetComponent<PointEffector2D>().enabled = true;
		yield return new WaitForSeconds (1.0f);
		ParticleBeam.Play ();
		yield return new WaitForSeconds (2.0f);

		// This tween is speed-based, so its length depends on distance: from x -13 to 8 is 21
		// units, which at speed 3 takes 7 s. The loop below has no exit other than x reaching 8
		// within Mathf.Approximately's tolerance.
		iTween.MoveTo(UFO, iTween.Hash("x", 8, "speed", 3, "easetype", "linear")); //移動
		//UFOが所定の位置に付くまで待機
		while (!Mathf.Approximately(UFO.transform.localPosition.x, 8)) {
			yield return 0;
		}
		yield return new WaitForSeconds (0.5f);
		GameMaster [0].SendMessage ("UFOSENormal");
		// The legs are hidden only after the UFO is back at x 8. The UFO then rises at speed 4
		// from its grab height, for example from y 10 to -18 is 28 units, about 7 s.
		RightBall.SetActive (false);
		LeftBall.SetActive (false);
        RightFoot.SetActive (false);
        LeftFoot.SetActive (false);
        iTween.MoveTo(UFO, iTween.Hash("y", -18, "speed", 4, "easetype", "linear")); //移動
		yield return new WaitForSeconds (1.0f);
		//UFOが画面戻るまで待機
		while (!Mathf.Approximately(UFO.transform.localPosition.y, -18)) {
			yield return 0;
		}
        // The tween is stopped once y reads -18 so no leftover motion remains before the beam
        // closes.
        iTween.Stop(UFO);
        yield return new WaitForSeconds (0.5f);
		//ビームを消す
		iTween.ScaleTo(Beam, iTween.Hash("x", 0, "time", 2, "easetype", "InCirc"));
		GameMaster [0].SendMessage ("UFOSESlowing");
		Point.GetComponent<PointEffector2D>().enabled = false;
		ParticleBeam.Stop ();
		yield return new WaitForSeconds (2.0f);

		//タッチ可
		GameMaster[0].transform.root.gameObject.SendMessage("GameCanUse");
		//ゲーム再開
		GameMaster [0].transform.root.gameObject.SendMessage ("GameStartUp");

		// ActionEnd goes to GameMaster[0] itself, while the two messages just before it go to the
		// root object of its hierarchy.
		GameMaster [0].SendMessage ("ActionEnd");

    }
    /// <summary>
    /// Stop is read only in Brake's sweep loop. A call at any other time leaves Stop set, so the
    /// next Brake run leaves its sweep loop after its first frame.
    /// </summary>
    public void TweenKill()
    {
        Stop = true;
    }
	//アイテム用テクスチャ設定
	public void TextureSet()
	{
		// Needs all five Pickup arrays set through the Send* methods, and RewardsItem to hold at
		// least RewardsNumber entries.
		StartCoroutine ("LoadAsyncTextureSet");

	}

	//非同期SVGアセットで読み込む
	IEnumerator LoadAsyncTextureSet()
	{
		//重さ分読み込むように指示をする
		for (int Number = 0; Number < RewardsNumber; Number++) {
			
			//配列の存在を判定
			if (PickupItem [Number] != "Non") {
				
                    //SVGRendererを外から設定する
                    SVGRenderer renderer = RewardsItem[Number].GetComponent<SVGRenderer>();
                    //アイテムの読み込み
                    if ( PickupClass[Number] == "Dress" )
                    {
                        if ( PickupParts[Number] == "Bangs" )
                        {
                            // Bangs pairs the item's own asset with an Option graphic whose path
                            // is built from type and colour. A type of A and colour of B gives
                            // "SVG/BackhairAB".
                            resReq = Resources.LoadAsync<SVGAsset>("SVG/" + PickupItem[Number]);
                            //オプション用Gameオブジェクト
                            GameObject _childOption = RewardsItem[Number].transform.Find("Option").gameObject;
                            // Only the Bangs option is offset, 5.44 units up from the item. The
                            // shoulder and foot options keep their scene positions.
                            _childOption.transform.localPosition = new Vector3 (0.0f, 5.44f, 0.0f);
                            SVGRenderer rendererOP = _childOption.GetComponent<SVGRenderer>();
                            resReqOP = Resources.LoadAsync<SVGAsset>("SVG/" + "Backhair" + PickupType[Number] + PickupColor[Number]);
                            // The main request was started before this wait, so both loads run
                            // together. The option is awaited first, and the main request after
                            // the branch.
                            while (resReqOP.isDone == false)
                            {
                                yield return 0;
                            }
                            rendererOP.vectorGraphics = resReqOP.asset as SVGAsset;
                            // The collider is added only after the option's graphic is assigned.
                            _childOption.AddComponent<SVGCollider2D> ();
                        }
                        else if ( PickupParts[Number] == "Shoulder")
                        {
                            // Shoulder and Foot ignore PickupItem and build both halves from type
                            // and colour: the left half for the item itself, the right half for
                            // its Option child.
                            resReq = Resources.LoadAsync<SVGAsset>("SVG/" + "Leftshoulder" + PickupType[Number] + PickupColor[Number]);
                            //オプション用Gameオブジェクト
                            GameObject _childOption = RewardsItem[Number].transform.Find ("Option").gameObject;
                            SVGRenderer rendererOP = _childOption.GetComponent<SVGRenderer> ();
                            resReqOP = Resources.LoadAsync<SVGAsset> ("SVG/" + "Rightshoulder" + PickupType [Number] + PickupColor [Number]);
                            while (resReqOP.isDone == false) {
                                yield return 0;
                            }
                            rendererOP.vectorGraphics = resReqOP.asset as SVGAsset;
                            _childOption.AddComponent<SVGCollider2D> ();
                        }
                        else if ( PickupParts[Number] == "Foot")
                        {
                            resReq = Resources.LoadAsync<SVGAsset>("SVG/" + "LeftFoot" + PickupType[Number] + PickupColor[Number]);
                            //オプション用Gameオブジェクト
                            GameObject _childOption = RewardsItem[Number].transform.Find ("Option").gameObject;
                            SVGRenderer rendererOP = _childOption.GetComponent<SVGRenderer> ();
                            resReqOP = Resources.LoadAsync<SVGAsset> ("SVG/" + "RightFoot" + PickupType [Number] + PickupColor [Number]);
                            while (resReqOP.isDone == false) {
                                yield return 0;
                            }
                            rendererOP.vectorGraphics = resReqOP.asset as SVGAsset;
                            _childOption.AddComponent<SVGCollider2D> ();
                        }
                        else
                        {
                            resReq = Resources.LoadAsync<SVGAsset>("SVG/" + PickupItem[Number]);
                        }
                        
                    }
                    else if ( PickupClass[Number] == "Stamp" )
                    {
                        // Stamps load from a folder named after the class itself, as PickupClass +
                        // "/" + PickupType, rather than from SVG/.
                        resReq = Resources.LoadAsync<SVGAsset>( PickupClass [Number] + "/" + PickupType [Number]);
                    }
                    // All branches meet here to await the main icon request.
                    while (resReq.isDone == false)
                    {
                        yield return 0;
                    }
                    //貰った配列を確認して部位アイコンを用意
                    renderer.vectorGraphics = resReq.asset as SVGAsset;
                    //アイテムオブジェクトに当たり判定を発生する
                    if(PickupItem[Number] != null)
                    {
                        // A shown item gets a collider and a simulated Rigidbody2D so physics
                        // moves it. It is then told its part and database name through two
                        // messages.
                        RewardsItem[Number].SetActive(true);
                        RewardsItem[Number].AddComponent<SVGCollider2D>();
                        RewardsItem[Number].GetComponent<Rigidbody2D>().simulated = true;
						//各アイテムオブジェクトに取ったの部位を付与
						RewardsItem[Number].SendMessage ("SendPartsIcon", PickupParts [Number]);
						//アイテムスクリプトに名前を送る
						RewardsItem[Number].SendMessage("GetItemName", PickupItem[Number]);
                    }
                    else
                    {
                        // A null entry passes the "Non" test above, loads first, and is only
                        // hidden here.
                        RewardsItem[Number].SetActive(false);
                    }
			} else {

                 // "Non" marks an empty slot: it is hidden without loading anything.
                 RewardsItem[Number].SetActive (false);
			}
			//次のオブジェクトを探査開始
		}
	}

	//新しいステージ：アイテムの横位置を_rectの中で決めて保存
	public void ONDushItem()
	{
		// One random x per RewardsItem entry, not per RewardsNumber, is stored under "DushItem"
		// plus the index, for example "DushItem0". Random.Range over floats includes both ends of
		// the range.
		for (int Number = 0; Number < RewardsItem.Length; Number++) {
			PlayerPrefs.SetFloat ("DushItem" + Number, Random.Range (_rect.xMin, _rect.xMax));
		}
		LoadDushItem ();
	}
	//保存したアイテムの横位置に戻す
	public void LoadDushItem()
	{
		for (int Number = 0; Number < RewardsItem.Length; Number++) {
			// Only x is replaced and y is kept. Assigning a Vector2 sets z to 0, and an unsaved
			// key reads as 0 from GetFloat.
			RewardsItem[Number].transform.localPosition = new Vector2 (PlayerPrefs.GetFloat ("DushItem" + Number), RewardsItem[Number].transform.localPosition.y);
		}
	}

	//アイテムの分類受け取り
	public void SendClass (string[] Class)
	{
		// The caller's array reference is kept rather than copied, so later changes to that array
		// show up in LoadAsyncTextureSet.
		PickupClass = Class;
	}
	//アイテムの種類受け取り
	public void SendType (string[] Type)
	{
		PickupType = Type;
	}
	//部位分類受け取り
	public void SendParts (string[] Parts)
	{
		PickupParts = Parts;
	}
	//カラー受け取り
	public void SendColor (string[] Color)
	{
		PickupColor = Color;
	}
	//アイテムのデータベース名前受け取り
	public void SendItem (string[] Item)
	{
		PickupItem = Item;
	}
	//チュートリアル起動
	public void UFOGameTutorial()
	{
		// Tutorial is started by reference, so it cannot be stopped by name.
		StartCoroutine (Tutorial());
	}


	//ほぼゲーム用の台詞付きの説明教材のイベント
	IEnumerator Tutorial()
	{
		// During the tutorial the Sin collider is off and the TutorialSprite collider is on. The
		// end of Tutorial reverses both.
		Sin.GetComponent<BoxCollider2D> ().enabled = false;
		TutorialSprite.GetComponent<BoxCollider2D> ().enabled = true;
		//UFO位置戻す
		UFO.transform.position = new Vector3(30.0f,15.0f,0.0f);

		GameObject[] UIObject;
		// Only the first Selection-tagged object is used; it gets UIUpDown at the same four steps
		// in both language branches.
		UIObject = GameObject.FindGameObjectsWithTag ("Selection");

		yield return new WaitForSeconds(2.0f);
		// After a 1 s delay, ValueChange is driven from 0 to 0.5 over 1 s, fading TutorialSprite
		// in to half-opaque black. The matching fade back runs at the end.
		iTween.ValueTo(this.gameObject, iTween.Hash("from",0,"to",0.5,"time",1,"delay",1,"onupdate","ValueChange"));
		iTween.MoveTo(UFO, iTween.Hash("x",-4,"y",0,"time",2.5)); //移動
		iTween.ScaleTo(UFO, iTween.Hash("x",0.06,"y",0.06,"time",1));
		yield return new WaitForSeconds(0.5f);
		iTween.ScaleTo(TutorialSpriteMaskTiyoko, iTween.Hash("x",250,"y",250,"time",1));
		if ( deviceLanguage == "ja" )
		{
		talkja.transform.localScale = new Vector2 (0.02f, 0.02f);
		yield return new WaitForSeconds(2.0f);
		text.SendMessage("PopUp");
		talkja.GetComponent<TextMesh>().text = TutorialMessageja[0];
		TiyokoAnimator.SetBool ("Talk00", true);
		yield return new WaitForSeconds(2.0f);
		// Each line first shows for 2 s, then this wait ends on a key press, any touch, or once
		// more than 5 s have passed. A line therefore stays up about 2 to 7 s. The same pattern
		// repeats for every step below.
		time = 0;
		while(!Input.anyKeyDown)
		{
			yield return 0;
			//5秒経過したら
			if (Input.touchCount > 0 || time > 5)
			{
				break;
			}
			time += Time.deltaTime;
		}
		// PopDown then PopUp, 0.1 s apart, replays the bubble so each new line appears as a fresh
		// pop.
		text.SendMessage("PopDown");
		yield return new WaitForSeconds(0.1f);
		text.SendMessage("PopUp");
		// Two entries share one bubble, split by a line break.
		talkja.GetComponent<TextMesh>().text = TutorialMessageja[1] + "\r\n" + TutorialMessageja[2];
		TiyokoAnimator.SetBool ("Talk01", true);
		yield return new WaitForSeconds(2.0f);
		time = 0;
		while(!Input.anyKeyDown)
		{
			yield return 0;
			//5秒経過したら
			if (Input.touchCount > 0 || time > 5)
			{
				break;
			}
			time += Time.deltaTime;
		}
		text.SendMessage("PopDown");
		yield return new WaitForSeconds(0.1f);
		text.SendMessage("PopUp");
		talkja.GetComponent<TextMesh>().text = TutorialMessageja[3];
		TiyokoAnimator.SetBool ("Talk01", true);
		UIObject [0].SendMessage("UIUpDown");
		//吹き出し右向き化(UFOから真）＊一端吹き出しのオブジェクトの画像を特定して上げる
		SVGRenderer renderer = text.GetComponent<SVGRenderer>();
		// The bubble graphic is swapped synchronously. It and its text are placed instantly by
		// zero-time tweens, and the UFO shrinks toward the lower part of the view.
		renderer.vectorGraphics = Resources.Load<SVGAsset>("Stamp/" + "Hukidashi18");
		iTween.MoveTo(text, iTween.Hash("x",-36.0f,"y",6,"time",0,"isLocal",true)); //移動
		iTween.MoveTo(talkja, iTween.Hash("x",-0.7,"y",0,"time",0,"isLocal",true)); //移動
		iTween.MoveTo(UFO, iTween.Hash("x",0.1f,"y",-13,"time",1.5f,"isLocal",true)); //移動
		iTween.ScaleTo(UFO, iTween.Hash("x",0.05,"y",0.05,"time",1));
		//ちよこ位置戻す
		iTween.MoveTo(TutorialSpriteMaskTiyoko,iTween.Hash("x",0,"y",8,"time",0.5f,"isLocal",true));
		iTween.ScaleTo(TutorialSpriteMaskTiyoko, iTween.Hash("x",80,"y",80,"time",0.5f));
		//外から受け取れるか
		GameMaster [0].SendMessage ("DishParent", TutorialSpriteMask);
		TutorialSpriteMask.transform.localPosition = new Vector3(0.0f,0.05f,0.0f);
		TutorialSpriteMask.transform.localScale = new Vector3(0.0f,0.0f,0.0f);
		iTween.ScaleTo(TutorialSpriteMask, iTween.Hash("x",30,"y",30,"time",0.5f));
		yield return new WaitForSeconds(2.0f);
		time = 0;
		while(!Input.anyKeyDown)
		{
			yield return 0;
			//5秒経過したら
			if (Input.touchCount > 0 || time > 5)
			{
				break;
			}
			time += Time.deltaTime;
		}
		text.SendMessage("PopDown");
		yield return new WaitForSeconds(0.1f);
		text.SendMessage("PopUp");
		talkja.GetComponent<TextMesh>().text = TutorialMessageja[4];
		TiyokoAnimator.SetBool ("Talk01", true);
		yield return new WaitForSeconds(2.0f);
		time = 0;
		while(!Input.anyKeyDown)
		{
			yield return 0;
			//5秒経過したら
			if (Input.touchCount > 0 || time > 5)
			{
				break;
			}
			time += Time.deltaTime;
		}
		text.SendMessage("PopDown");
		yield return new WaitForSeconds(0.1f);
		text.SendMessage("PopUp");
		talkja.GetComponent<TextMesh>().text = TutorialMessageja[5];
		TiyokoAnimator.SetBool ("Talk01", true);
		//吹き出し左向き化
		text.transform.Rotate(new Vector3(0.0f,180.0f,0.0f));
		talkja.transform.Rotate(new Vector3(0.0f,180.0f,0.0f));

		//位置はえい
		iTween.MoveTo(text, iTween.Hash("x",36.0f,"y",6,"time",0,"isLocal",true)); //移動
		iTween.MoveTo(UFO, iTween.Hash("x",0.1f,"y",8,"time",1.5f,"isLocal",true)); //移動
		//外から
		GameMaster [0].SendMessage ("GameButtmParent", TutorialSpriteMask);
		TutorialSpriteMask.transform.localPosition = new Vector3(0.0f,0.0f,0.0f);
		TutorialSpriteMask.transform.localScale = new Vector3(0.0f,0.0f,0.0f);
		iTween.ScaleTo(TutorialSpriteMask, iTween.Hash("x",30,"y",30,"time",0.5f));
		yield return new WaitForSeconds(2.0f);
		time = 0;
		while(!Input.anyKeyDown)
		{
			yield return 0;
			//5秒経過したら
			if (Input.touchCount > 0 || time > 5)
			{
				break;
			}
			time += Time.deltaTime;
		}
		text.SendMessage("PopDown");
		yield return new WaitForSeconds(0.1f);
		text.SendMessage("PopUp");
		talkja.GetComponent<TextMesh>().text = TutorialMessageja[6];
		TiyokoAnimator.SetBool ("Talk01", true);
		yield return new WaitForSeconds(2.0f);
		time = 0;
		while(!Input.anyKeyDown)
		{
			yield return 0;
			//5秒経過したら
			if (Input.touchCount > 0 || time > 5)
			{
				break;
			}
			time += Time.deltaTime;
		}
		text.SendMessage("PopDown");
		yield return new WaitForSeconds(0.1f);
		text.SendMessage("PopUp");
		talkja.GetComponent<TextMesh>().text = TutorialMessageja[7];
		TiyokoAnimator.SetBool ("Talk01", true);
		UIObject [0].SendMessage("UIUpDown");
		//吹き出し右向き化(UFOから正常）＊一端吹き出しのオブジェクトの画像を特定して上げる
		renderer.vectorGraphics = Resources.Load<SVGAsset>("Stamp/" + "Hukidashi00");
		text.transform.Rotate(new Vector3(0.0f,-180.0f,0.0f));
		talkja.transform.Rotate(new Vector3(0.0f,-180.0f,0.0f));
		//位置緩何とかなるでしょう
		iTween.MoveTo(text, iTween.Hash("x",0.0f,"y",19,"time",0,"isLocal",true)); //移動
		iTween.MoveTo(talkja, iTween.Hash("x",-0.13,"y",0.63,"time",0,"isLocal",true)); //移動
		iTween.MoveTo(UFO, iTween.Hash("x",-3,"y",0,"time",1.5f,"isLocal",true)); //移動
		//ちよこ位置戻す
		iTween.MoveTo(TutorialSpriteMaskTiyoko,iTween.Hash("x",0,"y",3,"time",0.5f,"isLocal",true));
		iTween.ScaleTo(TutorialSpriteMaskTiyoko, iTween.Hash("x",250,"y",250,"time",0.5f));
		TutorialSpriteMask.transform.localPosition = new Vector3(0.0f,0.0f,0.0f);
		TutorialSpriteMask.transform.localScale = new Vector3(0.0f,0.0f,0.0f);
		yield return new WaitForSeconds(2.0f);
		time = 0;
		while(!Input.anyKeyDown)
		{
			yield return 0;
			//5秒経過したら
			if (Input.touchCount > 0 || time > 5)
			{
				break;
			}
			time += Time.deltaTime;
		}
		text.SendMessage("PopDown");
		yield return new WaitForSeconds(0.1f);
		text.SendMessage("PopUp");
		talkja.GetComponent<TextMesh>().text = TutorialMessageja[8];
		TiyokoAnimator.SetBool ("Talk01", true);
		iTween.MoveTo(UFO, iTween.Hash("x",-4.6,"y",-6.6,"time",1.5f,"isLocal",true)); //移動
		//ちよこ位置戻す
		iTween.MoveTo(TutorialSpriteMaskTiyoko,iTween.Hash("x",0,"y",8,"time",0.5f,"isLocal",true));
		iTween.ScaleTo(TutorialSpriteMaskTiyoko, iTween.Hash("x",80,"y",80,"time",0.5f));
		GameMaster [0].SendMessage ("MoveButtomParent", TutorialSpriteMask);
		TutorialSpriteMask.transform.localPosition = new Vector3(0.0f,0.0f,0.0f);
		TutorialSpriteMask.transform.localScale = new Vector3(0.0f,0.0f,0.0f);
		iTween.ScaleTo(TutorialSpriteMask, iTween.Hash("x",30,"y",30,"time",0.5f));
		yield return new WaitForSeconds(2.0f);
		time = 0;
		while(!Input.anyKeyDown)
		{
			yield return 0;
			//5秒経過したら
			if (Input.touchCount > 0 || time > 5)
			{
				break;
			}
			time += Time.deltaTime;
		}
		text.SendMessage("PopDown");
		yield return new WaitForSeconds(0.1f);
		text.SendMessage("PopUp");
		talkja.GetComponent<TextMesh>().text = TutorialMessageja[9];
		TiyokoAnimator.SetBool ("Talk01", true);
		iTween.MoveTo(UFO, iTween.Hash("x",-4.6,"y",12,"time",4,"isLocal",true, "easeType", iTween.EaseType.linear)); //移動
		//ちよこ位置戻す
		iTween.MoveTo(TutorialSpriteMaskTiyoko,iTween.Hash("x",0,"y",8,"time",0.5f,"isLocal",true));
		iTween.ScaleTo(TutorialSpriteMaskTiyoko, iTween.Hash("x",250,"y",250,"time",0.5f));
		yield return new WaitForSeconds(2.0f);
		time = 0;
		while(!Input.anyKeyDown)
		{
			yield return 0;
			//5秒経過したら
			if (Input.touchCount > 0 || time > 5)
			{
				break;
			}
			time += Time.deltaTime;
		}
		text.SendMessage("PopDown");
		yield return new WaitForSeconds(0.1f);
		text.SendMessage("PopUp");
		talkja.GetComponent<TextMesh>().text = TutorialMessageja[10];
		TiyokoAnimator.SetBool ("Talk01", true);
		// This cancels the 4 s climb started two steps earlier if it is still running, so the new
		// move does not fight it.
		iTween.Stop(UFO);
		iTween.MoveTo(UFO, iTween.Hash("x",-3,"y",0,"time",1.5f,"isLocal",true)); //移動
		TutorialSpriteMask.transform.localScale = new Vector3(0.0f,0.0f,0.0f);
		yield return new WaitForSeconds(2.0f);
		time = 0;
		while(!Input.anyKeyDown)
		{
			yield return 0;
			//5秒経過したら
			if (Input.touchCount > 0 || time > 5)
			{
				break;
			}
			time += Time.deltaTime;
		}
		text.SendMessage("PopDown");
		yield return new WaitForSeconds(0.1f);
		text.SendMessage("PopUp");
		talkja.GetComponent<TextMesh>().text = TutorialMessageja[11];
		TiyokoAnimator.SetBool ("Talk01", true);
		yield return new WaitForSeconds(2.0f);
		time = 0;
		while(!Input.anyKeyDown)
		{
			yield return 0;
			//5秒経過したら
			if (Input.touchCount > 0 || time > 5)
			{
				break;
			}
			time += Time.deltaTime;
		}
		text.SendMessage("PopDown");
		yield return new WaitForSeconds(0.1f);
		text.SendMessage("PopUp");
		talkja.GetComponent<TextMesh>().text = TutorialMessageja[12];
		TiyokoAnimator.SetBool ("Talk01", true);
		UIObject [0].SendMessage("UIUpDown");
		//吹き出し右向き化(UFOから真）＊一端吹き出しのオブジェクトの画像を特定して上げる
		renderer = text.GetComponent<SVGRenderer>();
		renderer.vectorGraphics = Resources.Load<SVGAsset>("Stamp/" + "Hukidashi18");
		iTween.MoveTo(text, iTween.Hash("x",-36.0f,"y",6,"time",0,"isLocal",true)); //移動
		iTween.MoveTo(talkja, iTween.Hash("x",-0.7,"y",0,"time",0,"isLocal",true)); //移動
		iTween.MoveTo(UFO, iTween.Hash("x",0.1f,"y",-13,"time",1.5f,"isLocal",true)); //移動
		iTween.ScaleTo(UFO, iTween.Hash("x",0.05,"y",0.05,"time",1));
		//ちよこ位置戻す
		iTween.MoveTo(TutorialSpriteMaskTiyoko,iTween.Hash("x",0,"y",8,"time",0.5f,"isLocal",true));
		iTween.ScaleTo(TutorialSpriteMaskTiyoko, iTween.Hash("x",80,"y",80,"time",0.5f));
		//外から受け取れるか
		GameMaster [0].SendMessage ("MOVIEButtomParent", TutorialSpriteMask);
		TutorialSpriteMask.transform.localPosition = new Vector3(0.0f,0.05f,0.0f);
		TutorialSpriteMask.transform.localScale = new Vector3(0.0f,0.0f,0.0f);
		iTween.ScaleTo(TutorialSpriteMask, iTween.Hash("x",30,"y",30,"time",0.5f));
		yield return new WaitForSeconds(2.0f);
		time = 0;
		while(!Input.anyKeyDown)
		{
			yield return 0;
			//5秒経過したら
			if (Input.touchCount > 0 || time > 5)
			{
				break;
			}
			time += Time.deltaTime;
		}
		text.SendMessage("PopDown");
		yield return new WaitForSeconds(0.1f);
		text.SendMessage("PopUp");
		talkja.GetComponent<TextMesh>().text = TutorialMessageja[13];
		TiyokoAnimator.SetBool ("Talk01", true);
		UIObject [0].SendMessage("UIUpDown");
		//吹き出し戻し
		renderer.vectorGraphics = Resources.Load<SVGAsset>("Stamp/" + "Hukidashi00");
		iTween.MoveTo(talkja, iTween.Hash("x",-0.13,"y",0.63,"time",0,"isLocal",true)); //移動
		iTween.MoveTo(UFO, iTween.Hash("x",-4,"y",0,"time",2.5)); //移動
		iTween.ScaleTo(UFO, iTween.Hash("x",0.06,"y",0.06,"time",1));
		iTween.MoveTo(text, iTween.Hash("x",0,"y",19,"time",0,"isLocal",true)); //移動
		yield return new WaitForSeconds(2.0f);
		time = 0;
		while(!Input.anyKeyDown)
		{
			yield return 0;
			//5秒経過したら
			if (Input.touchCount > 0 || time > 5)
			{
				break;
			}
			time += Time.deltaTime;
		}
		// The text uses scale 0.02 during the tutorial and is set back to 0.04 on leaving;
		// ClearEvent does the same.
		talkja.transform.localScale = new Vector2 (0.04f, 0.04f);
		text.SendMessage("PopDown");
		}
		else
		{
		// Same sequence as the Japanese branch but with talken. Several steps join two
		// TutorialMessageen entries, so indices run to 17.
		talken.transform.localScale = new Vector2 (0.02f, 0.02f);
		yield return new WaitForSeconds(2.0f);
		text.SendMessage("PopUp");
		talken.GetComponent<TextMesh>().text = TutorialMessageen[0];
		TiyokoAnimator.SetBool ("Talk00", true);
		yield return new WaitForSeconds(2.0f);
		time = 0;
		while(!Input.anyKeyDown)
		{
			yield return 0;
			//5秒経過したら
			if (Input.touchCount > 0 || time > 5)
			{
				break;
			}
			time += Time.deltaTime;
		}
		text.SendMessage("PopDown");
		yield return new WaitForSeconds(0.1f);
		text.SendMessage("PopUp");
		talken.GetComponent<TextMesh>().text = TutorialMessageen[1] + "\r\n" + TutorialMessageen[2];
		TiyokoAnimator.SetBool ("Talk01", true);
		yield return new WaitForSeconds(2.0f);
		time = 0;
		while(!Input.anyKeyDown)
		{
			yield return 0;
			//5秒経過したら
			if (Input.touchCount > 0 || time > 5)
			{
				break;
			}
			time += Time.deltaTime;
		}
		text.SendMessage("PopDown");
		yield return new WaitForSeconds(0.1f);
		text.SendMessage("PopUp");
		talken.GetComponent<TextMesh>().text = TutorialMessageen[3];
		TiyokoAnimator.SetBool ("Talk01", true);
		UIObject [0].SendMessage("UIUpDown");
		//吹き出し右向き化(UFOから真）＊一端吹き出しのオブジェクトの画像を特定して上げる
		SVGRenderer renderer = text.GetComponent<SVGRenderer>();
		renderer.vectorGraphics = Resources.Load<SVGAsset>("Stamp/" + "Hukidashi18");
		iTween.MoveTo(text, iTween.Hash("x",-36.0f,"y",6,"time",0,"isLocal",true)); //移動
		iTween.MoveTo(talken, iTween.Hash("x",-0.7,"y",0,"time",0,"isLocal",true)); //移動
		iTween.MoveTo(UFO, iTween.Hash("x",0.1f,"y",-13,"time",1.5f,"isLocal",true)); //移動
		iTween.ScaleTo(UFO, iTween.Hash("x",0.05,"y",0.05,"time",1));
		//ちよこ位置戻す
		iTween.MoveTo(TutorialSpriteMaskTiyoko,iTween.Hash("x",0,"y",8,"time",0.5f,"isLocal",true));
		iTween.ScaleTo(TutorialSpriteMaskTiyoko, iTween.Hash("x",80,"y",80,"time",0.5f));
		//外から受け取れるか
		GameMaster [0].SendMessage ("DishParent", TutorialSpriteMask);
		TutorialSpriteMask.transform.localPosition = new Vector3(0.0f,0.05f,0.0f);
		TutorialSpriteMask.transform.localScale = new Vector3(0.0f,0.0f,0.0f);
		iTween.ScaleTo(TutorialSpriteMask, iTween.Hash("x",30,"y",30,"time",0.5f));
		yield return new WaitForSeconds(2.0f);
		time = 0;
		while(!Input.anyKeyDown)
		{
			yield return 0;
			//5秒経過したら
			if (Input.touchCount > 0 || time > 5)
			{
				break;
			}
			time += Time.deltaTime;
		}
		text.SendMessage("PopDown");
		yield return new WaitForSeconds(0.1f);
		text.SendMessage("PopUp");
		talken.GetComponent<TextMesh>().text = TutorialMessageen[4];
		TiyokoAnimator.SetBool ("Talk01", true);
		yield return new WaitForSeconds(2.0f);
		time = 0;
		while(!Input.anyKeyDown)
		{
			yield return 0;
			//5秒経過したら
			if (Input.touchCount > 0 || time > 5)
			{
				break;
			}
			time += Time.deltaTime;
		}
		text.SendMessage("PopDown");
		yield return new WaitForSeconds(0.1f);
		text.SendMessage("PopUp");
		talken.GetComponent<TextMesh>().text = TutorialMessageen[5];
		TiyokoAnimator.SetBool ("Talk01", true);
		//吹き出し左向き化
		text.transform.Rotate(new Vector3(0.0f,180.0f,0.0f));
		talken.transform.Rotate(new Vector3(0.0f,180.0f,0.0f));

		//位置はえい
		iTween.MoveTo(text, iTween.Hash("x",36.0f,"y",6,"time",0,"isLocal",true)); //移動
		iTween.MoveTo(UFO, iTween.Hash("x",0.1f,"y",8,"time",1.5f,"isLocal",true)); //移動
		//外から
		GameMaster [0].SendMessage ("GameButtmParent", TutorialSpriteMask);
		TutorialSpriteMask.transform.localPosition = new Vector3(0.0f,0.0f,0.0f);
		TutorialSpriteMask.transform.localScale = new Vector3(0.0f,0.0f,0.0f);
		iTween.ScaleTo(TutorialSpriteMask, iTween.Hash("x",30,"y",30,"time",0.5f));
		yield return new WaitForSeconds(2.0f);
		time = 0;
		while(!Input.anyKeyDown)
		{
			yield return 0;
			//5秒経過したら
			if (Input.touchCount > 0 || time > 5)
			{
				break;
			}
			time += Time.deltaTime;
		}
		text.SendMessage("PopDown");
		yield return new WaitForSeconds(0.1f);
		text.SendMessage("PopUp");
		talken.GetComponent<TextMesh>().text = TutorialMessageen[6];
		TiyokoAnimator.SetBool ("Talk01", true);
		yield return new WaitForSeconds(2.0f);
		time = 0;
		while(!Input.anyKeyDown)
		{
			yield return 0;
			//5秒経過したら
			if (Input.touchCount > 0 || time > 5)
			{
				break;
			}
			time += Time.deltaTime;
		}
		text.SendMessage("PopDown");
		yield return new WaitForSeconds(0.1f);
		text.SendMessage("PopUp");
		talken.GetComponent<TextMesh>().text = TutorialMessageen[7] + "\r\n" + TutorialMessageen[8];
		TiyokoAnimator.SetBool ("Talk01", true);
		UIObject [0].SendMessage("UIUpDown");
		//吹き出し右向き化(UFOから正常）＊一端吹き出しのオブジェクトの画像を特定して上げる
		renderer.vectorGraphics = Resources.Load<SVGAsset>("Stamp/" + "Hukidashi00");
		text.transform.Rotate(new Vector3(0.0f,-180.0f,0.0f));
		talken.transform.Rotate(new Vector3(0.0f,-180.0f,0.0f));
		//位置緩何とかなるでしょう
		iTween.MoveTo(text, iTween.Hash("x",0.0f,"y",19,"time",0,"isLocal",true)); //移動
		iTween.MoveTo(talken, iTween.Hash("x",-0.13,"y",0.63,"time",0,"isLocal",true)); //移動
		iTween.MoveTo(UFO, iTween.Hash("x",-3,"y",0,"time",1.5f,"isLocal",true)); //移動
		//ちよこ位置戻す
		iTween.MoveTo(TutorialSpriteMaskTiyoko,iTween.Hash("x",0,"y",3,"time",0.5f,"isLocal",true));
		iTween.ScaleTo(TutorialSpriteMaskTiyoko, iTween.Hash("x",250,"y",250,"time",0.5f));
		TutorialSpriteMask.transform.localPosition = new Vector3(0.0f,0.0f,0.0f);
		TutorialSpriteMask.transform.localScale = new Vector3(0.0f,0.0f,0.0f);
		yield return new WaitForSeconds(2.0f);
		time = 0;
		while(!Input.anyKeyDown)
		{
			yield return 0;
			//5秒経過したら
			if (Input.touchCount > 0 || time > 5)
			{
				break;
			}
			time += Time.deltaTime;
		}
		text.SendMessage("PopDown");
		yield return new WaitForSeconds(0.1f);
		text.SendMessage("PopUp");
		talken.GetComponent<TextMesh>().text = TutorialMessageen[9]  + "\r\n" + TutorialMessageen[10];
		TiyokoAnimator.SetBool ("Talk01", true);
		iTween.MoveTo(UFO, iTween.Hash("x",-4.6,"y",-6.6,"time",1.5f,"isLocal",true)); //移動
		//ちよこ位置戻す
		iTween.MoveTo(TutorialSpriteMaskTiyoko,iTween.Hash("x",0,"y",8,"time",0.5f,"isLocal",true));
		iTween.ScaleTo(TutorialSpriteMaskTiyoko, iTween.Hash("x",80,"y",80,"time",0.5f));
		GameMaster [0].SendMessage ("MoveButtomParent", TutorialSpriteMask);
		TutorialSpriteMask.transform.localPosition = new Vector3(0.0f,0.0f,0.0f);
		TutorialSpriteMask.transform.localScale = new Vector3(0.0f,0.0f,0.0f);
		iTween.ScaleTo(TutorialSpriteMask, iTween.Hash("x",30,"y",30,"time",0.5f));
		yield return new WaitForSeconds(2.0f);
		time = 0;
		while(!Input.anyKeyDown)
		{
			yield return 0;
			//5秒経過したら
			if (Input.touchCount > 0 || time > 5)
			{
				break;
			}
			time += Time.deltaTime;
		}
		text.SendMessage("PopDown");
		yield return new WaitForSeconds(0.1f);
		text.SendMessage("PopUp");
		talken.GetComponent<TextMesh>().text = TutorialMessageen[11];
		TiyokoAnimator.SetBool ("Talk01", true);
		iTween.MoveTo(UFO, iTween.Hash("x",-4.6,"y",12,"time",4,"isLocal",true, "easeType", iTween.EaseType.linear)); //移動
		//ちよこ位置戻す
		iTween.MoveTo(TutorialSpriteMaskTiyoko,iTween.Hash("x",0,"y",8,"time",0.5f,"isLocal",true));
		iTween.ScaleTo(TutorialSpriteMaskTiyoko, iTween.Hash("x",250,"y",250,"time",0.5f));
		yield return new WaitForSeconds(2.0f);
		time = 0;
		while(!Input.anyKeyDown)
		{
			yield return 0;
			//5秒経過したら
			if (Input.touchCount > 0 || time > 5)
			{
				break;
			}
			time += Time.deltaTime;
		}
		text.SendMessage("PopDown");
		yield return new WaitForSeconds(0.1f);
		text.SendMessage("PopUp");
		talken.GetComponent<TextMesh>().text = TutorialMessageen[12];
		TiyokoAnimator.SetBool ("Talk01", true);
		iTween.Stop(UFO);
		iTween.MoveTo(UFO, iTween.Hash("x",-3,"y",0,"time",1.5f,"isLocal",true)); //移動
		TutorialSpriteMask.transform.localScale = new Vector3(0.0f,0.0f,0.0f);
		yield return new WaitForSeconds(2.0f);
		time = 0;
		while(!Input.anyKeyDown)
		{
			yield return 0;
			//5秒経過したら
			if (Input.touchCount > 0 || time > 5)
			{
				break;
			}
			time += Time.deltaTime;
		}
		text.SendMessage("PopDown");
		yield return new WaitForSeconds(0.1f);
		text.SendMessage("PopUp");
		talken.GetComponent<TextMesh>().text = TutorialMessageen[13] + "\r\n" + TutorialMessageen[14];
		TiyokoAnimator.SetBool ("Talk01", true);
		yield return new WaitForSeconds(2.0f);
		time = 0;
		while(!Input.anyKeyDown)
		{
			yield return 0;
			//5秒経過したら
			if (Input.touchCount > 0 || time > 5)
			{
				break;
			}
			time += Time.deltaTime;
		}
		text.SendMessage("PopDown");
		yield return new WaitForSeconds(0.1f);
		text.SendMessage("PopUp");
		talken.GetComponent<TextMesh>().text = TutorialMessageen[15] + "\r\n" + TutorialMessageen[16];
		TiyokoAnimator.SetBool ("Talk01", true);
		UIObject [0].SendMessage("UIUpDown");
		//吹き出し右向き化(UFOから真）＊一端吹き出しのオブジェクトの画像を特定して上げる
		renderer = text.GetComponent<SVGRenderer>();
		renderer.vectorGraphics = Resources.Load<SVGAsset>("Stamp/" + "Hukidashi18");
		iTween.MoveTo(text, iTween.Hash("x",-36.0f,"y",6,"time",0,"isLocal",true)); //移動
		iTween.MoveTo(talken, iTween.Hash("x",-0.7,"y",0,"time",0,"isLocal",true)); //移動
		iTween.MoveTo(UFO, iTween.Hash("x",0.1f,"y",-13,"time",1.5f,"isLocal",true)); //移動
		iTween.ScaleTo(UFO, iTween.Hash("x",0.05,"y",0.05,"time",1));
		//ちよこ位置戻す
		iTween.MoveTo(TutorialSpriteMaskTiyoko,iTween.Hash("x",0,"y",8,"time",0.5f,"isLocal",true));
		iTween.ScaleTo(TutorialSpriteMaskTiyoko, iTween.Hash("x",80,"y",80,"time",0.5f));
		//外から受け取れるか
		GameMaster [0].SendMessage ("MOVIEButtomParent", TutorialSpriteMask);
		TutorialSpriteMask.transform.localPosition = new Vector3(0.0f,0.05f,0.0f);
		TutorialSpriteMask.transform.localScale = new Vector3(0.0f,0.0f,0.0f);
		iTween.ScaleTo(TutorialSpriteMask, iTween.Hash("x",30,"y",30,"time",0.5f));
		yield return new WaitForSeconds(2.0f);
		time = 0;
		while(!Input.anyKeyDown)
		{
			yield return 0;
			//5秒経過したら
			if (Input.touchCount > 0 || time > 5)
			{
				break;
			}
			time += Time.deltaTime;
		}
		text.SendMessage("PopDown");
		yield return new WaitForSeconds(0.1f);
		text.SendMessage("PopUp");
		talken.GetComponent<TextMesh>().text = TutorialMessageen[17];
		TiyokoAnimator.SetBool ("Talk01", true);
		UIObject [0].SendMessage("UIUpDown");
		//吹き出し戻し
		renderer.vectorGraphics = Resources.Load<SVGAsset>("Stamp/" + "Hukidashi00");
		iTween.MoveTo(talken, iTween.Hash("x",-0.13,"y",0.63,"time",0,"isLocal",true)); //移動
		iTween.MoveTo(UFO, iTween.Hash("x",-4,"y",0,"time",2.5)); //移動
		iTween.ScaleTo(UFO, iTween.Hash("x",0.06,"y",0.06,"time",1));
		iTween.MoveTo(text, iTween.Hash("x",0,"y",19,"time",0,"isLocal",true)); //移動

		yield return new WaitForSeconds(2.0f);
		time = 0;
		while(!Input.anyKeyDown)
		{
			yield return 0;
			//5秒経過したら
			if (Input.touchCount > 0 || time > 5)
			{
				break;
			}
			time += Time.deltaTime;
		}
		talken.transform.localScale = new Vector2 (0.04f, 0.04f);
		text.SendMessage("PopDown");
		}
		//UFO戻すよ
		iTween.MoveTo(UFO, iTween.Hash("x",6.5,"y",-18,"time", 1)); //移動
        iTween.ScaleTo(UFO, iTween.Hash("x",0.02475586,"y",0.02475586,"time",1));
		//モード戻して
		iTween.ValueTo(this.gameObject, iTween.Hash("from",0.5,"to",0,"time",0.2,"onupdate", "ValueChange"));
		TutorialSprite.GetComponent<BoxCollider2D> ().enabled = false;
		Sin.GetComponent<BoxCollider2D> ().enabled = true;
		// The key is written only after every step has finished; nothing in this class reads it.
		PlayerPrefs.SetString ("UFOGameTutorial", "1");
	}

	//演出いろいろ
	public void UFOGameClear()
	{
		StartCoroutine (ClearEvent());
	}

	IEnumerator ClearEvent()
	{
		// The TutorialSprite collider is on while the clear dialogue runs and is turned off in
		// whichever branch ends.
		TutorialSprite.GetComponent<BoxCollider2D> ().enabled = true;
		yield return new WaitForSeconds(3.0f);
		iTween.MoveTo(UFO, iTween.Hash("x",-4,"y",0,"time",2.5)); //移動
		iTween.ScaleTo(UFO, iTween.Hash("x",0.06,"y",0.06,"time",1));
		yield return new WaitForSeconds(0.5f);
		iTween.ScaleTo(TutorialSpriteMaskTiyoko, iTween.Hash("x",250,"y",250,"time",1));
		if ( deviceLanguage == "ja" )
		{
		talkja.transform.localScale = new Vector2 (0.02f, 0.02f);
		yield return new WaitForSeconds(2.0f);
		text.SendMessage("PopUp");
		talkja.GetComponent<TextMesh>().text = ClearMessageja[0];
		TiyokoAnimator.SetBool ("Talk00", true);
		yield return new WaitForSeconds(2.0f);
		time = 0;
		while(!Input.anyKeyDown)
		{
			yield return 0;
			//5秒経過したら
			if (Input.touchCount > 0 || time > 5)
			{
				break;
			}
			time += Time.deltaTime;
		}
		text.SendMessage("PopDown");
		yield return new WaitForSeconds(0.1f);
		text.SendMessage("PopUp");
		talkja.GetComponent<TextMesh>().text = ClearMessageja[1];
		TiyokoAnimator.SetBool ("Talk01", true);
		yield return new WaitForSeconds(2.0f);
		time = 0;
		while(!Input.anyKeyDown)
		{
			yield return 0;
			//5秒経過したら
			if (Input.touchCount > 0 || time > 5)
			{
				break;
			}
			time += Time.deltaTime;
		}
		text.SendMessage("PopDown");
		// After the last line the UFO leaves to x 40 with a back-swing, and the floor slides to x
		// -30 after a 1.2 s delay.
		iTween.MoveTo(UFO, iTween.Hash("x",40,"time", 2, "easeType", iTween.EaseType.easeInBack)); //移動
		iTween.MoveTo(Floor1, iTween.Hash("x",-30,"time", 2, "delay", 1.2f)); //移動
		// A copy of Wall is made at (40, 0) with the same rotation. Both start moving after 1.2 s,
		// the same delay as the floor.
		GameObject WallInst = Instantiate(Wall, new Vector2(40,0), Wall.transform.rotation);
 		yield return new WaitForSeconds(1.2f);
		Wall.SendMessage("WallMoveON");
		WallInst.SendMessage("WallMoveON");
		TutorialSprite.GetComponent<BoxCollider2D> ().enabled = false;
		talkja.transform.localScale = new Vector2 (0.04f, 0.04f);
		}
		else
		{
		talken.transform.localScale = new Vector2 (0.02f, 0.02f);
		yield return new WaitForSeconds(2.0f);
		text.SendMessage("PopUp");
		talken.GetComponent<TextMesh>().text = ClearMessageen[0];
		TiyokoAnimator.SetBool ("Talk00", true);
		yield return new WaitForSeconds(2.0f);
		time = 0;
		while(!Input.anyKeyDown)
		{
			yield return 0;
			//5秒経過したら
			if (Input.touchCount > 0 || time > 5)
			{
				break;
			}
			time += Time.deltaTime;
		}
		text.SendMessage("PopDown");
		yield return new WaitForSeconds(0.1f);
		text.SendMessage("PopUp");
		talken.GetComponent<TextMesh>().text = ClearMessageen[1];
		TiyokoAnimator.SetBool ("Talk01", true);
		yield return new WaitForSeconds(2.0f);
		time = 0;
		while(!Input.anyKeyDown)
		{
			yield return 0;
			//5秒経過したら
			if (Input.touchCount > 0 || time > 5)
			{
				break;
			}
			time += Time.deltaTime;
		}
		text.SendMessage("PopDown");
		iTween.MoveTo(UFO, iTween.Hash("x",40,"time", 2, "easeType", iTween.EaseType.easeInBack)); //移動
		iTween.MoveTo(Floor1, iTween.Hash("x",-30,"time", 2, "delay", 1.2f)); //移動
		GameObject WallInst = Instantiate(Wall, new Vector2(40,0), Wall.transform.rotation);
 		yield return new WaitForSeconds(1.2f);
		Wall.SendMessage("WallMoveON");
		WallInst.SendMessage("WallMoveON");
		TutorialSprite.GetComponent<BoxCollider2D> ().enabled = false;
		talken.transform.localScale = new Vector2 (0.04f, 0.04f);		
		}
		// Sent once, after either language branch has finished.
		GameMaster[0].SendMessage("UFOGameClearEnd");
	}

	//アイテム取得テキスト

	public void ItemGetText()
	{
		StartCoroutine (ItemGetTextON());
	}

	/// <summary>
	/// This does not wait for input: the bubble shows one random line for 3 s. Stopping the
	/// bubble's tweens first keeps any running animation from clashing with the new pop.
	/// </summary>
	IEnumerator ItemGetTextON()
	{
		//テキストキャンセル
		iTween.Stop(text);
		//文字切り替え
		if ( deviceLanguage == "ja" )
		{
			text.SendMessage("PopUp");
			talkja.GetComponent<TextMesh>().text = ItemGetMessageja[Random.Range(0,ItemGetMessageja.Length)];
			TiyokoAnimator.SetBool ("Talk00", true);
			yield return new WaitForSeconds(3.0f);
			text.SendMessage("PopDown");
		}
		else
		{
			text.SendMessage("PopUp");
			talken.GetComponent<TextMesh>().text = ItemGetMessageen[Random.Range(0,ItemGetMessageen.Length)];
			TiyokoAnimator.SetBool ("Talk00", true);
			yield return new WaitForSeconds(3.0f);
			text.SendMessage("PopDown");
		}
	}

	//UFO移動開始
	public void UFOMoveStart()
	{
		// Unlike ClearEvent, this hides the UFO and floor outright and starts both walls moving in
		// the same frame, with no delay.
		UFO.SetActive (false);
		Floor1.SetActive (false);
		//壁生成する
		GameObject WallInst = Instantiate(Wall, new Vector2(40,0), Wall.transform.rotation);
		Wall.SendMessage("WallMoveON");
		WallInst.SendMessage("WallMoveON");
	}
		
	/// <summary>
	/// Called by name from iTween's onupdate. The alpha is the tween's current value, for example
	/// 0.5 gives half-opaque black on TutorialSprite.
	/// </summary>
	void ValueChange(float alpha)
	{
		spRenderer.color = new Color(0,0,0,alpha);
	}
}
