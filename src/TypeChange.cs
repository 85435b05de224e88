/*
 * Drives one part icon in the dress-up menu. CreateParts, Createtype and CreateColor set its part,
 * type and colour list. The icon plays its intro animation in index order and loads its own SVG
 * icon. When selected, it dresses the matching body parts in Type plus the first colour under a
 * short motion blur and puts a shiny star on the changed part. It can also open a colour panel
 * near the pointer and report itself to the dress-up canvas when a searched type string matches.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SVGImporter;

public class TypeChange : MonoBehaviour
{

    public GameObject Accessorie;
    public GameObject Accessorie2;
    public GameObject Backhair;
    public GameObject Bangs;
    public GameObject Bangsline;
    public GameObject Body;
    public GameObject Face;
    public GameObject Leftarm;
    public GameObject Leftknee;
    public GameObject Lefteye;
    public GameObject Leftfoot;
    public GameObject Leftshoulder;
    public GameObject Leftitem;
    public GameObject Mouse;
    public GameObject Nose;
    public GameObject Rightarm;
    public GameObject Rightknee;
    public GameObject Righteye;
    public GameObject Rightfoot;
    public GameObject Rightshoulder;
    public GameObject Rightitem;
    public GameObject BackAccessorie;
    public GameObject Wall;
    public GameObject Center;
    /// <summary>
    /// Must carry MotionBlur. Partschange switches it on and BlureON switches it off 0.2 seconds
    /// after the change.
    /// </summary>
    public GameObject objmaincamera;
    public GameObject DressUpCanvas;
    public GameObject ETCCanvas;
    public GameObject objchiyoko;
    public GameObject GameCheck;
    public GameObject OriginalColorVariation;
    public GameObject ShinyStar;


    /// <summary>
    /// Fetched again each time anime runs, so the icon needs an Animator by then.
    /// </summary>
    Animator _animator;
    public string Parts;
    public string Type;
    /// <summary>
    /// Colour suffixes appended to Type. Partschange uses only index 0, so the list needs at least
    /// one entry. A length of exactly 1 means no colour panel opens.
    /// </summary>
    public string[] Color;
    /// <summary>
    /// Chooses which open message the colour panel gets. Once ADDItemStatus sets it, nothing here
    /// clears it.
    /// </summary>
    public bool ADDItem = false;

    public void CreateParts(string Partd)
    {
        Parts = Partd;
    }

    public void Createtype(string typed)
    {
        Type = typed;
    }

    /// <summary>
    /// Sets the same field as CreateParts.
    /// </summary>
    public void Typeschange(string Parted)
    {
        Parts = Parted;
    }

    /// <summary>
    /// カラーバリエーションの設定します
    /// </summary>
    /// <param name="Colord">パーツに登録するカラーバリエーションの配列</param>
    public void CreateColor(string[] Colord)
    {
        // The assignment then replaces the resized array, so Color refers to the caller's own
        // array, and later changes to that array show here.
        System.Array.Resize(ref Color, Colord.Length);
        this.Color = Colord;
    }


    /// <summary>
    /// アイコンをアニメ順に表示する
    /// </summary>
    /// <param name="i">今どの順番か</param>
    public void playanime(int i)
    {
        StartCoroutine("anime", (i));
    }

    IEnumerator anime(int i)
    {
        this._animator = GetComponent<Animator>();
        // Icon 4 plays ON after 0.2 seconds, so icons appear 0.05 seconds apart in index order.
        yield return new WaitForSeconds(0.05f * i);
        _animator.Play("ON");
    }

    /// <summary>
    /// SpriteとSVGが混在した時の苦肉の策
    /// </summary>
    public void Spritechange()
    {
        StartCoroutine(LoadAsyncTextureCoroutine());
    }

    private IEnumerator LoadAsyncTextureCoroutine()
    {
        SVGRenderer renderer = GetComponent<SVGRenderer>();
        // load the texture
        if (Parts == "Accessorie2")
        {
            var resReq = Resources.LoadAsync<SVGAsset>("Icon/IconAccessorie" + Type);

            // wait until it a is done loading
            while (!resReq.isDone)
            {
                // Checks once per frame until the load finishes. If the asset is missing,
                // vectorGraphics ends up null.
                yield return 0;
            }
            renderer.vectorGraphics = resReq.asset as SVGAsset;
        }
        else
        {
            // For Parts Eye and Type 05 this loads Icon/IconEye05.
            var resReq = Resources.LoadAsync<SVGAsset>("Icon/Icon" + Parts + Type);

            // wait until it a is done loading
            while (!resReq.isDone)
            {
                yield return 0;
            }
            renderer.vectorGraphics = resReq.asset as SVGAsset;
        }

    }


    /// <summary>
    /// 選択したパーツに着せ替える
    /// </summary>
    public void Partschange()
    {
        objmaincamera.GetComponent<UnityStandardAssets.ImageEffects.MotionBlur>().enabled = true;
        // The canvas is told the type first. The parts themselves change a frame later, in
        // BlureON.
        DressUpCanvas.SendMessage("Change", Type);
        StartCoroutine(BlureON());
    }

    IEnumerator BlureON()
    {
        // Waiting one frame means the blur enabled just before is active when the parts change.
        yield return null;
        // The star copy is made first and then parented under the changed part with a per-part
        // offset. If Parts matches no branch, it stays unparented at the origin.
        var Inst = Instantiate(ShinyStar, Vector3.zero, ShinyStar.transform.rotation);
        //PartデータとTypeデータをそれぞれのパーツに渡す処理

        if (Parts == "Accessorie")
        {
            // Each branch sends Type plus the first colour, so Type 05 with colours Red and Blue
            // sends 05Red.
            Accessorie.SendMessage("change", Type + Color[0]);
            Inst.transform.parent = Accessorie.transform;
            Inst.transform.localPosition = new Vector3(0, 1.67f);
        }
        else if (Parts == "Accessorie2")
        {
            Accessorie2.SendMessage("change", Type + Color[0]);
            Inst.transform.parent = Accessorie2.transform;
            Inst.transform.localPosition = new Vector3(0, 1.67f);
        }
        else if (Parts == "Bangs")
        {
            // Choosing bangs also changes the back hair, so both get the same type and colour.
            Bangs.SendMessage("change", Type + Color[0]);
            Backhair.SendMessage("change", Type + Color[0]);
            Inst.transform.parent = Bangs.transform;
            Inst.transform.localPosition = new Vector3(0, 2.18f);

        }
        else if (Parts == "Bangsline")
        {
            Bangsline.SendMessage("change", Type + Color[0]);
            Inst.transform.parent = Bangsline.transform;
            Inst.transform.localPosition = new Vector3(0, 0);
        }
        else if (Parts == "Body")
        {
            Body.SendMessage("change", Type + Color[0]);
            Inst.transform.parent = Body.transform;
            Inst.transform.localPosition = new Vector3(0, 2f);
        }
        else if (Parts == "Face")
        {
            Face.SendMessage("change", Type + Color[0]);
            // A face change puts the star at the centre of the nose object.
            Inst.transform.parent = Nose.transform;
            Inst.transform.localPosition = new Vector3(0, 0);
        }
        else if (Parts == "Arm")
        {
            // Arm covers both arms, both knees and Center, and the star goes on the body.
            Leftarm.SendMessage("change", Type + Color[0]);
            Rightarm.SendMessage("change", Type + Color[0]);
            Leftknee.SendMessage("change", Type + Color[0]);
            Rightknee.SendMessage("change", Type + Color[0]);
            Center.SendMessage("change", Type + Color[0]);
            Inst.transform.parent = Body.transform;
            Inst.transform.localPosition = new Vector3(0, 0);
        }
        else if (Parts == "Eye")
        {
            Lefteye.SendMessage("change", Type + Color[0]);
            Righteye.SendMessage("change", Type + Color[0]);
            Inst.transform.parent = Face.transform;
            Inst.transform.localPosition = new Vector3(0, 1.28f);
        }
        else if (Parts == "Foot")
        {
            Leftfoot.SendMessage("change", Type + Color[0]);
            Rightfoot.SendMessage("change", Type + Color[0]);
            Inst.transform.parent = Leftfoot.transform;
            Inst.transform.localPosition = new Vector3(-0.55f, -3);
        }
        else if (Parts == "Shoulder")
        {
            Leftshoulder.SendMessage("change", Type + Color[0]);
            Rightshoulder.SendMessage("change", Type + Color[0]);
            Inst.transform.parent = Leftshoulder.transform;
            Inst.transform.localPosition = new Vector3(-0.55f, 0);
        }
        else if (Parts == "Rightitem")
        {
            Rightitem.SendMessage("change", Type + Color[0]);
            Inst.transform.parent = Rightitem.transform;
            Inst.transform.localPosition = new Vector3(-0.55f, 0);
        }
        else if (Parts == "Leftitem")
        {
            Leftitem.SendMessage("change", Type + Color[0]);
            Inst.transform.parent = Leftitem.transform;
            Inst.transform.localPosition = new Vector3(-0.55f, 0);
        }
        else if (Parts == "Mouse")
        {
            Mouse.SendMessage("change", Type + Color[0]);
            Inst.transform.parent = Mouse.transform;
            Inst.transform.localPosition = new Vector3(0, 0);
        }
        else if (Parts == "Nose")
        {
            Nose.SendMessage("change", Type + Color[0]);
            Inst.transform.parent = Nose.transform;
            Inst.transform.localPosition = new Vector3(0, 0);
        }
        else if (Parts == "BackAccessorie")
        {
            BackAccessorie.SendMessage("change", Type + Color[0]);
            Inst.transform.parent = BackAccessorie.transform;
            Inst.transform.localPosition = new Vector3(0, -1.17f);
        }
        else if (Parts == "Wall")
        {
            Wall.SendMessage("change", Type + Color[0]);
            Inst.transform.parent = Wall.transform;
            Inst.transform.localPosition = new Vector3(0, 0);
        }

        // The star copy is activated only after it has been placed. The blur stays on for 0.2
        // seconds more.
        Inst.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        objmaincamera.GetComponent<UnityStandardAssets.ImageEffects.MotionBlur>().enabled = false;
    }

    /// <summary>
    /// Prefabを通してリソースを読み込みカラーバリエーションを作成します
    /// </summary>
    public void ColorVariationPrefab()
    {
        // A single colour opens no panel. Any other length, including 0, opens one.
        if (this.Color.Length != 1)
        {
            Vector3 Screenmousepos = Input.mousePosition;
            Screenmousepos.z = -50;

            var ColorVariation = Instantiate(OriginalColorVariation,
                                             Camera.main.ScreenToWorldPoint(Screenmousepos),
                                             OriginalColorVariation.transform.rotation,
                                             ETCCanvas.transform
                                            );
            ColorVariation.SetActive(true);

            Vector3 pos;
            pos = ColorVariation.GetComponent<RectTransform>().localPosition;
            pos.x = 0;
            // On a screen 1080 wide, the panel goes to -200 for a pointer at x 270 or less, to 200
            // at 810 or more, and to 0 in between.
            if (Screenmousepos.x <= Screen.width / 4)
            {
                pos.x = -200;
            }
            else if (Screenmousepos.x >= Screen.width * 3 / 4)
            {
                pos.x = 200;
            }
            pos.y = -750;
            pos.z = -50;
            ColorVariation.GetComponent<RectTransform>().localPosition = pos;
            // SendMessage calls the receiver at once, so the panel has the part and type before it
            // is opened.
            ColorVariation.SendMessage("ColorVariationParts", Parts);
            ColorVariation.SendMessage("ColorVariationType", Type);

            if (!ADDItem)
            {
                ColorVariation.SendMessage("ColorVariationOpen", Color);
            }
            else
            {
                ColorVariation.SendMessage("ADDColorVariationOpen", Color);
            }
        }
    }
    /// <summary>
    /// From now on, ColorVariationPrefab sends ADDColorVariationOpen.
    /// </summary>
    public void ADDItemStatus()
    {
        this.ADDItem = true;
    }

    /// <summary>
    /// お題ワードの検索処理
    /// </summary>
    /// <param name="Typed">チェックするタイプの文字列</param>
    public void SearchType(string Typed)
    {
        // The bare type is checked first and then each type-plus-colour. A bare match and a colour
        // match can both hit, so SearchAnswer can be sent more than once for one search.
        if (Typed == Type)
        {
            DressUpCanvas.SendMessage("SearchAnswer", this.gameObject);
        }

        for (int i = 0; i < Color.Length; i++)
        {
            // Joins the type and one colour, so 05 and Red give 05Red.
            string TypeC = Type; ;
            TypeC += Color[i];
            if (Typed == TypeC)
            {
                DressUpCanvas.SendMessage("SearchAnswer", this.gameObject);
            }

        }
    }
    /// <summary>
    /// ゲームのリマインダです
    /// </summary>
    public void GameReminder()
    {
        GameCheck.SetActive(true);
        GameCheck.SendMessage("In");
    }
}
