/*
 * Manages ten sticker slots, each a placed sticker object paired with an icon object, and tracks
 * which slots are in use through the flags S1 to S10. check fills the lowest-numbered free slot.
 * It shows the sticker, resets its input and scale, marks the slot used, reports it to objSave,
 * and applies the current type through Partschange. SS then remembers that slot, so Draging and
 * DragEnd forward pointer moves and the release to the same sticker. typechange has to run before
 * check for Partschange to send the intended kind, and false01 to false10 free a slot again.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class Stampchange : MonoBehaviour
{
    /// <summary>
    /// Filled from this object's own Image on each Spritechange call, so it needs no assignment in
    /// the inspector.
    /// </summary>
    private Image img;
    /// <summary>
    /// Sticker objects for slots 1 to 10. check activates them, and Draging and DragEnd pick one of
    /// them by SS and forward drag messages to it.
    /// </summary>
    public GameObject Stampobj01;
    public GameObject Stampobj02;
    public GameObject Stampobj03;
    public GameObject Stampobj04;
    public GameObject Stampobj05;
    public GameObject Stampobj06;
    public GameObject Stampobj07;
    public GameObject Stampobj08;
    public GameObject Stampobj09;
    public GameObject Stampobj10;
    /// <summary>
    /// Icon objects paired index by index with the sticker objects; Partschange sends each its new
    /// kind, and check sends it Onchange.
    /// </summary>
    public GameObject IconStampobj01;
    public GameObject IconStampobj02;
    public GameObject IconStampobj03;
    public GameObject IconStampobj04;
    public GameObject IconStampobj05;
    public GameObject IconStampobj06;
    public GameObject IconStampobj07;
    public GameObject IconStampobj08;
    public GameObject IconStampobj09;
    public GameObject IconStampobj10;

    /// <summary>
    /// UI receives playin from check and DragEnd, and LayerSelectobj receives Layersave at the end
    /// of each drag.
    /// </summary>
    public GameObject UI;
    /// <summary>
    /// objSave receives SNNtrue and SNNfalse messages that mirror the slot flags.
    /// </summary>
    public GameObject objSave;
    public GameObject LayerSelectobj;

	/// <summary>
	/// Slot most recently filled by check, 1 to 10. It stays 0 until the first check, and while it
	/// is 0 Draging and DragEnd address no sticker.
	/// </summary>
	public int SS;

	/// <summary>
	/// True while the slot is in use. check and ture both scan these in order from S1 to S10 and
	/// act on the first false one.
	/// </summary>
	public bool S1 = false;
    public bool S2 = false;
    public bool S3 = false;
    public bool S4 = false;
    public bool S5 = false;
    public bool S6 = false;
    public bool S7 = false;
    public bool S8 = false;
    public bool S9 = false;
    public bool S10 = false;

    /// <summary>
    /// Two-digit, zero-padded slot number from "01" to "10". Partschange matches it exactly, so "1"
    /// or "11" selects no pair.
    /// </summary>
    public string stampnumber;
    /// <summary>
    /// Sticker kind stored by typechange; Partschange passes it to the chosen sticker and icon, and
    /// Spritechange builds its resource name from it.
    /// </summary>
    public string type;

    public void typechange(string typed)
		{
			type = typed;
		}

    public void Stampchanges(string stampnumberd)
		{
			stampnumber = stampnumberd;
		}

    public void Spritechange()
    {
        // With type "5" this loads Iconstamp5 from a Resources folder; the cast gives null if no
        // Texture2D has that name, and the next line reads its width and height.
        var load = Resources.Load("Iconstamp" + type) as Texture2D;
        this.img = GetComponent<Image>();
        // The rectangle spans the whole texture, and Vector2.zero puts the sprite's pivot at its
        // bottom-left corner.
        this.img.sprite = Sprite.Create(load, new Rect(0f, 0f, (float)load.width, (float)load.height), Vector2.zero);
    }

    public void Partschange()
    {
        // At most one branch runs; the same three messages, each carrying type, go to the pair
        // chosen by stampnumber.
        if (stampnumber == "01")
        {
            // change shows the new kind; reset then puts the sticker out of view until Draging
            // brings it in.
            Stampobj01.SendMessage("change", type);
            Stampobj01.SendMessage("reset", type);
            IconStampobj01.SendMessage("Spritechange", type);
        }
        else if (stampnumber == "02")
        {
            Stampobj02.SendMessage("change", type);
            Stampobj02.SendMessage("reset", type);
            IconStampobj02.SendMessage("Spritechange", type);
        }
        else if (stampnumber == "03")
        {
            Stampobj03.SendMessage("change", type);
            Stampobj03.SendMessage("reset", type);
            IconStampobj03.SendMessage("Spritechange", type);
        }
        else if (stampnumber == "04")
        {
            Stampobj04.SendMessage("change", type);
            Stampobj04.SendMessage("reset", type);
            IconStampobj04.SendMessage("Spritechange", type);
        }
        else if (stampnumber == "05")
        {
            Stampobj05.SendMessage("change", type);
            Stampobj05.SendMessage("reset", type);
            IconStampobj05.SendMessage("Spritechange", type);
        }
        else if (stampnumber == "06")
        {
            Stampobj06.SendMessage("change", type);
            Stampobj06.SendMessage("reset", type);
            IconStampobj06.SendMessage("Spritechange", type);
        }
        else if (stampnumber == "07")
        {
            Stampobj07.SendMessage("change", type);
            Stampobj07.SendMessage("reset", type);
            IconStampobj07.SendMessage("Spritechange", type);
        }
        else if (stampnumber == "08")
        {
            Stampobj08.SendMessage("change", type);
            Stampobj08.SendMessage("reset", type);
            IconStampobj08.SendMessage("Spritechange", type);
        }
        else if (stampnumber == "09")
        {
            Stampobj09.SendMessage("change", type);
            Stampobj09.SendMessage("reset", type);
            IconStampobj09.SendMessage("Spritechange", type);
        }
        else if (stampnumber == "10")
        {
            Stampobj10.SendMessage("change", type);
            Stampobj10.SendMessage("reset", type);
            IconStampobj10.SendMessage("Spritechange", type);
        }
    }

    /// <summary>
    /// If all ten flags are already true, no branch runs: nothing is activated, and SS and
    /// stampnumber keep their last values.
    /// </summary>
    public void check()
    {
        if (S1 == false)
        {
            Stampobj01.SetActive(true);
            Stampobj01.SendMessage("OutsideOnMouseDown");
            Stampobj01.SendMessage("scalechangereset");
            Stampobj01.SendMessage("scalerallreset");
            IconStampobj01.SendMessage("Onchange");
            // ture scans the flags in the same order as check, so with no flag changed in between
            // it sets this branch's own flag, S1 here, and the next check falls through to S2.
            ture();
            // objSave is told here because true01 only changes the local flag.
            objSave.SendMessage("S1true");
			UI.SendMessage("playin");

			// stampnumber must be set before Partschange, which reads it to pick the pair and
			// sends whatever type typechange last stored.
			stampnumber = "01";
			Partschange();
			// Remembered so that Draging and DragEnd can tell which sticker the current drag
			// belongs to.
			SS = 1;

        }
        else if (S2 == false)
        {
            Stampobj02.SetActive(true);
            Stampobj02.SendMessage("OutsideOnMouseDown");
            Stampobj02.SendMessage("scalechangereset");
            Stampobj02.SendMessage("scalerallreset");
            IconStampobj02.SendMessage("Onchange");
            ture();
            objSave.SendMessage("S2true");
			UI.SendMessage("playin");

			stampnumber = "02";
			Partschange();
			SS = 2;

        }
        else if (S3 == false)
        {
            Stampobj03.SetActive(true);
            Stampobj03.SendMessage("OutsideOnMouseDown");
            Stampobj03.SendMessage("scalechangereset");
            Stampobj03.SendMessage("scalerallreset");
            IconStampobj03.SendMessage("Onchange");
            ture();
            objSave.SendMessage("S3true");
			UI.SendMessage("playin");

			stampnumber = "03";
			Partschange();
			SS = 3;

        }
        else if (S4 == false)
        {
            Stampobj04.SetActive(true);
            Stampobj04.SendMessage("OutsideOnMouseDown");
            Stampobj04.SendMessage("scalechangereset");
            Stampobj04.SendMessage("scalerallreset");
            IconStampobj04.SendMessage("Onchange");
            ture();
            objSave.SendMessage("S4true");
			UI.SendMessage("playin");

			stampnumber = "04";
			Partschange();
			SS = 4;

        }
        else if (S5 == false)
        {
            Stampobj05.SetActive(true);
            Stampobj05.SendMessage("OutsideOnMouseDown");
            Stampobj05.SendMessage("scalechangereset");
            Stampobj05.SendMessage("scalerallreset");
            IconStampobj05.SendMessage("Onchange");
            ture();
            objSave.SendMessage("S5true");
			UI.SendMessage("playin");

			stampnumber = "05";
			Partschange();
			SS = 5;

        }
        else if (S6 == false)
        {
            Stampobj06.SetActive(true);
            Stampobj06.SendMessage("OutsideOnMouseDown");
            Stampobj06.SendMessage("scalechangereset");
            Stampobj06.SendMessage("scalerallreset");
            IconStampobj06.SendMessage("Onchange");
            ture();
            objSave.SendMessage("S6true");
			UI.SendMessage("playin");

			stampnumber = "06";
			Partschange();
			SS = 6;

        }
        else if (S7 == false)
        {
            Stampobj07.SetActive(true);
            Stampobj07.SendMessage("OutsideOnMouseDown");
            Stampobj07.SendMessage("scalechangereset");
            Stampobj07.SendMessage("scalerallreset");
            IconStampobj07.SendMessage("Onchange");
            ture();
            objSave.SendMessage("S7true");
			UI.SendMessage("playin");

			stampnumber = "07";
			Partschange();
			SS = 7;
		}
        else if (S8 == false)
        {
            Stampobj08.SetActive(true);
            Stampobj08.SendMessage("OutsideOnMouseDown");
            Stampobj08.SendMessage("scalechangereset");
            Stampobj08.SendMessage("scalerallreset");
            IconStampobj08.SendMessage("Onchange");
            ture();
            objSave.SendMessage("S8true");
			UI.SendMessage("playin");

			stampnumber = "08";
			Partschange();
			SS = 8;

        }
        else if (S9 == false)
        {
            Stampobj09.SetActive(true);
            Stampobj09.SendMessage("OutsideOnMouseDown");
            Stampobj09.SendMessage("scalechangereset");
            Stampobj09.SendMessage("scalerallreset");
            IconStampobj09.SendMessage("Onchange");
            ture();
            objSave.SendMessage("S9true");
			UI.SendMessage("playin");

			stampnumber = "09";
			Partschange();
			SS = 9;

        }
        else if (S10 == false)
        {
            Stampobj10.SetActive(true);
            Stampobj10.SendMessage("OutsideOnMouseDown");
            Stampobj10.SendMessage("scalechangereset");
            Stampobj10.SendMessage("scalerallreset");
            IconStampobj10.SendMessage("Onchange");
            ture();
            objSave.SendMessage("S10true");
			UI.SendMessage("playin");

			stampnumber = "10";
			Partschange();
			SS = 10;

        }

    }

    /// <summary>
    /// Sets the lowest-numbered false flag to true and does nothing more, and it does nothing at
    /// all when all ten are true. It sends nothing to objSave, so callers report the slot
    /// themselves, as check does.
    /// </summary>
    public void ture()
    {
        if (S1 == false)
        {
            true01();
        }
        else if (S2 == false)
        {
            true02();
        }
        else if (S3 == false)
        {
            true03();
        }
        else if (S4 == false)
        {
            true04();

        }
        else if (S5 == false)
        {
            true05();

        }
        else if (S6 == false)
        {
            true06();
        }
        else if (S7 == false)
        {
            true07();
        }
        else if (S8 == false)
        {
            true08();

        }
        else if (S9 == false)
        {
            true09();

        }
        else if (S10 == false)
        {
            true10();

        }
    }



    /// <summary>
    /// Forwards one drag step to the sticker in slot SS only; with SS at 0 or outside 1 to 10,
    /// nothing is sent.
    /// </summary>
    public void Draging()
    {
        if (SS == 1)
        {
            Stampobj01.SendMessage("OutsideOnMouseDrag");
        }
        else if (SS == 2)
        {
            Stampobj02.SendMessage("OutsideOnMouseDrag");

        }
        else if (SS == 3)
        {
            Stampobj03.SendMessage("OutsideOnMouseDrag");

        }

        else if (SS == 4)
        {
            Stampobj04.SendMessage("OutsideOnMouseDrag");

        }

        else if (SS == 5)
        {
            Stampobj05.SendMessage("OutsideOnMouseDrag");

        }

        else if (SS == 6)
        {
            Stampobj06.SendMessage("OutsideOnMouseDrag");

        }
        else if (SS == 7)
        {
            Stampobj07.SendMessage("OutsideOnMouseDrag");

        }

        else if (SS == 8)
        {
            Stampobj08.SendMessage("OutsideOnMouseDrag");

        }

        else if (SS == 9)
        {
            Stampobj09.SendMessage("OutsideOnMouseDrag");

        }

        else if (SS == 10)
        {
            Stampobj10.SendMessage("OutsideOnMouseDrag");

        }
    }


    /// <summary>
    /// UI gets playin and LayerSelectobj gets Layersave whatever SS holds; only the release message
    /// between them depends on the slot.
    /// </summary>
    public void DragEnd()
    {

		UI.SendMessage("playin");

        if (SS == 1)
        {
            Stampobj01.SendMessage("OutsideOnMouseUp");
        }
        else if (SS == 2)
        {
            Stampobj02.SendMessage("OutsideOnMouseUp");

        }
        else if (SS == 3)
        {
            Stampobj03.SendMessage("OutsideOnMouseUp");

        }

        else if (SS == 4)
        {
            Stampobj04.SendMessage("OutsideOnMouseUp");

        }

        else if (SS == 5)
        {
            Stampobj05.SendMessage("OutsideOnMouseUp");

        }

        else if (SS == 6)
        {
            Stampobj06.SendMessage("OutsideOnMouseUp");

        }
        else if (SS == 7)
        {
            Stampobj07.SendMessage("OutsideOnMouseUp");

        }

        else if (SS == 8)
        {
            Stampobj08.SendMessage("OutsideOnMouseUp");

        }

        else if (SS == 9)
        {
            Stampobj09.SendMessage("OutsideOnMouseUp");

        }

        else if (SS == 10)
        {
            Stampobj10.SendMessage("OutsideOnMouseUp");

        }

		// SendMessage runs its receivers before returning, so Layersave is sent only after the
		// sticker's OutsideOnMouseUp has run.
		LayerSelectobj.SendMessage ("Layersave");
    }



    /// <summary>
    /// Each falseNN frees slot NN so that a later check can reuse it, and it sends objSave the
    /// matching SNNfalse so objSave's copy of the flag stays in step.
    /// </summary>
    public void false01()
    {
        S1 = false;
        objSave.SendMessage("S1false");
    }

    public void false02()
    {
        S2 = false;
        objSave.SendMessage("S2false");

    }
    public void false03()
    {
        S3 = false;
        objSave.SendMessage("S3false");

    }

    public void false04()
    {
        S4 = false;
        objSave.SendMessage("S4false");

    }

    public void false05()
    {
        S5 = false;
        objSave.SendMessage("S5false");

    }

    public void false06()
    {
        S6 = false;
        objSave.SendMessage("S6false");

    }
    public void false07()
    {
        S7 = false;
        objSave.SendMessage("S7false");

    }

    public void false08()
    {
        S8 = false;
        objSave.SendMessage("S8false");

    }

    public void false09()
    {
        S9 = false;
        objSave.SendMessage("S9false");

    }

    public void false10()
    {
        S10 = false;
        objSave.SendMessage("S10false");

    }

    /// <summary>
    /// Each trueNN only sets the local flag; unlike falseNN, it sends nothing to objSave, and check
    /// covers that with its own SNNtrue message.
    /// </summary>
    public void true01()
    {
        S1 = true;

    }

    public void true02()
    {
        S2 = true;

    }
    public void true03()
    {
        S3 = true;

    }

    public void true04()
    {
        S4 = true;

    }

    public void true05()
    {
        S5 = true;

    }

    public void true06()
    {
        S6 = true;

    }
    public void true07()
    {
        S7 = true;

    }

    public void true08()
    {
        S8 = true;

    }

    public void true09()
    {
        S9 = true;

    }

    public void true10()
    {
        S10 = true;

    }
}
