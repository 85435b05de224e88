/*
 * Drives a timed prize stage. It builds a reward catalog from SetDress/SetStamp, SetParts, SetType
 * and SetColor calls, drops entries already unlocked in PlayerPrefs, and deals a shuffled set of
 * items into per-slot Pickup arrays that it sends to the loaded Stage object. Two saved clocks run
 * the session: dt1 marks when the current stage was chosen and forces a reroll after ChangeTime
 * seconds, and dt3 marks the last ADPoint refill, which adds one point per ChocolateTime while
 * below three. ADPoints, also earned by a finished rewarded ad, are traded for three CRPoints
 * each, and each Move play spends one CRPoint. Prizes won through GetItem count RewardsNumber down
 * until a stage-clear or perfect-clear popup shows, with the Stage driven only through
 * SendMessage.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using System;
using SVGImporter;
using UnityEngine.Advertisements;


public class GameOperation : MonoBehaviour
{
    /// <summary>
    /// Compared with the OldGameVer saved in PlayerPrefs on load; a higher value forces a new
    /// stage.
    /// </summary>
    public float NewGameVer;
    public float OldGameVer;

    public GameObject UI;
    public GameObject UIDrop;
    public GameObject Stage;
    public GameObject TimeGauge;
    public GameObject TimeGraph;
    public GameObject PopUp;
    public GameObject MOVIE;
    public GameObject Continue;

    public GameObject StageClearObj;
    public GameObject PerfectClearObj;
    public GameObject TimesText;

    public GameObject MoveButtom;
    public GameObject GameButtm;
    public GameObject MOVIEButtom;

    public GameObject Dish;

    public GameObject WarningHukidashi;
    public GameObject LongHukidashi;

    public GameObject TimeGaugeWall;

    public GameObject ResetTextja;
    public GameObject ResetTexten;


    public GameObject DescriptionButton;
    public GameObject Credit;
    public GameObject WallMove;
    public GameObject ADPoints;
    public GameObject ADPointsWall;
    public GameObject UIHIDEButtom;
    public GameObject GetWall;

    public GameObject[] GetItemList;

    public AudioClip UFOMoveSE;
    public AudioClip GETSE;
    public AudioClip GETSE2;

    AudioSource UFOaudioSource;
    AudioSource GETaudioSource;
    AudioSource GET2audioSource;


    /// <summary>
    /// ADPoint is capped at 3 by ADPointDrow and traded for CRPoints in PointBuy; CRPoint is spent
    /// one per Move.
    /// </summary>
    public int ADPoint;
    public int CRPoint;

    /// <summary>
    /// Used as the exclusive upper bound of the random stage number, so only stages 1 to StageType
    /// - 1 can be picked.
    /// </summary>
    public int StageType;
    /// <summary>
    /// Slots still to win on this stage; set by GetRewardsNumber and lowered by GetItem.
    /// </summary>
    public int RewardsNumber;
    public int ObtainedRewardsNumber;
    /// <summary>
    /// Counts rewards won; once it reaches the number of catalog entries left, the perfect clear is
    /// shown instead of the stage clear.
    /// </summary>
    public int NumberofRewards;

    /// <summary>
    /// Seconds a stage lasts before DeltaStart picks a new one.
    /// </summary>
    public float ChangeTime;

    /// <summary>
    /// Seconds elapsed since dt1, held at ChangeTime once that has passed.
    /// </summary>
    public float Nowtime;

    /// <summary>
    /// Seconds per ADPoint regained; ChocolateCount is the part of the current interval already
    /// elapsed.
    /// </summary>
    public float ChocolateTime;
    public float ChocolateCount;

    /// <summary>
    /// Countdowns that make Update refresh the stage gauge and the refill graph about once a second
    /// instead of every frame.
    /// </summary>
    float timeleft;
    float timeleft2;

    /// <summary>
    /// Five parallel arrays form the reward catalog: index i in each describes the same item, and
    /// RewardsItem[i] is the key used in the Unlock and SetRewardsItem prefs.
    /// </summary>
    public string[] RewardsClass;
    public string[] RewardsType;
    public string[] RewardsParts;
    public string[] RewardsColor;
    public string[] RewardsItem;


    /// <summary>
    /// Parallel per-slot arrays of the items dealt to this stage, sized to RewardsNumber by
    /// GetRewardsNumber.
    /// </summary>
    public string[] PickupClass;
    public string[] PickupType;
    public string[] PickupParts;
    public string[] PickupColor;
    public string[] PickupItem;

    /// <summary>
    /// Pending values that the next SetColor call combines into one catalog entry.
    /// </summary>
    string Class;
    string Part;
    string Type;

    public string deviceLanguage;

    /// <summary>
    /// Next free catalog index for SetColor.
    /// </summary>
    int PartsNumber;


    /// <summary>
    /// ItemNumberList holds catalog indices in shuffled order; ItemNumberOrder holds, per slot, a
    /// position in that list, or -1 when no free item was found.
    /// </summary>
    public int[] ItemNumberList;
    public int[] ItemNumberOrder;

    public SVGRenderer ADPoint1;
    public SVGRenderer ADPoint2;
    public SVGRenderer ADPoint3;

    /// <summary>
    /// dt1 is when the current stage started and dt3 when ADPoints were last refilled, both saved
    /// as ToBinary strings; dt2 is refreshed to the current time.
    /// </summary>
    public DateTime dt1;
    public DateTime dt2;
    public DateTime dt3;

    /// <summary>
    /// GameCan lets Move play and is set by GameCanUse only while CRPoints remain; Countdown
    /// enables the stage gauge refresh in Update.
    /// </summary>
    public bool GameCan;
    public bool Countdown;

    /// <summary>
    /// Set by a paid Move so that Stop acts only once per play.
    /// </summary>
    bool TouchDouwn;

    /// <summary>
    /// Enables the ADPoint refill in Update; ADPointDrow clears it at 3 points.
    /// </summary>
    bool ChocolateDouwn;
    // Start is called before the first frame update
    void Start()
    {
        // The looping source starts at pitch 0 and the pitch methods below change it; the two GET
        // sources play once per prize.
        UFOaudioSource = gameObject.AddComponent<AudioSource>();//コンポーネント追加
        UFOaudioSource.loop = true;
        UFOaudioSource.clip = UFOMoveSE;
        UFOaudioSource.volume = 0.2f;
        UFOaudioSource.pitch = 0;
        UFOaudioSource.Play();

        GETaudioSource = gameObject.AddComponent<AudioSource>();//コンポーネント追加
        GETaudioSource.clip = GETSE;
        GETaudioSource.volume = 0.7f;

        GET2audioSource = gameObject.AddComponent<AudioSource>();//コンポーネント追加
        GET2audioSource.clip = GETSE2;
        GET2audioSource.volume = 0.7f;

        // Loading the stage and catalog is deferred to DeltaStart, which waits one frame.
        StartCoroutine(DeltaStart());

        deviceLanguage = PlayerPrefs.GetString("Language");

    }


    /// <summary>
    /// Resizing keeps existing Pickup entries and pads new slots with null; WaitDataLoad and
    /// WaitLoad wait until this call makes RewardsNumber nonzero.
    /// </summary>
    public void GetRewardsNumber(int Number)
    {
        RewardsNumber = Number;//貰うことi出来る服の数
        //以下２つは取得した服の数と、ロールしたRewardsの数を変える
        Array.Resize(ref PickupClass, RewardsNumber);
        Array.Resize(ref PickupType, RewardsNumber);
        Array.Resize(ref PickupParts, RewardsNumber);
        Array.Resize(ref PickupColor, RewardsNumber);
        Array.Resize(ref PickupItem, RewardsNumber);
    }
    IEnumerator DeltaStart()
    {
        // Waiting one frame lets other scripts run their Start before the catalog arrays are
        // filtered.
        yield return null;
        RewardsRoad();
        GetNumberofRewards();
        ADPoint = PlayerPrefs.GetInt("ADPoint");//広告ポイント
        CRPoint = PlayerPrefs.GetInt("CRPoint");//クリアポイント
        //DateTimeを取得
        //実行時間を計算し、ステージが入れ替わったらもう一度取得したステージを流す
        if (PlayerPrefs.HasKey("dt1"))
        {
            // The DateTime is kept as the string of its ToBinary value because PlayerPrefs stores
            // only int, float and string.
            dt1 = DateTime.FromBinary(Convert.ToInt64(PlayerPrefs.GetString("dt1")));
        }
        else
        {
            dt1 = DateTime.Now;
            PlayerPrefs.SetString("dt1", dt1.ToBinary().ToString());
        }
        if (PlayerPrefs.HasKey("dt3"))
        {
            dt3 = DateTime.FromBinary(Convert.ToInt64(PlayerPrefs.GetString("dt3")));
        }
        else
        {
            dt3 = DateTime.Now;
            PlayerPrefs.SetString("dt3", dt3.ToBinary().ToString());
        }
        dt2 = DateTime.Now;
        TimeSpan dd = dt2 - dt1;

        // The stored version is read before it is overwritten, so the check below sees the
        // previous run's value; a first run reads 0.
        OldGameVer = PlayerPrefs.GetFloat("OldGameVer");
        PlayerPrefs.SetFloat("OldGameVer", NewGameVer);

        // The stage also rerolls when a reroll ad set "StageChange" or when NewGameVer is higher
        // than the stored OldGameVer.
        if (dd.TotalSeconds >= ChangeTime || PlayerPrefs.HasKey("StageChange") || NewGameVer > OldGameVer)
        {
            // The flag is consumed so the next load does not reroll again.
            PlayerPrefs.DeleteKey("StageChange");
            Nowtime = 0.0f;
            StageChange();
        }
        else
        {
            // Resuming the same stage: its saved number is reloaded and WaitDataLoad restores its
            // slots from prefs.
            Nowtime = (float)dd.TotalSeconds;
            if (PlayerPrefs.HasKey("StageType"))
            {
                Stage = Instantiate(Resources.Load("Game/Stage/Stage " + PlayerPrefs.GetInt("StageType"))) as GameObject;
                StartCoroutine("WaitDataLoad");
            }
            else
            {
                StageChange();
            }
        }
        // The tutorial starts only while its prefs key is absent.
        if (!PlayerPrefs.HasKey("UFOGameTutorial"))
        {
            Stage.SendMessage("UFOGameTutorial");
        }
        // Refreshes the counter text and point icons; ADPointDrow also writes both points back to
        // prefs.
        CRDrawing(CRPoint);
        ADPointDrow();
        ChocolateDouwn = true;
    }
    IEnumerator WaitDataLoad()
    {
        Stage.SendMessage("LoadDushItem");
        // RewardsNumber stays 0 until GetRewardsNumber is called, so this polls once per frame.
        while (RewardsNumber == 0)
        {
            yield return 0;
        }
        for (int Number = 0; Number < RewardsNumber; Number++)
        {
            // Each slot's item key was saved by WaitLoad; a stored value of "Non" is counted as a
            // slot already obtained.
            PickupItem[Number] = PlayerPrefs.GetString("SetRewardsItem" + Number);
            if (PickupItem[Number] == "Non")
            {
                ObtainedRewardsNumber++;
                // With every remaining catalog entry won the perfect clear runs, otherwise the
                // stage clear runs once all slots are obtained; if RewardsClass is empty, 0 >= 0
                // takes the perfect branch.
                if (NumberofRewards >= RewardsClass.Length)
                {
                    Stage.SendMessage("UFOMoveStart");
                    StartCoroutine("PerfectClear");
                    yield return new WaitForSeconds(0.5f);
                    gameObject.SendMessage("CurtainOpen");
                }
                else if (ObtainedRewardsNumber >= RewardsNumber)
                {

                    Stage.SendMessage("UFOMoveStart");
                    StartCoroutine("StageClear");
                }
            }
            // Looks the slot's item up in the catalog and copies its class, type, parts and color;
            // an item not in the catalog leaves those slot entries unchanged.
            for (int a = 0; a < RewardsItem.Length; a++)
            {
                if (RewardsItem[a] == PickupItem[Number])
                {
                    if(PickupItem[Number] != "Non")
                    {
                        PickupClass[Number] = RewardsClass[a];
                        PickupType[Number] = RewardsType[a];
                        PickupParts[Number] = RewardsParts[a];
                        PickupColor[Number] = RewardsColor[a];
                    }
                    break;
                }
            }
        }
        // GetItem counts RewardsNumber down to 0, so only the slots not yet won are left in it.
        RewardsNumber -= ObtainedRewardsNumber;
        TextureRoad();
    }

    /// <summary>
    /// Adds one to NumberofRewards for each catalog item with an Unlock key, on top of any earlier
    /// count.
    /// </summary>
    public void GetNumberofRewards()
    {
        for (int a = 0; a < RewardsItem.Length; a++)
        {
            if (PlayerPrefs.HasKey("Unlock" + RewardsItem[a]))
            {
                NumberofRewards++;
            }
        }
    }


    /// <summary>
    /// Picks and instantiates a new random stage and resets the session: both clocks restart,
    /// ADPoint refills to 3, CRPoint drops to 0, and the three DushItem keys are deleted.
    /// </summary>
    public void StageChange()
    {
        PlayerPrefs.DeleteKey("DushItem0");
        PlayerPrefs.DeleteKey("DushItem1");
        PlayerPrefs.DeleteKey("DushItem2");
        ADPoint = 3;
        CRPoint = 0;
        ADPointDrow();
        dt1 = DateTime.Now;
        dt3 = DateTime.Now;

        PlayerPrefs.SetString("dt1", dt1.ToBinary().ToString());
        PlayerPrefs.SetString("dt3", dt3.ToBinary().ToString());
        Debug.Log("ステージロード");
        Destroy(Stage);
        Stage = null;
        // The int overload of Random.Range excludes its maximum, so with StageType 5 the stage is
        // 1 to 4.
        int StageNumber = UnityEngine.Random.Range(1, StageType);
        Debug.Log("StageType" + StageNumber);
        Stage = Instantiate(Resources.Load("Game/Stage/Stage " + StageNumber)) as GameObject;
        Stage.SendMessage("ONDushItem");
        // Saving the number lets DeltaStart reload the same stage until ChangeTime passes.
        PlayerPrefs.SetInt("StageType", StageNumber);
        StartCoroutine("WaitLoad");
    }
    IEnumerator WaitLoad()
    {

        // Same perfect-clear test as in WaitDataLoad; with nothing left in the catalog no items
        // are dealt.
        if(NumberofRewards >= RewardsClass.Length)
        {
            Stage.SendMessage("UFOMoveStart");
            StartCoroutine("PerfectClear");
            yield return new WaitForSeconds(0.5f);
            gameObject.SendMessage("CurtainOpen");
        }
        else
        {
            while (RewardsNumber == 0)
            {
                yield return 0;
            }
            // Fills the list with 0 to n-1, then shuffles it by sorting on a fresh Guid per
            // element.
            Array.Resize(ref ItemNumberList, RewardsItem.Length);


            for (int a = 0; a <= RewardsItem.Length - 1; a++)
            {
                ItemNumberList[a] = a;
            }
            ItemNumberList = ItemNumberList.OrderBy(i => System.Guid.NewGuid()).ToArray();

            // Elements added by the resize start at 0, so those slots begin at the first shuffled
            // position.
            Array.Resize(ref ItemNumberOrder, RewardsNumber);//貰うことi出来る服の数

            // Each slot is pushed forward past positions held by other slots and past unlocked
            // items, becoming -1 at the list end. Example with 3 slots, 5 items, none unlocked,
            // start [0,0,0]: slot 0 stays 0; slot 1 meets slot 0's 0 and becomes 1; slot 2 meets 0
            // and becomes 1, then meets slot 1's 1 and becomes 2, giving [0,1,2].
            for (int a = 0; a < RewardsNumber; a++)
            {
                for (int Repair = 0; Repair < RewardsNumber; Repair++)
                {
                    //被り防止
                    if (Repair != a)
                    {
                        // The a != 0 guard means slot 0 is checked only against unlocked items, in
                        // the else branch.
                        while (a != 0 && ItemNumberOrder[a] != -1 && (ItemNumberOrder[a] == ItemNumberOrder[Repair] || PlayerPrefs.HasKey("Unlock" + RewardsItem[ItemNumberList[ItemNumberOrder[a]]])))
                        {

                            ItemNumberOrder[a] += 1;
                            if (ItemNumberOrder[a] >= ItemNumberList.Length)
                            {
                                // -1 marks that no free item remains for this slot, and the loop
                                // condition then stops.
                                ItemNumberOrder[a] = -1;
                            }
                        }
                    }
                    else
                    {
                        //最初にアンロックされているアイテムがリストの中にあると生成できないため。リストから外す
                        while (ItemNumberOrder[a] != -1 && PlayerPrefs.HasKey("Unlock" + RewardsItem[ItemNumberList[ItemNumberOrder[a]]]))
                        {

                            ItemNumberOrder[a] += 1;
                            if (ItemNumberOrder[a] >= ItemNumberList.Length)
                            {
                                ItemNumberOrder[a] = -1;
                            }
                        }
                    }
                }
            }
            //Stageはそれぞれで取得
            for (int a = 0; a < RewardsNumber; a++)
            {
                // Slots left at -1 keep their previous Pickup values and get no saved key.
                if (ItemNumberOrder[a] != -1)
                {
                    PickupClass[a] = RewardsClass[ItemNumberList[ItemNumberOrder[a]]];
                    PickupType[a] = RewardsType[ItemNumberList[ItemNumberOrder[a]]];
                    PickupParts[a] = RewardsParts[ItemNumberList[ItemNumberOrder[a]]];
                    PickupColor[a] = RewardsColor[ItemNumberList[ItemNumberOrder[a]]];
                    PickupItem[a] = RewardsItem[ItemNumberList[ItemNumberOrder[a]]];

                    // Saved per slot so WaitDataLoad can rebuild the same deal on the next launch.
                    PlayerPrefs.SetString("SetRewardsItem" + a, RewardsItem[(ItemNumberList[ItemNumberOrder[a]])]);
                }
            }
            TextureRoad();
        }
    }

    /// <summary>
    /// SendMessage runs each handler immediately and in order, so the stage has all five arrays
    /// before TextureSet.
    /// </summary>
    public void TextureRoad()
    {
        Stage.SendMessage("SendClass", PickupClass);
        Stage.SendMessage("SendType", PickupType);
        Stage.SendMessage("SendParts", PickupParts);
        Stage.SendMessage("SendColor", PickupColor);
        Stage.SendMessage("SendItem", PickupItem);
        Stage.SendMessage("TextureSet");
    }
    public void RewardsRoad()
    {
        // Removes every unlocked item from all five catalog arrays. Example: items [A,B,C] with B
        // unlocked become [A,C] at a = 1, a drops back to 0, and the loop then checks C at index
        // 1.
        for (int a = 0; a < RewardsItem.Length; a++)
        {
            if (PlayerPrefs.HasKey("Unlock" + RewardsItem[a]))
            {
                RewardsClass[a] = null;
                RewardsType[a] = null;
                RewardsItem[a] = null;
                RewardsParts[a] = null;
                RewardsColor[a] = null;

                List<String> classList = new List<string>(RewardsClass);
                List<String> typeList = new List<string>(RewardsType);
                List<String> itemList = new List<string>(RewardsItem);
                List<String> partsList = new List<string>(RewardsParts);
                List<String> colorList = new List<string>(RewardsColor);
                // List.Remove drops only the first null found, here the entry just cleared at
                // index a.
                classList.Remove(null);
                typeList.Remove(null);
                itemList.Remove(null);
                partsList.Remove(null);
                colorList.Remove(null);
                RewardsClass = classList.ToArray();
                RewardsType = typeList.ToArray();
                RewardsItem = itemList.ToArray();
                RewardsParts = partsList.ToArray();
                RewardsColor = colorList.ToArray();
                // The next entry has slid into slot a, so it is checked next.
                a--;
            }
        }
    }
    // Update is called once per frame

    private void Update()
    {
        // Refreshed every frame so both timers below measure against the current time.
        dt2 = DateTime.Now;
        if (Countdown)
        {
            timeleft -= Time.deltaTime;
            // Runs about once a second. The gauge is fed elapsed / ChangeTime, held at 1 once the
            // change time has passed.
            if (timeleft <= 0.0f && Nowtime <= ChangeTime)
            {
                TimeSpan dd = dt2 - dt1;
                if(dd.TotalSeconds >= ChangeTime)
                {
                    Nowtime = ChangeTime;
                }
                else Nowtime = (float)dd.TotalSeconds;
                // With ChangeTime 3600 and 900 seconds elapsed, the gauge gets 0.25.
                TimeGauge.SendMessage("CircleUpdate", Nowtime / ChangeTime);
                Debug.Log(Nowtime / ChangeTime);
                timeleft = 1.0f;
            }
        }


        // Refill runs only below 3 points and while ChocolateDouwn is set.
        if (ADPoint < 3 && ChocolateDouwn)
        {
            timeleft2 -= Time.deltaTime;
            if (timeleft2 <= 0.0f)
            {
                // Whole intervals since dt3 decide the award, largest first: with ChocolateTime
                // 600 and 1300 seconds elapsed, 2 points are added and ADPointDrow then caps the
                // total at 3.
                TimeSpan dd = dt2 - dt3;
                if (dd.TotalSeconds >= ChocolateTime * 3 && ADPoint < 3)
                {
                    // Restarting dt3 at the award drops any leftover part of the interval.
                    dt3 = DateTime.Now;
                    PlayerPrefs.SetString("dt3", dt3.ToBinary().ToString());
                    ADPoint += 3;
                    Debug.Log("3チョコレート追加！ 現在のポイントは＝" + ADPoint);
                    ADPointDrow();
                }
                else if (dd.TotalSeconds >= ChocolateTime * 2 && ADPoint < 3)
                {
                    dt3 = DateTime.Now;
                    PlayerPrefs.SetString("dt3", dt3.ToBinary().ToString());
                    ADPoint += 2;
                    Debug.Log("2チョコレート追加！ 現在のポイントは＝" + ADPoint);
                    ADPointDrow();
                }
                else if (dd.TotalSeconds >= ChocolateTime && ADPoint < 3)
                {
                    dt3 = DateTime.Now;
                    PlayerPrefs.SetString("dt3", dt3.ToBinary().ToString());
                    ADPoint += 1;
                    Debug.Log("チョコレート追加！ 現在のポイントは＝" + ADPoint);
                    ADPointDrow();
                }
                // Uses the elapsed time measured before dt3 was reset: 1300 seconds with
                // ChocolateTime 600 gives 100, so the graph shows 100/600.
                ChocolateCount = (float)dd.TotalSeconds;
                if (ChocolateCount > ChocolateTime)
                {
                    ChocolateCount %= ChocolateTime;
                }
                TimeGraph.SendMessage("GraphUpdate", ChocolateCount / ChocolateTime);
                timeleft2 = 1.0f;
            }
        }
    }

    public void Move()
    {
        // A play needs GameCan; each one spends and saves one CRPoint and tells the stage to move,
        // and without points a warning bubble pops up and hides after two seconds.
        if (GameCan)
        {
            if (CRPoint > 0)
            {
                CRPoint -= 1;
                PlayerPrefs.SetInt("CRPoint", CRPoint);
                CRDrawing(CRPoint);
                Stage.SendMessage("GameMove");
                TouchDouwn = true;
                // The long bubble collapses to zero height two seconds into the play.
                iTween.ScaleTo(LongHukidashi, iTween.Hash("scale", new Vector3(1, 0, 1), "time", 0.5f, "delay", 2.0f));
            }
            else
            {
                UI.SendMessage("UIUpDown");
                Debug.Log("ポイントないよ");
                WarningHukidashi.transform.localPosition = new Vector2(460.0f, 310.0f);
                iTween.ScaleTo(WarningHukidashi, iTween.Hash("scale", new Vector3(80, 80, 1), "time", 0.5f, "delay", 0.2f));
                iTween.ScaleTo(WarningHukidashi, iTween.Hash("scale", new Vector3(80, 0, 1), "time", 0.5f, "delay", 2.0f));
                iTween.MoveTo(WarningHukidashi, iTween.Hash("scale", new Vector2(0, 0), "time", 0, "delay", 2.0f));
            }
        }
        else
        {
            // Without GameCan the tap only toggles the side UI.
            UI.SendMessage("UIUpDown");
        }
    }


    public void Stop()
    {
        // Ends a play started by Move: buttons slide out, GameCan is cleared until GameCanUse sets
        // it again, and the stage is told to stop.
        if (GameCan && TouchDouwn)
        {
            MoveButtom.GetComponent<RectTransform>().DOAnchorPos(new Vector2(200, -200), 0.2f);
            DescriptionButton.GetComponent<RectTransform>().DOAnchorPos(new Vector2(-200, 170), 0.2f);
            UI.SendMessage("UIDownDown");
            GameCan = false;
            Stage.SendMessage("GameStop");
            TouchDouwn = false;
        }
    }

    public void ActionEnd()
    {
        // Brings the move button back on screen.
        MoveButtom.GetComponent<RectTransform>().DOAnchorPos(new Vector2(200, 200), 0.2f);
    }
    public void OpenDescription()
    {
        // The help panel is created under WallMove and slid in while other controls move away;
        // UIDrop's collider is off while it is open.
        Credit = Instantiate(Resources.Load("Description/Description -Game-") as GameObject, Vector3.zero, Quaternion.identity, WallMove.transform);
        WallMove.GetComponent<RectTransform>().DOAnchorPos(new Vector2(0, 0), 0.2f);
        MoveButtom.GetComponent<RectTransform>().DOAnchorPos(new Vector2(200, -200), 0.2f);
        DescriptionButton.GetComponent<RectTransform>().DOAnchorPos(new Vector2(-200, 120), 0.2f);

        UI.GetComponent<RectTransform>().DOAnchorPos(new Vector2(-650, 0), 0.2f);
        UIDrop.GetComponent<BoxCollider2D>().enabled = false;
    }

    public void CloseDescription()
    {

        MoveButtom.GetComponent<RectTransform>().DOAnchorPos(new Vector2(200, 200), 0.2f);
        WallMove.GetComponent<RectTransform>().DOAnchorPos(new Vector2(2000, 0), 0.2f);
        DescriptionButton.GetComponent<RectTransform>().DOAnchorPos(new Vector2(-200, -170), 0.2f);

        UI.GetComponent<RectTransform>().DOAnchorPos(new Vector2(-380, 0), 0.2f);

        UIDrop.GetComponent<BoxCollider2D>().enabled = true;
        // Destroying waits 0.3 seconds so the 0.2 second slide-out finishes first.
        StartCoroutine("OFF");
    }

    IEnumerator OFF()
    {
        yield return new WaitForSeconds(0.3f);
        Destroy(Credit);
    }

    public void CRDrawing(int CRPoint)
    {
        // The parameter hides the CRPoint field, so the text shows whatever value the caller
        // passes.
        TimesText.GetComponent<Text>().text = CRPoint.ToString();
    }

    public void UFOMoveSEON()
    {
        // These pitch setters act on the first AudioSource on this object; of the three Start
        // adds, the looping source is added first.
        this.gameObject.GetComponent<AudioSource>().pitch = 0.8f;
    }

    public void UFOSESlow()
    {
        this.gameObject.GetComponent<AudioSource>().pitch = 0.4f;
    }

    public void UFOSEFast()
    {
        this.gameObject.GetComponent<AudioSource>().pitch = 1.2f;
    }

    public void UFOSENormal()
    {
        this.gameObject.GetComponent<AudioSource>().pitch = 1.0f;
    }
    public void UFOSESlowing()
    {
        // Tweens the pitch down to 0 over one second, applying each step through SetValue.
        iTween.ValueTo(this.gameObject, iTween.Hash(
            "from", this.gameObject.GetComponent<AudioSource>().pitch,
            "to", 0.0f,
            "time", 1.0f,
            "onupdate", "SetValue"
        ));
    }

    void SetValue(float pitch)
    {
        this.gameObject.GetComponent<AudioSource>().pitch = pitch;
    }
    public void SEStop()
    {
        UFOaudioSource.Stop();
    }
    public void GetItem(GameObject obj)
    {
        // Records a won prize: the icon joins GetItemList, the counters move, and when
        // RewardsNumber reaches 0 the stage gets UFOGameClear and the play controls hide.
        NumberofRewards++;
        Array.Resize(ref GetItemList, GetItemList.Length + 1);
        GetItemList[GetItemList.Length - 1] = obj;
        if(GetItemList.Length >0)
        {
            for (int a = 0; a < GetItemList.Length - 1; a++)
            {
                // Each earlier prize icon moves up 20 from its current y.
                iTween.MoveTo(GetItemList[a], iTween.Hash("y" , GetItemList[a].transform.localPosition.y + 20, "time", 0.5f));
            }
        }
        GETaudioSource.Play();
        ObtainedRewardsNumber++;
        RewardsNumber--;
        Debug.Log(ObtainedRewardsNumber);
        if(RewardsNumber <= 0)
        {
            Stage.SendMessage("UFOGameClear");
            UI.SendMessage("UIDownDown");
            MoveButtom.GetComponent<RectTransform>().DOAnchorPos(new Vector2(200, -200), 0.2f);
        }
    }

    public void GetSE(GameObject obj)
    {
        // Stacks the icon like GetItem but changes no counters, plays the second sound and
        // restores the long bubble after two seconds.
        Array.Resize(ref GetItemList, GetItemList.Length + 1);
        GetItemList[GetItemList.Length - 1] = obj;
        if (GetItemList.Length > 0)
        {
            for (int a = 0; a < GetItemList.Length - 1; a++)
            {
                iTween.MoveTo(GetItemList[a], iTween.Hash("y", GetItemList[a].transform.localPosition.y + 20, "time", 0.5f));
            }
        }
        iTween.ScaleTo(LongHukidashi, iTween.Hash("scale", new Vector3(1, 1, 1), "time", 0.5f, "delay", 2.0f));
        GET2audioSource.Play();
    }

    public void UFOGameClearEnd()
    {
        // Chooses the perfect clear when every remaining catalog entry has been won.
        if (NumberofRewards >= RewardsClass.Length)
        {
            StartCoroutine("PerfectClear");
        }
        else
        {
            StartCoroutine("StageClear");
        }
    }

    IEnumerator StageClear()
    {
        // Hides the get wall, moves the timer gauge into the clear panel at 1.3 scale and slides
        // the UI away; the popup slides in after one second.
        GetWall.SetActive(false);
        PopUp.SetActive(true);
        StageClearObj.SetActive(true);
        UI.SendMessage("UIDown");
        TimeGaugeWall.transform.parent = StageClearObj.transform;
        TimeGaugeWall.transform.localScale = new Vector2(1.3f, 1.3f);
        TimeGaugeWall.GetComponent<RectTransform>().DOAnchorPos(new Vector3(601, -305, 0), 0);
        MoveButtom.GetComponent<RectTransform>().DOAnchorPos(new Vector2(200, -200), 0.2f);
        UI.GetComponent<RectTransform>().DOAnchorPos(new Vector2(-650, 0), 0.2f);
        DescriptionButton.GetComponent<RectTransform>().DOAnchorPos(new Vector2(-200, 170), 0.2f);

        yield return new WaitForSeconds(1.0f);
        PopUp.GetComponent<RectTransform>().DOAnchorPos(new Vector3(80, 0, 0), 0.2f);
    }

    IEnumerator PerfectClear()
    {
        // Same as StageClear, but the gauge is reparented without being rescaled or moved.
        GetWall.SetActive(false);
        PopUp.SetActive(true);
        PerfectClearObj.SetActive(true);
        UI.SendMessage("UIDown");
        TimeGaugeWall.transform.parent = PerfectClearObj.transform;
        MoveButtom.GetComponent<RectTransform>().DOAnchorPos(new Vector2(200, -200), 0.2f);
        UI.GetComponent<RectTransform>().DOAnchorPos(new Vector2(-650, 0), 0.2f);
        DescriptionButton.GetComponent<RectTransform>().DOAnchorPos(new Vector2(-200, 170), 0.2f);
        yield return new WaitForSeconds(1.0f);
        PopUp.GetComponent<RectTransform>().DOAnchorPos(new Vector3(80, 0, 0), 0.2f);
    }

    public void GameCanUse()
    {
        // Allows play only with at least one CRPoint; it never clears GameCan.
        if (CRPoint > 0)
        {
            GameCan = true;
        }
    }

    public void GameStartDown()
    {
        // Slides the side UI away and disables UIDrop's collider, using the same positions as
        // OpenDescription.
        UI.GetComponent<RectTransform>().DOAnchorPos(new Vector2(-650, 0), 0.2f);
        DescriptionButton.GetComponent<RectTransform>().DOAnchorPos(new Vector2(-200, 120), 0.2f);
        UIDrop.GetComponent<BoxCollider2D>().enabled = false;
    }

    public void GameStartUp()
    {
        // Reverses GameStartDown with the positions used by CloseDescription.
        UI.GetComponent<RectTransform>().DOAnchorPos(new Vector2(-380, 0), 0.2f);
        DescriptionButton.GetComponent<RectTransform>().DOAnchorPos(new Vector2(-200, -170), 0.2f);
        UIDrop.GetComponent<BoxCollider2D>().enabled = true;
    }

    public void ADPointDrow()
    {
        // Clamps ADPoint to at most 3, lights one icon per point (0.4 gray when missing, white
        // when held), saves both points and updates the ad button; at 3, ChocolateDouwn goes false
        // and the refill in Update stops.
        ChocolateDouwn = true;
        if (ADPoint >= 3)
        {
            ADPoint = 3;
            ChocolateDouwn = false;
        }
        if (ADPoint == 0)
        {
            ADPoint1.color = new Color(0.4f, 0.4f, 0.4f, 1);
            ADPoint2.color = new Color(0.4f, 0.4f, 0.4f, 1);
            ADPoint3.color = new Color(0.4f, 0.4f, 0.4f, 1);
        }else if (ADPoint == 1)
        {
            ADPoint1.color = new Color(1.0f, 1.0f, 1.0f, 1);
            ADPoint2.color = new Color(0.4f, 0.4f, 0.4f, 1);
            ADPoint3.color = new Color(0.4f, 0.4f, 0.4f, 1);
        }
        else if (ADPoint == 2)
        {
            ADPoint1.color = new Color(1.0f, 1.0f, 1.0f, 1);
            ADPoint2.color = new Color(1.0f, 1.0f, 1.0f, 1);
            ADPoint3.color = new Color(0.4f, 0.4f, 0.4f, 1);
        }else if (ADPoint == 3)
        {
            ADPoint1.color = new Color(1.0f, 1.0f, 1.0f, 1);
            ADPoint2.color = new Color(1.0f, 1.0f, 1.0f, 1);
            ADPoint3.color = new Color(1.0f, 1.0f, 1.0f, 1);
        }
        PlayerPrefs.SetInt("ADPoint", ADPoint);
        PlayerPrefs.SetInt("CRPoint", CRPoint);
        MOVIEButtomCheck();
    }
    public void PointBuy()
    {
        // Trades one ADPoint for three CRPoints.
        if (ADPoint > 0)
        {
            ADPoint -= 1;
            CRPoint += 3;
            CRDrawing(CRPoint);
            ADPointDrow();
            // Spending a point restarts the refill clock.
            dt3 = DateTime.Now;
            PlayerPrefs.SetString("dt3", dt3.ToBinary().ToString());
            // CRPoint is exactly 3 only when it was 0 before the purchase, the case where play
            // must be enabled again.
            if (CRPoint == 3)
            {
                GameCanUse();
            }
        }
        else
        {
            Debug.Log("ポイントないよ");
            WarningHukidashi.transform.localPosition = new Vector2(460.0f, -760f);
            iTween.ScaleTo(WarningHukidashi, iTween.Hash("scale", new Vector3(80, 80, 1), "time", 0.5f, "delay", 0.2f));
            iTween.ScaleTo(WarningHukidashi, iTween.Hash("scale", new Vector3(80, 0, 1), "time", 0.5f, "delay", 2.0f));
            iTween.MoveTo(WarningHukidashi, iTween.Hash("scale", new Vector2(0, 0), "time", 0, "delay", 2.0f));
        }
    }

    public void SetDress()
    {
        // SetDress or SetStamp, SetParts and SetType set the pending values that the next SetColor
        // call uses.
        Class = "Dress";
    }
    public void SetStamp()
    {
        Class = "Stamp";
    }
    public void SetParts(string Parted)
    {
        Part = Parted;
    }
    public void SetType(string Typed)
    {
        Type = Typed;
    }
    public void SetColor(string Color)
    {
        // Appends one catalog entry at PartsNumber, growing all five arrays by one; the item key
        // joins part, type and color, so "P", "T", "C" gives "PTC".
        Array.Resize(ref RewardsItem, PartsNumber + 1);
        Array.Resize(ref RewardsClass, PartsNumber + 1);
        Array.Resize(ref RewardsParts, PartsNumber + 1);
        Array.Resize(ref RewardsType, PartsNumber + 1);
        Array.Resize(ref RewardsColor, PartsNumber + 1);
        RewardsClass[PartsNumber] = Class;
        RewardsItem[PartsNumber] = Part + Type + Color;
        RewardsParts[PartsNumber] = Part;
        RewardsType[PartsNumber] = Type;
        RewardsColor[PartsNumber] = Color;
        PartsNumber++;
    }

    public void MOVIEButtomCheck()
    {
        //UnityAdsの見れる数によって、見れなくするか
        if (ADPoint >= 3)
        {
            // At 3 ADPoints the ad button is grayed and its collider disabled, since a reward
            // could not add more.
            MOVIEButtom.GetComponent<BoxCollider2D>().enabled = false;
            MOVIEButtom.GetComponent<SVGRenderer>().color = new Color(0.5f, 0.5f, 0.5f, 1);
        }
        else
        {
            MOVIEButtom.GetComponent<BoxCollider2D>().enabled = true;
            MOVIEButtom.GetComponent<SVGRenderer>().color = new Color(1.0f, 1.0f, 1.0f, 1);
        }
    }

    public void ContinuePopUp()
    {
        // Both popups slide the shared PopUp panel in and show their own content panel.
        PopUp.SetActive(true);
        Continue.SetActive(true);
        PopUp.GetComponent<RectTransform>().DOAnchorPos(new Vector3(80, 0, 0), 0.2f);
    }
    public void MOVIEPopUp()
    {
        PopUp.SetActive(true);
        MOVIE.SetActive(true);
        PopUp.GetComponent<RectTransform>().DOAnchorPos(new Vector3(80, 0, 0), 0.2f);
    }

    public void MOVIEPopDown()
    {
        StartCoroutine("MOVIEDown");
    }
    IEnumerator MOVIEDown()
    {
        // Slides the popup off and, after the 0.2 second tween, hides it together with both
        // content panels.
        PopUp.GetComponent<RectTransform>().DOAnchorPos(new Vector3(2500, 0, 0), 0.2f);
        yield return new WaitForSeconds(0.2f);
        PopUp.SetActive(false);
        MOVIE.SetActive(false);
        Continue.SetActive(false);
    }

    public void ShowRewardedAd()
    {
        // The popup closes whether or not an ad is ready; with none ready nothing else happens.
        StartCoroutine("MOVIEDown");
        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions { resultCallback = HandleShowResult };
            Advertisement.Show("rewardedVideo", options);
        }

    }


    private void HandleShowResult(ShowResult result)
    {
        // Only a fully watched ad grants a point.
        switch (result)
        {
            case ShowResult.Finished:
                StartCoroutine("GetADPoint");
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }

    IEnumerator GetADPoint()
    {
        // Blocks the move, hide and help buttons while the reward animation plays, and restores
        // them after the 2.75 seconds of waits below.
        MoveButtom.GetComponent<CircleCollider2D>().enabled = false;
        UIHIDEButtom.GetComponent<BoxCollider2D>().enabled = false;
        DescriptionButton.GetComponent<BoxCollider2D>().enabled = false;
        UI.SendMessage("UIDownDown");
        // ADPointDrow caps the total at 3 and saves it.
        ADPoint += 1;
        Debug.Log("The ad was successfully shown.");
        ADPointDrow();
        ADPointsWall.GetComponent<RectTransform>().DOAnchorPos(new Vector2(0, -2200), 0);
        ADPoints.GetComponent<RectTransform>().DOAnchorPos(new Vector2(0, -200), 0);
        ADPointsWall.GetComponent<RectTransform>().DOAnchorPos(new Vector2(0, 0), 0.3f).SetEase(Ease.OutCubic);
        ADPoints.GetComponent<RectTransform>().DOAnchorPos(new Vector2(0, 1000), 0.5f).SetEase(Ease.OutCubic);
        iTween.ScaleTo(ADPoints, iTween.Hash("x", 200, "y", 200, "time", 0.5f, "delay", 0.5f));
        iTween.ScaleTo(ADPoints, iTween.Hash("x", 150 ,"y", 150, "time", 0.5f, "delay", 1.0f));
        yield return new WaitForSeconds(2.0f);
        ADPoints.GetComponent<RectTransform>().DOAnchorPos(new Vector2(0, 200), 0.5f).SetEase(Ease.OutCubic);
        yield return new WaitForSeconds(0.5f);
        ADPointsWall.GetComponent<RectTransform>().DOAnchorPos(new Vector2(0, -2200), 0.3f).SetEase(Ease.OutCubic);
        ADPoints.GetComponent<RectTransform>().DOAnchorPos(new Vector2(-1800, 200), 0.5f).SetEase(Ease.OutCubic);
        yield return new WaitForSeconds(0.25f);
        MoveButtom.GetComponent<CircleCollider2D>().enabled = true;
        UIHIDEButtom.GetComponent<BoxCollider2D>().enabled = true;
        DescriptionButton.GetComponent<BoxCollider2D>().enabled = true;
        UI.SendMessage("UIUpDown");
    }

    public void StageChangeShowRewardedAd()
    {
        // Shows a rewarded ad whose finish forces a new stage; with no ad ready nothing happens.
        if (Advertisement.IsReady("rewardedVideo"))
        {
            var options = new ShowOptions { resultCallback = StageChangeHandleShowResult };
            Advertisement.Show("rewardedVideo", options);
        }

    }


    private void StageChangeHandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                // The flag makes DeltaStart pick a new stage when the scene reloads.
                PlayerPrefs.SetInt("StageChange", 1);
                gameObject.SendMessage("Loadscene");
                break;
            case ShowResult.Skipped:
                Debug.Log("The ad was skipped before reaching the end.");
                break;
            case ShowResult.Failed:
                Debug.LogError("The ad failed to be shown.");
                break;
        }
    }

    public void DishParent(GameObject TutorialSpriteMask)
    {
        // Reparents a tutorial mask onto Dish; the next three methods do the same for the other
        // buttons.
        TutorialSpriteMask.transform.parent = Dish.transform;
    }
    public void GameButtmParent(GameObject TutorialSpriteMask)
    {
        TutorialSpriteMask.transform.parent = GameButtm.transform;
    }
    public void MoveButtomParent(GameObject TutorialSpriteMask)
    {
        TutorialSpriteMask.transform.parent = MoveButtom.transform;
    }

    public void MOVIEButtomParent(GameObject TutorialSpriteMask)
    {
        TutorialSpriteMask.transform.parent = MOVIEButtom.transform;
    }
}
