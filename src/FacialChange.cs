/*
 * Switches facial-part graphics between variants and moves the face layout sideways, on one
 * unprefixed set of SVG renderers and three parallel sets prefixed Pre1, Pre2 and Pre3. A single
 * string field, type, picks the action. A mouth or eye value makes that variant opaque and the
 * rest of the same part transparent. Righteye and Lefteye also re-centre the nose, mouths and
 * eyes, and RightSee and LeftSee move them 0.2 units toward negative or positive x. Each of the
 * four change methods reads type and writes only to its own set, while Partschange only sends this
 * GameObject to Returnchange on tiyokobj.
 */
using UnityEngine;
using SVGImporter;

/// <summary>
/// Keeps no state besides its serialized references and the type string. Every change method writes
/// absolute colours and positions and never reads the current ones, so calling a method twice with
/// the same type gives the same result as calling it once. The outcome after a call depends on
/// earlier calls only through the renderers the chosen branch leaves untouched. Those are the other
/// parts' alphas for an eye or mouth value, and all alphas for RightSee and LeftSee.
/// </summary>
public class FacialChange : MonoBehaviour
{
    /// <summary>
    /// Receives the Returnchange message from Partschange. SendMessage looks only at the components
    /// on this one GameObject, not at its children or parents, so the handler must sit on a
    /// MonoBehaviour attached directly to it.
    /// </summary>
    public GameObject tiyokobj;
    /// <summary>
    /// Only ever moved, never recoloured: no branch in any method writes Nose.color, so its
    /// visibility is whatever the scene gives it. Its x always equals the mouths' x in the same
    /// branch (0, -0.2 or 0.2), and its y stays 1.076 in every layout.
    /// </summary>
    public SVGRenderer Nose;

    /// <summary>
    /// First of eleven mouth variants. Mouth branches treat these eleven as one exclusive group:
    /// the one named by type ends with alpha 1 and the other ten with alpha 0. A new mouth variant
    /// has to be added to every mouth branch of the method that owns it, and to its layout
    /// branches. Otherwise it keeps whatever alpha and position it last had and can show on top of
    /// the chosen mouth.
    /// </summary>
    public SVGRenderer Mouse;
    public SVGRenderer MouseO;
    public SVGRenderer MouseSmile;
    public SVGRenderer MouseNico;
    public SVGRenderer MouseScared;
    public SVGRenderer MouseAngrry;
    public SVGRenderer MouseWorry;
    public SVGRenderer MouseWow;
    public SVGRenderer MouseOpen;
    public SVGRenderer MouseEat;
    public SVGRenderer MouseStick;

    /// <summary>
    /// First of seven right-eye variants, kept exclusive in the same way as the mouths. Right-eye
    /// branches never write left-eye alphas, so the two eyes can show different variants at once.
    /// For example, RighteyeClose followed by LefteyeSmile leaves one eye closed and the other
    /// smiling.
    /// </summary>
    public SVGRenderer Righteye;
    public SVGRenderer RighteyeClose;
    public SVGRenderer RighteyeSmile;
    public SVGRenderer RighteyeKya;
    public SVGRenderer RighteyeKira;
    public SVGRenderer RighteyeShock;
    public SVGRenderer RighteyeSad;
    /// <summary>
    /// Left-eye counterparts of the seven right-eye variants. In the centred layout their x is the
    /// right eye's x with the sign flipped (1.872 against -1.872). The looking layouts move both
    /// eyes the same way, so that mirror symmetry holds only in the centred layout.
    /// </summary>
    public SVGRenderer Lefteye;
    public SVGRenderer LefteyeClose;
    public SVGRenderer LefteyeSmile;
    public SVGRenderer LefteyeKya;
    public SVGRenderer LefteyeKira;
    public SVGRenderer LefteyeShock;
    public SVGRenderer LefteyeSad;

    /// <summary>
    /// Start of the Pre1 set: a full copy of nose, eleven mouths and fourteen eyes that only
    /// Pre1change writes. It uses the same type strings and the same coordinates. Running
    /// Pre1change leaves the unprefixed, Pre2 and Pre3 sets alone, so each set keeps its own
    /// expression and layout until its own method is called.
    /// </summary>
    public SVGRenderer Pre1Nose;

    /// <summary>
    /// Pre1 mouths form the same eleven-way exclusive group as the unprefixed mouths and are
    /// written only by the mouth branches and the layout branches of Pre1change.
    /// </summary>
    public SVGRenderer Pre1Mouse;
    public SVGRenderer Pre1MouseO;
    public SVGRenderer Pre1MouseSmile;
    public SVGRenderer Pre1MouseNico;
    public SVGRenderer Pre1MouseScared;
    public SVGRenderer Pre1MouseAngrry;
    public SVGRenderer Pre1MouseWorry;
    public SVGRenderer Pre1MouseWow;
    public SVGRenderer Pre1MouseOpen;
    public SVGRenderer Pre1MouseEat;
    public SVGRenderer Pre1MouseStick;

    /// <summary>
    /// Pre1 eyes follow the same rules as the unprefixed eyes: seven per side, exclusive within a
    /// side, independent between sides, and moved together by the layout branches.
    /// </summary>
    public SVGRenderer Pre1Righteye;
    public SVGRenderer Pre1RighteyeClose;
    public SVGRenderer Pre1RighteyeSmile;
    public SVGRenderer Pre1RighteyeKya;
    public SVGRenderer Pre1RighteyeKira;
    public SVGRenderer Pre1RighteyeShock;
    public SVGRenderer Pre1RighteyeSad;
    public SVGRenderer Pre1Lefteye;
    public SVGRenderer Pre1LefteyeClose;
    public SVGRenderer Pre1LefteyeSmile;
    public SVGRenderer Pre1LefteyeKya;
    public SVGRenderer Pre1LefteyeKira;
    public SVGRenderer Pre1LefteyeShock;
    public SVGRenderer Pre1LefteyeSad;

    /// <summary>
    /// Start of the Pre2 set, driven only by Pre2change. Its branch list and every coordinate match
    /// Pre1change with the prefix changed. An edit to one layout number therefore has to be
    /// repeated in all four methods to keep the sets aligned.
    /// </summary>
    public SVGRenderer Pre2Nose;

    public SVGRenderer Pre2Mouse;
    public SVGRenderer Pre2MouseO;
    public SVGRenderer Pre2MouseSmile;
    public SVGRenderer Pre2MouseNico;
    public SVGRenderer Pre2MouseScared;
    public SVGRenderer Pre2MouseAngrry;
    public SVGRenderer Pre2MouseWorry;
    public SVGRenderer Pre2MouseWow;
    public SVGRenderer Pre2MouseOpen;
    public SVGRenderer Pre2MouseEat;
    public SVGRenderer Pre2MouseStick;

    public SVGRenderer Pre2Righteye;
    public SVGRenderer Pre2RighteyeClose;
    public SVGRenderer Pre2RighteyeSmile;
    public SVGRenderer Pre2RighteyeKya;
    public SVGRenderer Pre2RighteyeKira;
    public SVGRenderer Pre2RighteyeShock;
    public SVGRenderer Pre2RighteyeSad;
    public SVGRenderer Pre2Lefteye;
    public SVGRenderer Pre2LefteyeClose;
    public SVGRenderer Pre2LefteyeSmile;
    public SVGRenderer Pre2LefteyeKya;
    public SVGRenderer Pre2LefteyeKira;
    public SVGRenderer Pre2LefteyeShock;
    public SVGRenderer Pre2LefteyeSad;

    /// <summary>
    /// Start of the Pre3 set, driven only by Pre3change. Like the other sets it has twenty-six
    /// references: one nose, eleven mouths and seven per eye. A mouth branch touches eleven of
    /// them, an eye-variant branch seven, and a layout branch all twenty-six. Each one a chosen
    /// branch uses must be assigned in the Inspector before that branch runs.
    /// </summary>
    public SVGRenderer Pre3Nose;

    public SVGRenderer Pre3Mouse;
    public SVGRenderer Pre3MouseO;
    public SVGRenderer Pre3MouseSmile;
    public SVGRenderer Pre3MouseNico;
    public SVGRenderer Pre3MouseScared;
    public SVGRenderer Pre3MouseAngrry;
    public SVGRenderer Pre3MouseWorry;
    public SVGRenderer Pre3MouseWow;
    public SVGRenderer Pre3MouseOpen;
    public SVGRenderer Pre3MouseEat;
    public SVGRenderer Pre3MouseStick;

    public SVGRenderer Pre3Righteye;
    public SVGRenderer Pre3RighteyeClose;
    public SVGRenderer Pre3RighteyeSmile;
    public SVGRenderer Pre3RighteyeKya;
    public SVGRenderer Pre3RighteyeKira;
    public SVGRenderer Pre3RighteyeShock;
    public SVGRenderer Pre3RighteyeSad;
    public SVGRenderer Pre3Lefteye;
    public SVGRenderer Pre3LefteyeClose;
    public SVGRenderer Pre3LefteyeSmile;
    public SVGRenderer Pre3LefteyeKya;
    public SVGRenderer Pre3LefteyeKira;
    public SVGRenderer Pre3LefteyeShock;
    public SVGRenderer Pre3LefteyeSad;

    /// <summary>
    /// Action selector read by all four change methods and never written by this class, so it must
    /// be set elsewhere, for example in the Inspector. Matching uses exact, case-sensitive string
    /// equality against twenty-seven values: eleven mouth names, seven Righteye names, seven
    /// Lefteye names, RightSee and LeftSee. Any other value, null included, matches no branch, and
    /// the call returns without changing anything.
    /// </summary>
    public string type;

    /// <summary>
    /// Does not read type and changes no renderer. Any face change that follows is up to the
    /// Returnchange handler on tiyokobj, which receives this GameObject rather than the type
    /// string.
    /// </summary>
    public void Partschange()
    {
        // SendMessage runs Returnchange synchronously on every MonoBehaviour of tiyokobj that
        // defines it and passes this component's GameObject as the single argument. With the
        // default options Unity logs an error when no component there has such a method. tiyokobj
        // itself must be assigned, or the call throws before any message goes out.
        tiyokobj.SendMessage("Returnchange", this.gameObject);
    }

    /// <summary>
    /// Applies type to the unprefixed renderers. There are three kinds of branch. A mouth value
    /// sets alphas on the eleven mouths only. An eye value sets alphas on the seven renderers of
    /// one eye, and the plain Righteye or Lefteye value also re-centres the layout. RightSee and
    /// LeftSee set positions only. Only one branch runs per call because the tests form a single
    /// else-if chain.
    /// </summary>
    public void Tiyokochange()
    {
        // Tests run top to bottom and stop at the first match, so a mouth value needs at most
        // eleven comparisons and LeftSee, the last branch, needs twenty-seven. Every value is
        // distinct, so reordering the chain would not change which branch runs.
        if (type == "Mouse")
        {
            //口アクティブ化
            Mouse.color = new Color(1f, 1f, 1f, 1f);
            // The ten other mouths are written to alpha 0 rather than left alone, so the result
            // does not depend on the previous expression: going from MouseSmile back to Mouse
            // still hides MouseSmile. The colour stays white in every write, so alpha is the only
            // channel that differs between branches.
            MouseO.color = new Color(1f, 1f, 1f, 0f);
            MouseSmile.color = new Color(1f, 1f, 1f, 0f);
            MouseNico.color = new Color(1f, 1f, 1f, 0f);
            MouseScared.color = new Color(1f, 1f, 1f, 0f);
            MouseAngrry.color = new Color(1f, 1f, 1f, 0f);
            MouseWorry.color = new Color(1f, 1f, 1f, 0f);
            MouseWow.color = new Color(1f, 1f, 1f, 0f);
            MouseOpen.color = new Color(1f, 1f, 1f, 0f);
            MouseEat.color = new Color(1f, 1f, 1f, 0f);
            MouseStick.color = new Color(1f, 1f, 1f, 0f);
        }
        else if (type == "MouseO")
        {
            // MouseO repeats the same eleven writes with the opaque slot moved to MouseO. Every
            // mouth branch follows this pattern: one alpha 1 in its own slot and alpha 0 in the
            // other ten.
            Mouse.color = new Color(1f, 1f, 1f, 0f);
            MouseO.color = new Color(1f, 1f, 1f, 1f);
            MouseSmile.color = new Color(1f, 1f, 1f, 0f);
            MouseNico.color = new Color(1f, 1f, 1f, 0f);
            MouseScared.color = new Color(1f, 1f, 1f, 0f);
            MouseAngrry.color = new Color(1f, 1f, 1f, 0f);
            MouseWorry.color = new Color(1f, 1f, 1f, 0f);
            MouseWow.color = new Color(1f, 1f, 1f, 0f);
            MouseOpen.color = new Color(1f, 1f, 1f, 0f);
            MouseEat.color = new Color(1f, 1f, 1f, 0f);
            MouseStick.color = new Color(1f, 1f, 1f, 0f);
        }
        else if (type == "MouseSmile")
        {
            // Mouth branches write no eye alpha and no position. An eye variant or gaze shift set
            // by an earlier call survives a mouth change, and the new mouth appears wherever the
            // last layout branch put all eleven mouths.
            Mouse.color = new Color(1f, 1f, 1f, 0f);
            MouseO.color = new Color(1f, 1f, 1f, 0f);
            MouseSmile.color = new Color(1f, 1f, 1f, 1f);
            MouseNico.color = new Color(1f, 1f, 1f, 0f);
            MouseScared.color = new Color(1f, 1f, 1f, 0f);
            MouseAngrry.color = new Color(1f, 1f, 1f, 0f);
            MouseWorry.color = new Color(1f, 1f, 1f, 0f);
            MouseWow.color = new Color(1f, 1f, 1f, 0f);
            MouseOpen.color = new Color(1f, 1f, 1f, 0f);
            MouseEat.color = new Color(1f, 1f, 1f, 0f);
            MouseStick.color = new Color(1f, 1f, 1f, 0f);
        }
        else if (type == "MouseNico")
        {
            // The eleven writes target different renderers and nothing reads them back within the
            // call, so their order inside a branch has no effect on the final state.
            Mouse.color = new Color(1f, 1f, 1f, 0f);
            MouseO.color = new Color(1f, 1f, 1f, 0f);
            MouseSmile.color = new Color(1f, 1f, 1f, 0f);
            MouseNico.color = new Color(1f, 1f, 1f, 1f);
            MouseScared.color = new Color(1f, 1f, 1f, 0f);
            MouseAngrry.color = new Color(1f, 1f, 1f, 0f);
            MouseWorry.color = new Color(1f, 1f, 1f, 0f);
            MouseWow.color = new Color(1f, 1f, 1f, 0f);
            MouseOpen.color = new Color(1f, 1f, 1f, 0f);
            MouseEat.color = new Color(1f, 1f, 1f, 0f);
            MouseStick.color = new Color(1f, 1f, 1f, 0f);
        }
        else if (type == "MouseScared")
        {
            Mouse.color = new Color(1f, 1f, 1f, 0f);
            MouseO.color = new Color(1f, 1f, 1f, 0f);
            MouseSmile.color = new Color(1f, 1f, 1f, 0f);
            MouseNico.color = new Color(1f, 1f, 1f, 0f);
            MouseScared.color = new Color(1f, 1f, 1f, 1f);
            MouseAngrry.color = new Color(1f, 1f, 1f, 0f);
            MouseWorry.color = new Color(1f, 1f, 1f, 0f);
            MouseWow.color = new Color(1f, 1f, 1f, 0f);
            MouseOpen.color = new Color(1f, 1f, 1f, 0f);
            MouseEat.color = new Color(1f, 1f, 1f, 0f);
            MouseStick.color = new Color(1f, 1f, 1f, 0f);
        }
        else if (type == "MouseAngrry")
        {
            // The value is spelled MouseAngrry, matching the field name. A caller that sets type
            // to any other spelling reaches no branch and leaves the mouths as they were.
            Mouse.color = new Color(1f, 1f, 1f, 0f);
            MouseO.color = new Color(1f, 1f, 1f, 0f);
            MouseSmile.color = new Color(1f, 1f, 1f, 0f);
            MouseNico.color = new Color(1f, 1f, 1f, 0f);
            MouseScared.color = new Color(1f, 1f, 1f, 0f);
            MouseAngrry.color = new Color(1f, 1f, 1f, 1f);
            MouseWorry.color = new Color(1f, 1f, 1f, 0f);
            MouseWow.color = new Color(1f, 1f, 1f, 0f);
            MouseOpen.color = new Color(1f, 1f, 1f, 0f);
            MouseEat.color = new Color(1f, 1f, 1f, 0f);
            MouseStick.color = new Color(1f, 1f, 1f, 0f);
        }
        else if (type == "MouseWorry")
        {
            Mouse.color = new Color(1f, 1f, 1f, 0f);
            MouseO.color = new Color(1f, 1f, 1f, 0f);
            MouseSmile.color = new Color(1f, 1f, 1f, 0f);
            MouseNico.color = new Color(1f, 1f, 1f, 0f);
            MouseScared.color = new Color(1f, 1f, 1f, 0f);
            MouseAngrry.color = new Color(1f, 1f, 1f, 0f);
            MouseWorry.color = new Color(1f, 1f, 1f, 1f);
            MouseWow.color = new Color(1f, 1f, 1f, 0f);
            MouseOpen.color = new Color(1f, 1f, 1f, 0f);
            MouseEat.color = new Color(1f, 1f, 1f, 0f);
            MouseStick.color = new Color(1f, 1f, 1f, 0f);
        }
        else if (type == "MouseWow")
        {
            Mouse.color = new Color(1f, 1f, 1f, 0f);
            MouseO.color = new Color(1f, 1f, 1f, 0f);
            MouseSmile.color = new Color(1f, 1f, 1f, 0f);
            MouseNico.color = new Color(1f, 1f, 1f, 0f);
            MouseScared.color = new Color(1f, 1f, 1f, 0f);
            MouseAngrry.color = new Color(1f, 1f, 1f, 0f);
            MouseWorry.color = new Color(1f, 1f, 1f, 0f);
            MouseWow.color = new Color(1f, 1f, 1f, 1f);
            MouseOpen.color = new Color(1f, 1f, 1f, 0f);
            MouseEat.color = new Color(1f, 1f, 1f, 0f);
            MouseStick.color = new Color(1f, 1f, 1f, 0f);
        }
        else if (type == "MouseOpen")
        {
            // MouseOpen and MouseO are separate renderers with separate branches. Selecting one
            // hides the other like any other pair in the group.
            Mouse.color = new Color(1f, 1f, 1f, 0f);
            MouseO.color = new Color(1f, 1f, 1f, 0f);
            MouseSmile.color = new Color(1f, 1f, 1f, 0f);
            MouseNico.color = new Color(1f, 1f, 1f, 0f);
            MouseScared.color = new Color(1f, 1f, 1f, 0f);
            MouseAngrry.color = new Color(1f, 1f, 1f, 0f);
            MouseWorry.color = new Color(1f, 1f, 1f, 0f);
            MouseWow.color = new Color(1f, 1f, 1f, 0f);
            MouseOpen.color = new Color(1f, 1f, 1f, 1f);
            MouseEat.color = new Color(1f, 1f, 1f, 0f);
            MouseStick.color = new Color(1f, 1f, 1f, 0f);
        }
        else if (type == "MouseEat")
        {
            Mouse.color = new Color(1f, 1f, 1f, 0f);
            MouseO.color = new Color(1f, 1f, 1f, 0f);
            MouseSmile.color = new Color(1f, 1f, 1f, 0f);
            MouseNico.color = new Color(1f, 1f, 1f, 0f);
            MouseScared.color = new Color(1f, 1f, 1f, 0f);
            MouseAngrry.color = new Color(1f, 1f, 1f, 0f);
            MouseWorry.color = new Color(1f, 1f, 1f, 0f);
            MouseWow.color = new Color(1f, 1f, 1f, 0f);
            MouseOpen.color = new Color(1f, 1f, 1f, 0f);
            MouseEat.color = new Color(1f, 1f, 1f, 1f);
            MouseStick.color = new Color(1f, 1f, 1f, 0f);
        }
        else if (type == "MouseStick")
        {
            // MouseStick is the last mouth branch. After it the chain tests only eye and layout
            // values, so an unknown mouth-like string falls through every test and the call does
            // nothing.
            Mouse.color = new Color(1f, 1f, 1f, 0f);
            MouseO.color = new Color(1f, 1f, 1f, 0f);
            MouseSmile.color = new Color(1f, 1f, 1f, 0f);
            MouseNico.color = new Color(1f, 1f, 1f, 0f);
            MouseScared.color = new Color(1f, 1f, 1f, 0f);
            MouseAngrry.color = new Color(1f, 1f, 1f, 0f);
            MouseWorry.color = new Color(1f, 1f, 1f, 0f);
            MouseWow.color = new Color(1f, 1f, 1f, 0f);
            MouseOpen.color = new Color(1f, 1f, 1f, 0f);
            MouseEat.color = new Color(1f, 1f, 1f, 0f);
            MouseStick.color = new Color(1f, 1f, 1f, 1f);
        }
        else if (type == "Righteye")
        {
            // Righteye is the only right-eye value that does two jobs: it shows the default right
            // eye and then re-centres the whole face. RighteyeClose and the other right-eye
            // variants change alpha only, so after RightSee they keep the shifted positions until
            // Righteye, Lefteye or LeftSee runs.
            Righteye.color = new Color(1f, 1f, 1f, 1f);
            RighteyeClose.color = new Color(1f, 1f, 1f, 0f);
            RighteyeSmile.color = new Color(1f, 1f, 1f, 0f);
            RighteyeKya.color = new Color(1f, 1f, 1f, 0f);
            RighteyeKira.color = new Color(1f, 1f, 1f, 0f);
            RighteyeShock.color = new Color(1f, 1f, 1f, 0f);
            RighteyeSad.color = new Color(1f, 1f, 1f, 0f);

            // Centred layout: nose and mouths at x 0, right eyes at x -1.872, left eyes at x
            // 1.872. Every position is absolute, not an offset, so this undoes an earlier RightSee
            // or LeftSee in one step. Assigning a Vector2 to localPosition sets z to 0, so any z
            // offset on these transforms is lost.
            Nose.transform.localPosition = new Vector2(0f, 1.076f);
            // Every mouth variant gets the same position, the hidden ones included. Whichever
            // mouth a later call makes opaque therefore appears in the current layout without a
            // move of its own.
            Mouse.transform.localPosition = new Vector2(0f, 0.551f);
            MouseO.transform.localPosition = new Vector2(0f, 0.551f);
            MouseSmile.transform.localPosition = new Vector2(0f, 0.551f);
            MouseNico.transform.localPosition = new Vector2(0f, 0.551f);
            MouseScared.transform.localPosition = new Vector2(0f, 0.551f);
            MouseAngrry.transform.localPosition = new Vector2(0f, 0.551f);
            MouseWorry.transform.localPosition = new Vector2(0f, 0.551f);
            MouseWow.transform.localPosition = new Vector2(0f, 0.551f);
            MouseOpen.transform.localPosition = new Vector2(0f, 0.551f);
            MouseEat.transform.localPosition = new Vector2(0f, 0.551f);
            MouseStick.transform.localPosition = new Vector2(0f, 0.551f);
            // The right-eye variants share one x but differ in y. The default eye, Kira and Shock
            // sit at y 1.416, Smile at 1.390, Kya at 1.319, and Close and Sad at 1.217. These y
            // values are the same in all three layouts, so only x carries the sideways shift.
            Righteye.transform.localPosition = new Vector2(-1.872f, 1.416f);
            RighteyeClose.transform.localPosition = new Vector2(-1.872f, 1.217f);
            RighteyeSmile.transform.localPosition = new Vector2(-1.872f, 1.390f);
            RighteyeKya.transform.localPosition = new Vector2(-1.872f, 1.319f);
            RighteyeKira.transform.localPosition = new Vector2(-1.872f, 1.416f);
            RighteyeShock.transform.localPosition = new Vector2(-1.872f, 1.416f);
            RighteyeSad.transform.localPosition = new Vector2(-1.872f, 1.217f);
            // Left-eye positions are written here although this branch changes only right-eye
            // alphas, because the re-centring covers the whole face. A left eye moved by RightSee
            // is pulled back to x 1.872 as well.
            Lefteye.transform.localPosition = new Vector2(1.872f, 1.416f);
            LefteyeClose.transform.localPosition = new Vector2(1.872f, 1.217f);
            LefteyeSmile.transform.localPosition = new Vector2(1.872f, 1.390f);
            LefteyeKya.transform.localPosition = new Vector2(1.872f, 1.319f);
            LefteyeKira.transform.localPosition = new Vector2(1.872f, 1.416f);
            LefteyeShock.transform.localPosition = new Vector2(1.872f, 1.416f);
            LefteyeSad.transform.localPosition = new Vector2(1.872f, 1.217f);
        }

        else if (type == "RighteyeClose")
        {
            // RighteyeClose and the five right-eye branches after it touch only the seven
            // right-eye alphas. Positions, mouths and the left eye keep whatever earlier calls
            // set.
            Righteye.color = new Color(1f, 1f, 1f, 0f);
            RighteyeClose.color = new Color(1f, 1f, 1f, 1f);
            RighteyeSmile.color = new Color(1f, 1f, 1f, 0f);
            RighteyeKya.color = new Color(1f, 1f, 1f, 0f);
            RighteyeKira.color = new Color(1f, 1f, 1f, 0f);
            RighteyeShock.color = new Color(1f, 1f, 1f, 0f);
            RighteyeSad.color = new Color(1f, 1f, 1f, 0f);
        }

        else if (type == "RighteyeSmile")
        {
            Righteye.color = new Color(1f, 1f, 1f, 0f);
            RighteyeClose.color = new Color(1f, 1f, 1f, 0f);
            RighteyeSmile.color = new Color(1f, 1f, 1f, 1f);
            RighteyeKya.color = new Color(1f, 1f, 1f, 0f);
            RighteyeKira.color = new Color(1f, 1f, 1f, 0f);
            RighteyeShock.color = new Color(1f, 1f, 1f, 0f);
            RighteyeSad.color = new Color(1f, 1f, 1f, 0f);
        }

        else if (type == "RighteyeKya")
        {
            Righteye.color = new Color(1f, 1f, 1f, 0f);
            RighteyeClose.color = new Color(1f, 1f, 1f, 0f);
            RighteyeSmile.color = new Color(1f, 1f, 1f, 0f);
            RighteyeKya.color = new Color(1f, 1f, 1f, 1f);
            RighteyeKira.color = new Color(1f, 1f, 1f, 0f);
            RighteyeShock.color = new Color(1f, 1f, 1f, 0f);
            RighteyeSad.color = new Color(1f, 1f, 1f, 0f);
        }

        else if (type == "RighteyeKira")
        {
            // Kira shares y 1.416 with the default right eye, so switching between them changes
            // only which renderer is opaque, not where the eye sits.
            Righteye.color = new Color(1f, 1f, 1f, 0f);
            RighteyeClose.color = new Color(1f, 1f, 1f, 0f);
            RighteyeSmile.color = new Color(1f, 1f, 1f, 0f);
            RighteyeKya.color = new Color(1f, 1f, 1f, 0f);
            RighteyeKira.color = new Color(1f, 1f, 1f, 1f);
            RighteyeShock.color = new Color(1f, 1f, 1f, 0f);
            RighteyeSad.color = new Color(1f, 1f, 1f, 0f);
        }

        else if (type == "RighteyeShock")
        {
            Righteye.color = new Color(1f, 1f, 1f, 0f);
            RighteyeClose.color = new Color(1f, 1f, 1f, 0f);
            RighteyeSmile.color = new Color(1f, 1f, 1f, 0f);
            RighteyeKya.color = new Color(1f, 1f, 1f, 0f);
            RighteyeKira.color = new Color(1f, 1f, 1f, 0f);
            RighteyeShock.color = new Color(1f, 1f, 1f, 1f);
            RighteyeSad.color = new Color(1f, 1f, 1f, 0f);
        }

        else if (type == "RighteyeSad")
        {
            // Sad sits at the same y as Close, 1.217, in every layout. The two differ only in
            // which graphic is opaque.
            Righteye.color = new Color(1f, 1f, 1f, 0f);
            RighteyeClose.color = new Color(1f, 1f, 1f, 0f);
            RighteyeSmile.color = new Color(1f, 1f, 1f, 0f);
            RighteyeKya.color = new Color(1f, 1f, 1f, 0f);
            RighteyeKira.color = new Color(1f, 1f, 1f, 0f);
            RighteyeShock.color = new Color(1f, 1f, 1f, 0f);
            RighteyeSad.color = new Color(1f, 1f, 1f, 1f);
        }

        else if (type == "RightSee")
        {
            // RightSee moves every part 0.2 units toward negative x from the centred layout. The
            // nose and mouths go from 0 to -0.2, the right eyes from -1.872 to -2.072, and the
            // left eyes from 1.872 to 1.672. It writes no alpha, so the current expression is kept
            // while the layout moves.
            Nose.transform.localPosition = new Vector2(-0.2f, 1.076f);
            Mouse.transform.localPosition = new Vector2(-0.2f, 0.551f);
            MouseO.transform.localPosition = new Vector2(-0.2f, 0.551f);
            MouseSmile.transform.localPosition = new Vector2(-0.2f, 0.551f);
            MouseNico.transform.localPosition = new Vector2(-0.2f, 0.551f);
            MouseScared.transform.localPosition = new Vector2(-0.2f, 0.551f);
            MouseAngrry.transform.localPosition = new Vector2(-0.2f, 0.551f);
            MouseWorry.transform.localPosition = new Vector2(-0.2f, 0.551f);
            MouseWow.transform.localPosition = new Vector2(-0.2f, 0.551f);
            MouseOpen.transform.localPosition = new Vector2(-0.2f, 0.551f);
            MouseEat.transform.localPosition = new Vector2(-0.2f, 0.551f);
            MouseStick.transform.localPosition = new Vector2(-0.2f, 0.551f);
            // Right-eye x is -1.872 - 0.2 = -2.072. Each variant keeps the y it has in the centred
            // layout, so the vertical offsets between variants are the same whatever the gaze.
            Righteye.transform.localPosition = new Vector2(-2.072f, 1.416f);
            RighteyeClose.transform.localPosition = new Vector2(-2.072f, 1.217f);
            RighteyeSmile.transform.localPosition = new Vector2(-2.072f, 1.390f);
            RighteyeKya.transform.localPosition = new Vector2(-2.072f, 1.319f);
            RighteyeKira.transform.localPosition = new Vector2(-2.072f, 1.416f);
            RighteyeShock.transform.localPosition = new Vector2(-2.072f, 1.416f);
            RighteyeSad.transform.localPosition = new Vector2(-2.072f, 1.217f);
            // Left-eye x is 1.872 - 0.2 = 1.672. Both eyes move the same way, so the gap between
            // them stays 1.672 - (-2.072) = 3.744, the same as 1.872 + 1.872 in the centred
            // layout.
            Lefteye.transform.localPosition = new Vector2(1.672f, 1.416f);
            LefteyeClose.transform.localPosition = new Vector2(1.672f, 1.217f);
            LefteyeSmile.transform.localPosition = new Vector2(1.672f, 1.390f);
            LefteyeKya.transform.localPosition = new Vector2(1.672f, 1.319f);
            LefteyeKira.transform.localPosition = new Vector2(1.672f, 1.416f);
            LefteyeShock.transform.localPosition = new Vector2(1.672f, 1.416f);
            LefteyeSad.transform.localPosition = new Vector2(1.672f, 1.217f);
        }

        else if (type == "Lefteye")
        {
            // Lefteye mirrors Righteye. It shows the default left eye, hides the other six
            // left-eye variants and resets the whole layout with the same coordinates, so either
            // default eye value cancels a gaze shift.
            Lefteye.color = new Color(1f, 1f, 1f, 1f);
            LefteyeClose.color = new Color(1f, 1f, 1f, 0f);
            LefteyeSmile.color = new Color(1f, 1f, 1f, 0f);
            LefteyeKya.color = new Color(1f, 1f, 1f, 0f);
            LefteyeKira.color = new Color(1f, 1f, 1f, 0f);
            LefteyeShock.color = new Color(1f, 1f, 1f, 0f);
            LefteyeSad.color = new Color(1f, 1f, 1f, 0f);

            // These twenty-six position writes are identical to those in the Righteye branch. A
            // change to the centred layout has to be made in both branches of each of the four
            // methods, eight places in all.
            Nose.transform.localPosition = new Vector2(0f, 1.076f);
            Mouse.transform.localPosition = new Vector2(0f, 0.551f);
            MouseO.transform.localPosition = new Vector2(0f, 0.551f);
            MouseSmile.transform.localPosition = new Vector2(0f, 0.551f);
            MouseNico.transform.localPosition = new Vector2(0f, 0.551f);
            MouseScared.transform.localPosition = new Vector2(0f, 0.551f);
            MouseAngrry.transform.localPosition = new Vector2(0f, 0.551f);
            MouseWorry.transform.localPosition = new Vector2(0f, 0.551f);
            MouseWow.transform.localPosition = new Vector2(0f, 0.551f);
            MouseOpen.transform.localPosition = new Vector2(0f, 0.551f);
            MouseEat.transform.localPosition = new Vector2(0f, 0.551f);
            MouseStick.transform.localPosition = new Vector2(0f, 0.551f);
            Righteye.transform.localPosition = new Vector2(-1.872f, 1.416f);
            RighteyeClose.transform.localPosition = new Vector2(-1.872f, 1.217f);
            RighteyeSmile.transform.localPosition = new Vector2(-1.872f, 1.390f);
            RighteyeKya.transform.localPosition = new Vector2(-1.872f, 1.319f);
            RighteyeKira.transform.localPosition = new Vector2(-1.872f, 1.416f);
            RighteyeShock.transform.localPosition = new Vector2(-1.872f, 1.416f);
            RighteyeSad.transform.localPosition = new Vector2(-1.872f, 1.217f);
            Lefteye.transform.localPosition = new Vector2(1.872f, 1.416f);
            LefteyeClose.transform.localPosition = new Vector2(1.872f, 1.217f);
            LefteyeSmile.transform.localPosition = new Vector2(1.872f, 1.390f);
            LefteyeKya.transform.localPosition = new Vector2(1.872f, 1.319f);
            LefteyeKira.transform.localPosition = new Vector2(1.872f, 1.416f);
            LefteyeShock.transform.localPosition = new Vector2(1.872f, 1.416f);
            LefteyeSad.transform.localPosition = new Vector2(1.872f, 1.217f);
        }

        else if (type == "LefteyeClose")
        {
            // LefteyeClose through LefteyeSad change alpha only, on the left eye only, with the
            // same one-of-seven rule as the right eye. The right eye and all positions are left as
            // they were.
            Lefteye.color = new Color(1f, 1f, 1f, 0f);
            LefteyeClose.color = new Color(1f, 1f, 1f, 1f);
            LefteyeSmile.color = new Color(1f, 1f, 1f, 0f);
            LefteyeKya.color = new Color(1f, 1f, 1f, 0f);
            LefteyeKira.color = new Color(1f, 1f, 1f, 0f);
            LefteyeShock.color = new Color(1f, 1f, 1f, 0f);
            LefteyeSad.color = new Color(1f, 1f, 1f, 0f);
        }

        else if (type == "LefteyeSmile")
        {
            Lefteye.color = new Color(1f, 1f, 1f, 0f);
            LefteyeClose.color = new Color(1f, 1f, 1f, 0f);
            LefteyeSmile.color = new Color(1f, 1f, 1f, 1f);
            LefteyeKya.color = new Color(1f, 1f, 1f, 0f);
            LefteyeKira.color = new Color(1f, 1f, 1f, 0f);
            LefteyeShock.color = new Color(1f, 1f, 1f, 0f);
            LefteyeSad.color = new Color(1f, 1f, 1f, 0f);
        }

        else if (type == "LefteyeKya")
        {
            Lefteye.color = new Color(1f, 1f, 1f, 0f);
            LefteyeClose.color = new Color(1f, 1f, 1f, 0f);
            LefteyeSmile.color = new Color(1f, 1f, 1f, 0f);
            LefteyeKya.color = new Color(1f, 1f, 1f, 1f);
            LefteyeKira.color = new Color(1f, 1f, 1f, 0f);
            LefteyeShock.color = new Color(1f, 1f, 1f, 0f);
            LefteyeSad.color = new Color(1f, 1f, 1f, 0f);
        }

        else if (type == "LefteyeKira")
        {
            Lefteye.color = new Color(1f, 1f, 1f, 0f);
            LefteyeClose.color = new Color(1f, 1f, 1f, 0f);
            LefteyeSmile.color = new Color(1f, 1f, 1f, 0f);
            LefteyeKya.color = new Color(1f, 1f, 1f, 0f);
            LefteyeKira.color = new Color(1f, 1f, 1f, 1f);
            LefteyeShock.color = new Color(1f, 1f, 1f, 0f);
            LefteyeSad.color = new Color(1f, 1f, 1f, 0f);
        }

        else if (type == "LefteyeShock")
        {
            Lefteye.color = new Color(1f, 1f, 1f, 0f);
            LefteyeClose.color = new Color(1f, 1f, 1f, 0f);
            LefteyeSmile.color = new Color(1f, 1f, 1f, 0f);
            LefteyeKya.color = new Color(1f, 1f, 1f, 0f);
            LefteyeKira.color = new Color(1f, 1f, 1f, 0f);
            LefteyeShock.color = new Color(1f, 1f, 1f, 1f);
            LefteyeSad.color = new Color(1f, 1f, 1f, 0f);
        }

        else if (type == "LefteyeSad")
        {
            Lefteye.color = new Color(1f, 1f, 1f, 0f);
            LefteyeClose.color = new Color(1f, 1f, 1f, 0f);
            LefteyeSmile.color = new Color(1f, 1f, 1f, 0f);
            LefteyeKya.color = new Color(1f, 1f, 1f, 0f);
            LefteyeKira.color = new Color(1f, 1f, 1f, 0f);
            LefteyeShock.color = new Color(1f, 1f, 1f, 0f);
            LefteyeSad.color = new Color(1f, 1f, 1f, 1f);
        }

        else if (type == "LeftSee")
        {
            // LeftSee is RightSee with the sign of the 0.2 shift flipped. The nose and mouths go
            // to 0.2, the right eyes to -1.872 + 0.2 = -1.672, and the left eyes to 1.872 + 0.2 =
            // 2.072. LeftSee straight after RightSee lands at +0.2, not at 0, because the
            // positions are absolute.
            Nose.transform.localPosition = new Vector2(0.2f, 1.076f);
            Mouse.transform.localPosition = new Vector2(0.2f, 0.551f);
            MouseO.transform.localPosition = new Vector2(0.2f, 0.551f);
            MouseSmile.transform.localPosition = new Vector2(0.2f, 0.551f);
            MouseNico.transform.localPosition = new Vector2(0.2f, 0.551f);
            MouseScared.transform.localPosition = new Vector2(0.2f, 0.551f);
            MouseAngrry.transform.localPosition = new Vector2(0.2f, 0.551f);
            MouseWorry.transform.localPosition = new Vector2(0.2f, 0.551f);
            MouseWow.transform.localPosition = new Vector2(0.2f, 0.551f);
            MouseOpen.transform.localPosition = new Vector2(0.2f, 0.551f);
            MouseEat.transform.localPosition = new Vector2(0.2f, 0.551f);
            MouseStick.transform.localPosition = new Vector2(0.2f, 0.551f);
            // Here the right eyes move toward x 0 while the left eyes move away from it, the
            // reverse of RightSee. The 3.744 gap between the eyes is unchanged.
            Righteye.transform.localPosition = new Vector2(-1.672f, 1.416f);
            RighteyeClose.transform.localPosition = new Vector2(-1.672f, 1.217f);
            RighteyeSmile.transform.localPosition = new Vector2(-1.672f, 1.390f);
            RighteyeKya.transform.localPosition = new Vector2(-1.672f, 1.319f);
            RighteyeKira.transform.localPosition = new Vector2(-1.672f, 1.416f);
            RighteyeShock.transform.localPosition = new Vector2(-1.672f, 1.416f);
            RighteyeSad.transform.localPosition = new Vector2(-1.672f, 1.217f);
            Lefteye.transform.localPosition = new Vector2(2.072f, 1.416f);
            LefteyeClose.transform.localPosition = new Vector2(2.072f, 1.217f);
            LefteyeSmile.transform.localPosition = new Vector2(2.072f, 1.390f);
            LefteyeKya.transform.localPosition = new Vector2(2.072f, 1.319f);
            LefteyeKira.transform.localPosition = new Vector2(2.072f, 1.416f);
            LefteyeShock.transform.localPosition = new Vector2(2.072f, 1.416f);
            LefteyeSad.transform.localPosition = new Vector2(2.072f, 1.217f);
        }
    }

    /// <summary>
    /// Runs the same logic as Tiyokochange on the Pre1 renderers, with the same type values, chain
    /// order and coordinates. type is the only field it shares with the other methods, so the
    /// method called picks the set and type picks what happens to it.
    /// </summary>
    public void Pre1change()
    {
        // A mouth value here changes only the Pre1 mouths. With type MouseSmile, calling
        // Pre1change alone leaves the unprefixed mouths as they were; calling both Tiyokochange
        // and Pre1change makes both sets smile.
        if (type == "Mouse")
        {
            //口アクティブ化
            Pre1Mouse.color = new Color(1f, 1f, 1f, 1f);
            // As in the unprefixed branch, all ten non-selected Pre1 mouths are forced to alpha 0,
            // so the Pre1 mouth shown after the call depends only on type.
            Pre1MouseO.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseNico.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseScared.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseAngrry.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseWorry.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseWow.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseOpen.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseEat.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseStick.color = new Color(1f, 1f, 1f, 0f);
        }
        else if (type == "MouseO")
        {
            Pre1Mouse.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseO.color = new Color(1f, 1f, 1f, 1f);
            Pre1MouseSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseNico.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseScared.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseAngrry.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseWorry.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseWow.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseOpen.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseEat.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseStick.color = new Color(1f, 1f, 1f, 0f);
        }
        else if (type == "MouseSmile")
        {
            Pre1Mouse.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseO.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseSmile.color = new Color(1f, 1f, 1f, 1f);
            Pre1MouseNico.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseScared.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseAngrry.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseWorry.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseWow.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseOpen.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseEat.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseStick.color = new Color(1f, 1f, 1f, 0f);
        }
        else if (type == "MouseNico")
        {
            // MouseNico makes the fourth Pre1 mouth slot opaque. Like every Pre1 mouth branch, it
            // leaves the Pre1 nose, eyes and positions untouched.
            Pre1Mouse.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseO.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseNico.color = new Color(1f, 1f, 1f, 1f);
            Pre1MouseScared.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseAngrry.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseWorry.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseWow.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseOpen.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseEat.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseStick.color = new Color(1f, 1f, 1f, 0f);
        }
        else if (type == "MouseScared")
        {
            Pre1Mouse.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseO.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseNico.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseScared.color = new Color(1f, 1f, 1f, 1f);
            Pre1MouseAngrry.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseWorry.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseWow.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseOpen.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseEat.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseStick.color = new Color(1f, 1f, 1f, 0f);
        }
        else if (type == "MouseAngrry")
        {
            Pre1Mouse.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseO.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseNico.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseScared.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseAngrry.color = new Color(1f, 1f, 1f, 1f);
            Pre1MouseWorry.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseWow.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseOpen.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseEat.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseStick.color = new Color(1f, 1f, 1f, 0f);
        }
        else if (type == "MouseWorry")
        {
            Pre1Mouse.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseO.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseNico.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseScared.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseAngrry.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseWorry.color = new Color(1f, 1f, 1f, 1f);
            Pre1MouseWow.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseOpen.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseEat.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseStick.color = new Color(1f, 1f, 1f, 0f);
        }
        else if (type == "MouseWow")
        {
            Pre1Mouse.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseO.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseNico.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseScared.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseAngrry.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseWorry.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseWow.color = new Color(1f, 1f, 1f, 1f);
            Pre1MouseOpen.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseEat.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseStick.color = new Color(1f, 1f, 1f, 0f);
        }
        else if (type == "MouseOpen")
        {
            Pre1Mouse.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseO.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseNico.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseScared.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseAngrry.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseWorry.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseWow.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseOpen.color = new Color(1f, 1f, 1f, 1f);
            Pre1MouseEat.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseStick.color = new Color(1f, 1f, 1f, 0f);
        }
        else if (type == "MouseEat")
        {
            Pre1Mouse.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseO.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseNico.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseScared.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseAngrry.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseWorry.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseWow.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseOpen.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseEat.color = new Color(1f, 1f, 1f, 1f);
            Pre1MouseStick.color = new Color(1f, 1f, 1f, 0f);
        }
        else if (type == "MouseStick")
        {
            Pre1Mouse.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseO.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseNico.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseScared.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseAngrry.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseWorry.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseWow.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseOpen.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseEat.color = new Color(1f, 1f, 1f, 0f);
            Pre1MouseStick.color = new Color(1f, 1f, 1f, 1f);
        }
        else if (type == "Righteye")
        {
            // Pre1 default right eye: seven alpha writes, then the Pre1 layout reset. The alphas
            // come first, so if a later Pre1 reference is unassigned, the exception from that
            // access stops the method with the eye already switched but the layout not yet reset.
            Pre1Righteye.color = new Color(1f, 1f, 1f, 1f);
            Pre1RighteyeClose.color = new Color(1f, 1f, 1f, 0f);
            Pre1RighteyeSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre1RighteyeKya.color = new Color(1f, 1f, 1f, 0f);
            Pre1RighteyeKira.color = new Color(1f, 1f, 1f, 0f);
            Pre1RighteyeShock.color = new Color(1f, 1f, 1f, 0f);
            Pre1RighteyeSad.color = new Color(1f, 1f, 1f, 0f);

            // Same centred coordinates as the unprefixed reset: Pre1 nose and mouths at x 0, Pre1
            // right eyes at x -1.872, Pre1 left eyes at x 1.872, with z set to 0 by the Vector2
            // assignment.
            Pre1Nose.transform.localPosition = new Vector2(0f, 1.076f);
            Pre1Mouse.transform.localPosition = new Vector2(0f, 0.551f);
            Pre1MouseO.transform.localPosition = new Vector2(0f, 0.551f);
            Pre1MouseSmile.transform.localPosition = new Vector2(0f, 0.551f);
            Pre1MouseNico.transform.localPosition = new Vector2(0f, 0.551f);
            Pre1MouseScared.transform.localPosition = new Vector2(0f, 0.551f);
            Pre1MouseAngrry.transform.localPosition = new Vector2(0f, 0.551f);
            Pre1MouseWorry.transform.localPosition = new Vector2(0f, 0.551f);
            Pre1MouseWow.transform.localPosition = new Vector2(0f, 0.551f);
            Pre1MouseOpen.transform.localPosition = new Vector2(0f, 0.551f);
            Pre1MouseEat.transform.localPosition = new Vector2(0f, 0.551f);
            Pre1MouseStick.transform.localPosition = new Vector2(0f, 0.551f);
            // The Pre1 eye y values repeat the unprefixed ones: 1.416 for the default, Kira and
            // Shock; 1.390 for Smile; 1.319 for Kya; 1.217 for Close and Sad.
            Pre1Righteye.transform.localPosition = new Vector2(-1.872f, 1.416f);
            Pre1RighteyeClose.transform.localPosition = new Vector2(-1.872f, 1.217f);
            Pre1RighteyeSmile.transform.localPosition = new Vector2(-1.872f, 1.390f);
            Pre1RighteyeKya.transform.localPosition = new Vector2(-1.872f, 1.319f);
            Pre1RighteyeKira.transform.localPosition = new Vector2(-1.872f, 1.416f);
            Pre1RighteyeShock.transform.localPosition = new Vector2(-1.872f, 1.416f);
            Pre1RighteyeSad.transform.localPosition = new Vector2(-1.872f, 1.217f);
            // The Pre1 left eye is re-positioned here although its alphas are not written, so a
            // Pre1 left eye moved by an earlier RightSee or LeftSee returns to x 1.872.
            Pre1Lefteye.transform.localPosition = new Vector2(1.872f, 1.416f);
            Pre1LefteyeClose.transform.localPosition = new Vector2(1.872f, 1.217f);
            Pre1LefteyeSmile.transform.localPosition = new Vector2(1.872f, 1.390f);
            Pre1LefteyeKya.transform.localPosition = new Vector2(1.872f, 1.319f);
            Pre1LefteyeKira.transform.localPosition = new Vector2(1.872f, 1.416f);
            Pre1LefteyeShock.transform.localPosition = new Vector2(1.872f, 1.416f);
            Pre1LefteyeSad.transform.localPosition = new Vector2(1.872f, 1.217f);
        }

        else if (type == "RighteyeClose")
        {
            // Trace of RightSee then RighteyeClose on Pre1: the first call leaves
            // Pre1RighteyeClose at (-2.072, 1.217). The second writes no position, so the closed
            // right eye appears there, still shifted.
            Pre1Righteye.color = new Color(1f, 1f, 1f, 0f);
            Pre1RighteyeClose.color = new Color(1f, 1f, 1f, 1f);
            Pre1RighteyeSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre1RighteyeKya.color = new Color(1f, 1f, 1f, 0f);
            Pre1RighteyeKira.color = new Color(1f, 1f, 1f, 0f);
            Pre1RighteyeShock.color = new Color(1f, 1f, 1f, 0f);
            Pre1RighteyeSad.color = new Color(1f, 1f, 1f, 0f);
        }

        else if (type == "RighteyeSmile")
        {
            Pre1Righteye.color = new Color(1f, 1f, 1f, 0f);
            Pre1RighteyeClose.color = new Color(1f, 1f, 1f, 0f);
            Pre1RighteyeSmile.color = new Color(1f, 1f, 1f, 1f);
            Pre1RighteyeKya.color = new Color(1f, 1f, 1f, 0f);
            Pre1RighteyeKira.color = new Color(1f, 1f, 1f, 0f);
            Pre1RighteyeShock.color = new Color(1f, 1f, 1f, 0f);
            Pre1RighteyeSad.color = new Color(1f, 1f, 1f, 0f);
        }

        else if (type == "RighteyeKya")
        {
            Pre1Righteye.color = new Color(1f, 1f, 1f, 0f);
            Pre1RighteyeClose.color = new Color(1f, 1f, 1f, 0f);
            Pre1RighteyeSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre1RighteyeKya.color = new Color(1f, 1f, 1f, 1f);
            Pre1RighteyeKira.color = new Color(1f, 1f, 1f, 0f);
            Pre1RighteyeShock.color = new Color(1f, 1f, 1f, 0f);
            Pre1RighteyeSad.color = new Color(1f, 1f, 1f, 0f);
        }

        else if (type == "RighteyeKira")
        {
            Pre1Righteye.color = new Color(1f, 1f, 1f, 0f);
            Pre1RighteyeClose.color = new Color(1f, 1f, 1f, 0f);
            Pre1RighteyeSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre1RighteyeKya.color = new Color(1f, 1f, 1f, 0f);
            Pre1RighteyeKira.color = new Color(1f, 1f, 1f, 1f);
            Pre1RighteyeShock.color = new Color(1f, 1f, 1f, 0f);
            Pre1RighteyeSad.color = new Color(1f, 1f, 1f, 0f);
        }

        else if (type == "RighteyeShock")
        {
            Pre1Righteye.color = new Color(1f, 1f, 1f, 0f);
            Pre1RighteyeClose.color = new Color(1f, 1f, 1f, 0f);
            Pre1RighteyeSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre1RighteyeKya.color = new Color(1f, 1f, 1f, 0f);
            Pre1RighteyeKira.color = new Color(1f, 1f, 1f, 0f);
            Pre1RighteyeShock.color = new Color(1f, 1f, 1f, 1f);
            Pre1RighteyeSad.color = new Color(1f, 1f, 1f, 0f);
        }

        else if (type == "RighteyeSad")
        {
            Pre1Righteye.color = new Color(1f, 1f, 1f, 0f);
            Pre1RighteyeClose.color = new Color(1f, 1f, 1f, 0f);
            Pre1RighteyeSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre1RighteyeKya.color = new Color(1f, 1f, 1f, 0f);
            Pre1RighteyeKira.color = new Color(1f, 1f, 1f, 0f);
            Pre1RighteyeShock.color = new Color(1f, 1f, 1f, 0f);
            Pre1RighteyeSad.color = new Color(1f, 1f, 1f, 1f);
        }

        else if (type == "RightSee")
        {
            // RightSee for Pre1: every Pre1 part moves 0.2 toward negative x. Only the Pre1 set
            // moves, so the unprefixed face can stay centred while the Pre1 face is shifted.
            Pre1Nose.transform.localPosition = new Vector2(-0.2f, 1.076f);
            Pre1Mouse.transform.localPosition = new Vector2(-0.2f, 0.551f);
            Pre1MouseO.transform.localPosition = new Vector2(-0.2f, 0.551f);
            Pre1MouseSmile.transform.localPosition = new Vector2(-0.2f, 0.551f);
            Pre1MouseNico.transform.localPosition = new Vector2(-0.2f, 0.551f);
            Pre1MouseScared.transform.localPosition = new Vector2(-0.2f, 0.551f);
            Pre1MouseAngrry.transform.localPosition = new Vector2(-0.2f, 0.551f);
            Pre1MouseWorry.transform.localPosition = new Vector2(-0.2f, 0.551f);
            Pre1MouseWow.transform.localPosition = new Vector2(-0.2f, 0.551f);
            Pre1MouseOpen.transform.localPosition = new Vector2(-0.2f, 0.551f);
            Pre1MouseEat.transform.localPosition = new Vector2(-0.2f, 0.551f);
            Pre1MouseStick.transform.localPosition = new Vector2(-0.2f, 0.551f);
            // Pre1 right eyes at x -2.072, which is the centred -1.872 minus 0.2. The y values are
            // unchanged from the centred layout.
            Pre1Righteye.transform.localPosition = new Vector2(-2.072f, 1.416f);
            Pre1RighteyeClose.transform.localPosition = new Vector2(-2.072f, 1.217f);
            Pre1RighteyeSmile.transform.localPosition = new Vector2(-2.072f, 1.390f);
            Pre1RighteyeKya.transform.localPosition = new Vector2(-2.072f, 1.319f);
            Pre1RighteyeKira.transform.localPosition = new Vector2(-2.072f, 1.416f);
            Pre1RighteyeShock.transform.localPosition = new Vector2(-2.072f, 1.416f);
            Pre1RighteyeSad.transform.localPosition = new Vector2(-2.072f, 1.217f);
            // Pre1 left eyes at x 1.672, which is the centred 1.872 minus 0.2. Both Pre1 eyes move
            // the same direction, as in the unprefixed set.
            Pre1Lefteye.transform.localPosition = new Vector2(1.672f, 1.416f);
            Pre1LefteyeClose.transform.localPosition = new Vector2(1.672f, 1.217f);
            Pre1LefteyeSmile.transform.localPosition = new Vector2(1.672f, 1.390f);
            Pre1LefteyeKya.transform.localPosition = new Vector2(1.672f, 1.319f);
            Pre1LefteyeKira.transform.localPosition = new Vector2(1.672f, 1.416f);
            Pre1LefteyeShock.transform.localPosition = new Vector2(1.672f, 1.416f);
            Pre1LefteyeSad.transform.localPosition = new Vector2(1.672f, 1.217f);
        }

        else if (type == "Lefteye")
        {
            // Pre1 default left eye. Like the Pre1 Righteye branch, it combines the seven left-eye
            // alpha writes with a full Pre1 layout reset.
            Pre1Lefteye.color = new Color(1f, 1f, 1f, 1f);
            Pre1LefteyeClose.color = new Color(1f, 1f, 1f, 0f);
            Pre1LefteyeSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre1LefteyeKya.color = new Color(1f, 1f, 1f, 0f);
            Pre1LefteyeKira.color = new Color(1f, 1f, 1f, 0f);
            Pre1LefteyeShock.color = new Color(1f, 1f, 1f, 0f);
            Pre1LefteyeSad.color = new Color(1f, 1f, 1f, 0f);

            // Identical coordinates to the Pre1 Righteye reset. Either default eye value on Pre1
            // cancels a Pre1 gaze shift.
            Pre1Nose.transform.localPosition = new Vector2(0f, 1.076f);
            Pre1Mouse.transform.localPosition = new Vector2(0f, 0.551f);
            Pre1MouseO.transform.localPosition = new Vector2(0f, 0.551f);
            Pre1MouseSmile.transform.localPosition = new Vector2(0f, 0.551f);
            Pre1MouseNico.transform.localPosition = new Vector2(0f, 0.551f);
            Pre1MouseScared.transform.localPosition = new Vector2(0f, 0.551f);
            Pre1MouseAngrry.transform.localPosition = new Vector2(0f, 0.551f);
            Pre1MouseWorry.transform.localPosition = new Vector2(0f, 0.551f);
            Pre1MouseWow.transform.localPosition = new Vector2(0f, 0.551f);
            Pre1MouseOpen.transform.localPosition = new Vector2(0f, 0.551f);
            Pre1MouseEat.transform.localPosition = new Vector2(0f, 0.551f);
            Pre1MouseStick.transform.localPosition = new Vector2(0f, 0.551f);
            Pre1Righteye.transform.localPosition = new Vector2(-1.872f, 1.416f);
            Pre1RighteyeClose.transform.localPosition = new Vector2(-1.872f, 1.217f);
            Pre1RighteyeSmile.transform.localPosition = new Vector2(-1.872f, 1.390f);
            Pre1RighteyeKya.transform.localPosition = new Vector2(-1.872f, 1.319f);
            Pre1RighteyeKira.transform.localPosition = new Vector2(-1.872f, 1.416f);
            Pre1RighteyeShock.transform.localPosition = new Vector2(-1.872f, 1.416f);
            Pre1RighteyeSad.transform.localPosition = new Vector2(-1.872f, 1.217f);
            Pre1Lefteye.transform.localPosition = new Vector2(1.872f, 1.416f);
            Pre1LefteyeClose.transform.localPosition = new Vector2(1.872f, 1.217f);
            Pre1LefteyeSmile.transform.localPosition = new Vector2(1.872f, 1.390f);
            Pre1LefteyeKya.transform.localPosition = new Vector2(1.872f, 1.319f);
            Pre1LefteyeKira.transform.localPosition = new Vector2(1.872f, 1.416f);
            Pre1LefteyeShock.transform.localPosition = new Vector2(1.872f, 1.416f);
            Pre1LefteyeSad.transform.localPosition = new Vector2(1.872f, 1.217f);
        }

        else if (type == "LefteyeClose")
        {
            // LefteyeClose on Pre1 writes seven Pre1 left-eye alphas and nothing else. The Pre1
            // right eye, mouths and positions keep their previous state.
            Pre1Lefteye.color = new Color(1f, 1f, 1f, 0f);
            Pre1LefteyeClose.color = new Color(1f, 1f, 1f, 1f);
            Pre1LefteyeSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre1LefteyeKya.color = new Color(1f, 1f, 1f, 0f);
            Pre1LefteyeKira.color = new Color(1f, 1f, 1f, 0f);
            Pre1LefteyeShock.color = new Color(1f, 1f, 1f, 0f);
            Pre1LefteyeSad.color = new Color(1f, 1f, 1f, 0f);
        }

        else if (type == "LefteyeSmile")
        {
            Pre1Lefteye.color = new Color(1f, 1f, 1f, 0f);
            Pre1LefteyeClose.color = new Color(1f, 1f, 1f, 0f);
            Pre1LefteyeSmile.color = new Color(1f, 1f, 1f, 1f);
            Pre1LefteyeKya.color = new Color(1f, 1f, 1f, 0f);
            Pre1LefteyeKira.color = new Color(1f, 1f, 1f, 0f);
            Pre1LefteyeShock.color = new Color(1f, 1f, 1f, 0f);
            Pre1LefteyeSad.color = new Color(1f, 1f, 1f, 0f);
        }

        else if (type == "LefteyeKya")
        {
            Pre1Lefteye.color = new Color(1f, 1f, 1f, 0f);
            Pre1LefteyeClose.color = new Color(1f, 1f, 1f, 0f);
            Pre1LefteyeSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre1LefteyeKya.color = new Color(1f, 1f, 1f, 1f);
            Pre1LefteyeKira.color = new Color(1f, 1f, 1f, 0f);
            Pre1LefteyeShock.color = new Color(1f, 1f, 1f, 0f);
            Pre1LefteyeSad.color = new Color(1f, 1f, 1f, 0f);
        }

        else if (type == "LefteyeKira")
        {
            Pre1Lefteye.color = new Color(1f, 1f, 1f, 0f);
            Pre1LefteyeClose.color = new Color(1f, 1f, 1f, 0f);
            Pre1LefteyeSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre1LefteyeKya.color = new Color(1f, 1f, 1f, 0f);
            Pre1LefteyeKira.color = new Color(1f, 1f, 1f, 1f);
            Pre1LefteyeShock.color = new Color(1f, 1f, 1f, 0f);
            Pre1LefteyeSad.color = new Color(1f, 1f, 1f, 0f);
        }

        else if (type == "LefteyeShock")
        {
            Pre1Lefteye.color = new Color(1f, 1f, 1f, 0f);
            Pre1LefteyeClose.color = new Color(1f, 1f, 1f, 0f);
            Pre1LefteyeSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre1LefteyeKya.color = new Color(1f, 1f, 1f, 0f);
            Pre1LefteyeKira.color = new Color(1f, 1f, 1f, 0f);
            Pre1LefteyeShock.color = new Color(1f, 1f, 1f, 1f);
            Pre1LefteyeSad.color = new Color(1f, 1f, 1f, 0f);
        }

        else if (type == "LefteyeSad")
        {
            Pre1Lefteye.color = new Color(1f, 1f, 1f, 0f);
            Pre1LefteyeClose.color = new Color(1f, 1f, 1f, 0f);
            Pre1LefteyeSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre1LefteyeKya.color = new Color(1f, 1f, 1f, 0f);
            Pre1LefteyeKira.color = new Color(1f, 1f, 1f, 0f);
            Pre1LefteyeShock.color = new Color(1f, 1f, 1f, 0f);
            Pre1LefteyeSad.color = new Color(1f, 1f, 1f, 1f);
        }

        else if (type == "LeftSee")
        {
            // LeftSee for Pre1: the Pre1 nose and mouths go to x 0.2 and the eyes move +0.2 from
            // centre. No alpha is written, so the Pre1 expression carries over unchanged.
            Pre1Nose.transform.localPosition = new Vector2(0.2f, 1.076f);
            Pre1Mouse.transform.localPosition = new Vector2(0.2f, 0.551f);
            Pre1MouseO.transform.localPosition = new Vector2(0.2f, 0.551f);
            Pre1MouseSmile.transform.localPosition = new Vector2(0.2f, 0.551f);
            Pre1MouseNico.transform.localPosition = new Vector2(0.2f, 0.551f);
            Pre1MouseScared.transform.localPosition = new Vector2(0.2f, 0.551f);
            Pre1MouseAngrry.transform.localPosition = new Vector2(0.2f, 0.551f);
            Pre1MouseWorry.transform.localPosition = new Vector2(0.2f, 0.551f);
            Pre1MouseWow.transform.localPosition = new Vector2(0.2f, 0.551f);
            Pre1MouseOpen.transform.localPosition = new Vector2(0.2f, 0.551f);
            Pre1MouseEat.transform.localPosition = new Vector2(0.2f, 0.551f);
            Pre1MouseStick.transform.localPosition = new Vector2(0.2f, 0.551f);
            // Pre1 right eyes at -1.872 + 0.2 = -1.672, pulled toward x 0 by the positive shift.
            Pre1Righteye.transform.localPosition = new Vector2(-1.672f, 1.416f);
            Pre1RighteyeClose.transform.localPosition = new Vector2(-1.672f, 1.217f);
            Pre1RighteyeSmile.transform.localPosition = new Vector2(-1.672f, 1.390f);
            Pre1RighteyeKya.transform.localPosition = new Vector2(-1.672f, 1.319f);
            Pre1RighteyeKira.transform.localPosition = new Vector2(-1.672f, 1.416f);
            Pre1RighteyeShock.transform.localPosition = new Vector2(-1.672f, 1.416f);
            Pre1RighteyeSad.transform.localPosition = new Vector2(-1.672f, 1.217f);
            // Pre1 left eyes at 1.872 + 0.2 = 2.072. Together with the right eyes at -1.672 the
            // gap stays 3.744.
            Pre1Lefteye.transform.localPosition = new Vector2(2.072f, 1.416f);
            Pre1LefteyeClose.transform.localPosition = new Vector2(2.072f, 1.217f);
            Pre1LefteyeSmile.transform.localPosition = new Vector2(2.072f, 1.390f);
            Pre1LefteyeKya.transform.localPosition = new Vector2(2.072f, 1.319f);
            Pre1LefteyeKira.transform.localPosition = new Vector2(2.072f, 1.416f);
            Pre1LefteyeShock.transform.localPosition = new Vector2(2.072f, 1.416f);
            Pre1LefteyeSad.transform.localPosition = new Vector2(2.072f, 1.217f);
        }
    }

    /// <summary>
    /// Runs the same logic as Tiyokochange on the Pre2 renderers, with an identical chain of
    /// twenty-seven values and identical numbers. It never reads or writes Pre1, Pre3 or unprefixed
    /// renderers.
    /// </summary>
    public void Pre2change()
    {
        // Example: with type MouseWow, Pre2change sets Pre2MouseWow to alpha 1 and the other ten
        // Pre2 mouths to 0. If Tiyokochange is not also called, the unprefixed face can keep
        // showing a different mouth at the same time.
        if (type == "Mouse")
        {
            //口アクティブ化
            Pre2Mouse.color = new Color(1f, 1f, 1f, 1f);
            // The other ten Pre2 mouths are cleared so that at most one Pre2 mouth is opaque after
            // any Pre2 mouth branch, whatever was showing before.
            Pre2MouseO.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseNico.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseScared.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseAngrry.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseWorry.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseWow.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseOpen.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseEat.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseStick.color = new Color(1f, 1f, 1f, 0f);
        }
        else if (type == "MouseO")
        {
            Pre2Mouse.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseO.color = new Color(1f, 1f, 1f, 1f);
            Pre2MouseSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseNico.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseScared.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseAngrry.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseWorry.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseWow.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseOpen.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseEat.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseStick.color = new Color(1f, 1f, 1f, 0f);
        }
        else if (type == "MouseSmile")
        {
            Pre2Mouse.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseO.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseSmile.color = new Color(1f, 1f, 1f, 1f);
            Pre2MouseNico.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseScared.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseAngrry.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseWorry.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseWow.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseOpen.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseEat.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseStick.color = new Color(1f, 1f, 1f, 0f);
        }
        else if (type == "MouseNico")
        {
            Pre2Mouse.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseO.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseNico.color = new Color(1f, 1f, 1f, 1f);
            Pre2MouseScared.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseAngrry.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseWorry.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseWow.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseOpen.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseEat.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseStick.color = new Color(1f, 1f, 1f, 0f);
        }
        else if (type == "MouseScared")
        {
            // MouseScared on Pre2 makes slot five opaque and clears the rest. The Pre2 eyes and
            // layout are not touched.
            Pre2Mouse.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseO.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseNico.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseScared.color = new Color(1f, 1f, 1f, 1f);
            Pre2MouseAngrry.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseWorry.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseWow.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseOpen.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseEat.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseStick.color = new Color(1f, 1f, 1f, 0f);
        }
        else if (type == "MouseAngrry")
        {
            Pre2Mouse.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseO.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseNico.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseScared.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseAngrry.color = new Color(1f, 1f, 1f, 1f);
            Pre2MouseWorry.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseWow.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseOpen.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseEat.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseStick.color = new Color(1f, 1f, 1f, 0f);
        }
        else if (type == "MouseWorry")
        {
            Pre2Mouse.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseO.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseNico.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseScared.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseAngrry.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseWorry.color = new Color(1f, 1f, 1f, 1f);
            Pre2MouseWow.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseOpen.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseEat.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseStick.color = new Color(1f, 1f, 1f, 0f);
        }
        else if (type == "MouseWow")
        {
            Pre2Mouse.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseO.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseNico.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseScared.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseAngrry.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseWorry.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseWow.color = new Color(1f, 1f, 1f, 1f);
            Pre2MouseOpen.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseEat.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseStick.color = new Color(1f, 1f, 1f, 0f);
        }
        else if (type == "MouseOpen")
        {
            Pre2Mouse.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseO.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseNico.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseScared.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseAngrry.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseWorry.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseWow.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseOpen.color = new Color(1f, 1f, 1f, 1f);
            Pre2MouseEat.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseStick.color = new Color(1f, 1f, 1f, 0f);
        }
        else if (type == "MouseEat")
        {
            Pre2Mouse.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseO.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseNico.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseScared.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseAngrry.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseWorry.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseWow.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseOpen.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseEat.color = new Color(1f, 1f, 1f, 1f);
            Pre2MouseStick.color = new Color(1f, 1f, 1f, 0f);
        }
        else if (type == "MouseStick")
        {
            Pre2Mouse.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseO.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseNico.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseScared.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseAngrry.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseWorry.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseWow.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseOpen.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseEat.color = new Color(1f, 1f, 1f, 0f);
            Pre2MouseStick.color = new Color(1f, 1f, 1f, 1f);
        }
        else if (type == "Righteye")
        {
            // Pre2 default right eye: it switches the seven Pre2 right-eye alphas and then
            // rewrites all twenty-six Pre2 positions to the centred layout.
            Pre2Righteye.color = new Color(1f, 1f, 1f, 1f);
            Pre2RighteyeClose.color = new Color(1f, 1f, 1f, 0f);
            Pre2RighteyeSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre2RighteyeKya.color = new Color(1f, 1f, 1f, 0f);
            Pre2RighteyeKira.color = new Color(1f, 1f, 1f, 0f);
            Pre2RighteyeShock.color = new Color(1f, 1f, 1f, 0f);
            Pre2RighteyeSad.color = new Color(1f, 1f, 1f, 0f);

            // Pre2 centred layout: nose and mouths at x 0, right eyes at -1.872, left eyes at
            // 1.872. These are the same numbers as in the other three methods, and they are
            // absolute, so any earlier Pre2 shift is replaced.
            Pre2Nose.transform.localPosition = new Vector2(0f, 1.076f);
            Pre2Mouse.transform.localPosition = new Vector2(0f, 0.551f);
            Pre2MouseO.transform.localPosition = new Vector2(0f, 0.551f);
            Pre2MouseSmile.transform.localPosition = new Vector2(0f, 0.551f);
            Pre2MouseNico.transform.localPosition = new Vector2(0f, 0.551f);
            Pre2MouseScared.transform.localPosition = new Vector2(0f, 0.551f);
            Pre2MouseAngrry.transform.localPosition = new Vector2(0f, 0.551f);
            Pre2MouseWorry.transform.localPosition = new Vector2(0f, 0.551f);
            Pre2MouseWow.transform.localPosition = new Vector2(0f, 0.551f);
            Pre2MouseOpen.transform.localPosition = new Vector2(0f, 0.551f);
            Pre2MouseEat.transform.localPosition = new Vector2(0f, 0.551f);
            Pre2MouseStick.transform.localPosition = new Vector2(0f, 0.551f);
            // Pre2 right-eye variants keep their own y values (1.416, 1.217, 1.390, 1.319, 1.416,
            // 1.416, 1.217 in field order) and share x -1.872.
            Pre2Righteye.transform.localPosition = new Vector2(-1.872f, 1.416f);
            Pre2RighteyeClose.transform.localPosition = new Vector2(-1.872f, 1.217f);
            Pre2RighteyeSmile.transform.localPosition = new Vector2(-1.872f, 1.390f);
            Pre2RighteyeKya.transform.localPosition = new Vector2(-1.872f, 1.319f);
            Pre2RighteyeKira.transform.localPosition = new Vector2(-1.872f, 1.416f);
            Pre2RighteyeShock.transform.localPosition = new Vector2(-1.872f, 1.416f);
            Pre2RighteyeSad.transform.localPosition = new Vector2(-1.872f, 1.217f);
            Pre2Lefteye.transform.localPosition = new Vector2(1.872f, 1.416f);
            Pre2LefteyeClose.transform.localPosition = new Vector2(1.872f, 1.217f);
            Pre2LefteyeSmile.transform.localPosition = new Vector2(1.872f, 1.390f);
            Pre2LefteyeKya.transform.localPosition = new Vector2(1.872f, 1.319f);
            Pre2LefteyeKira.transform.localPosition = new Vector2(1.872f, 1.416f);
            Pre2LefteyeShock.transform.localPosition = new Vector2(1.872f, 1.416f);
            Pre2LefteyeSad.transform.localPosition = new Vector2(1.872f, 1.217f);
        }

        else if (type == "RighteyeClose")
        {
            // RighteyeClose on Pre2 is alpha-only. After a Pre2 RightSee the closed eye shows at
            // the shifted x, because nothing here moves it back.
            Pre2Righteye.color = new Color(1f, 1f, 1f, 0f);
            Pre2RighteyeClose.color = new Color(1f, 1f, 1f, 1f);
            Pre2RighteyeSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre2RighteyeKya.color = new Color(1f, 1f, 1f, 0f);
            Pre2RighteyeKira.color = new Color(1f, 1f, 1f, 0f);
            Pre2RighteyeShock.color = new Color(1f, 1f, 1f, 0f);
            Pre2RighteyeSad.color = new Color(1f, 1f, 1f, 0f);
        }

        else if (type == "RighteyeSmile")
        {
            Pre2Righteye.color = new Color(1f, 1f, 1f, 0f);
            Pre2RighteyeClose.color = new Color(1f, 1f, 1f, 0f);
            Pre2RighteyeSmile.color = new Color(1f, 1f, 1f, 1f);
            Pre2RighteyeKya.color = new Color(1f, 1f, 1f, 0f);
            Pre2RighteyeKira.color = new Color(1f, 1f, 1f, 0f);
            Pre2RighteyeShock.color = new Color(1f, 1f, 1f, 0f);
            Pre2RighteyeSad.color = new Color(1f, 1f, 1f, 0f);
        }

        else if (type == "RighteyeKya")
        {
            Pre2Righteye.color = new Color(1f, 1f, 1f, 0f);
            Pre2RighteyeClose.color = new Color(1f, 1f, 1f, 0f);
            Pre2RighteyeSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre2RighteyeKya.color = new Color(1f, 1f, 1f, 1f);
            Pre2RighteyeKira.color = new Color(1f, 1f, 1f, 0f);
            Pre2RighteyeShock.color = new Color(1f, 1f, 1f, 0f);
            Pre2RighteyeSad.color = new Color(1f, 1f, 1f, 0f);
        }

        else if (type == "RighteyeKira")
        {
            Pre2Righteye.color = new Color(1f, 1f, 1f, 0f);
            Pre2RighteyeClose.color = new Color(1f, 1f, 1f, 0f);
            Pre2RighteyeSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre2RighteyeKya.color = new Color(1f, 1f, 1f, 0f);
            Pre2RighteyeKira.color = new Color(1f, 1f, 1f, 1f);
            Pre2RighteyeShock.color = new Color(1f, 1f, 1f, 0f);
            Pre2RighteyeSad.color = new Color(1f, 1f, 1f, 0f);
        }

        else if (type == "RighteyeShock")
        {
            Pre2Righteye.color = new Color(1f, 1f, 1f, 0f);
            Pre2RighteyeClose.color = new Color(1f, 1f, 1f, 0f);
            Pre2RighteyeSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre2RighteyeKya.color = new Color(1f, 1f, 1f, 0f);
            Pre2RighteyeKira.color = new Color(1f, 1f, 1f, 0f);
            Pre2RighteyeShock.color = new Color(1f, 1f, 1f, 1f);
            Pre2RighteyeSad.color = new Color(1f, 1f, 1f, 0f);
        }

        else if (type == "RighteyeSad")
        {
            Pre2Righteye.color = new Color(1f, 1f, 1f, 0f);
            Pre2RighteyeClose.color = new Color(1f, 1f, 1f, 0f);
            Pre2RighteyeSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre2RighteyeKya.color = new Color(1f, 1f, 1f, 0f);
            Pre2RighteyeKira.color = new Color(1f, 1f, 1f, 0f);
            Pre2RighteyeShock.color = new Color(1f, 1f, 1f, 0f);
            Pre2RighteyeSad.color = new Color(1f, 1f, 1f, 1f);
        }

        else if (type == "RightSee")
        {
            // RightSee for Pre2 applies the same -0.2 x offset to every Pre2 part. Applying it
            // twice still gives -0.2, not -0.4, because each position is set outright.
            Pre2Nose.transform.localPosition = new Vector2(-0.2f, 1.076f);
            Pre2Mouse.transform.localPosition = new Vector2(-0.2f, 0.551f);
            Pre2MouseO.transform.localPosition = new Vector2(-0.2f, 0.551f);
            Pre2MouseSmile.transform.localPosition = new Vector2(-0.2f, 0.551f);
            Pre2MouseNico.transform.localPosition = new Vector2(-0.2f, 0.551f);
            Pre2MouseScared.transform.localPosition = new Vector2(-0.2f, 0.551f);
            Pre2MouseAngrry.transform.localPosition = new Vector2(-0.2f, 0.551f);
            Pre2MouseWorry.transform.localPosition = new Vector2(-0.2f, 0.551f);
            Pre2MouseWow.transform.localPosition = new Vector2(-0.2f, 0.551f);
            Pre2MouseOpen.transform.localPosition = new Vector2(-0.2f, 0.551f);
            Pre2MouseEat.transform.localPosition = new Vector2(-0.2f, 0.551f);
            Pre2MouseStick.transform.localPosition = new Vector2(-0.2f, 0.551f);
            // Pre2 right eyes at x -2.072, the outer side of the centred -1.872, with y taken
            // unchanged from the centred layout.
            Pre2Righteye.transform.localPosition = new Vector2(-2.072f, 1.416f);
            Pre2RighteyeClose.transform.localPosition = new Vector2(-2.072f, 1.217f);
            Pre2RighteyeSmile.transform.localPosition = new Vector2(-2.072f, 1.390f);
            Pre2RighteyeKya.transform.localPosition = new Vector2(-2.072f, 1.319f);
            Pre2RighteyeKira.transform.localPosition = new Vector2(-2.072f, 1.416f);
            Pre2RighteyeShock.transform.localPosition = new Vector2(-2.072f, 1.416f);
            Pre2RighteyeSad.transform.localPosition = new Vector2(-2.072f, 1.217f);
            Pre2Lefteye.transform.localPosition = new Vector2(1.672f, 1.416f);
            Pre2LefteyeClose.transform.localPosition = new Vector2(1.672f, 1.217f);
            Pre2LefteyeSmile.transform.localPosition = new Vector2(1.672f, 1.390f);
            Pre2LefteyeKya.transform.localPosition = new Vector2(1.672f, 1.319f);
            Pre2LefteyeKira.transform.localPosition = new Vector2(1.672f, 1.416f);
            Pre2LefteyeShock.transform.localPosition = new Vector2(1.672f, 1.416f);
            Pre2LefteyeSad.transform.localPosition = new Vector2(1.672f, 1.217f);
        }

        else if (type == "Lefteye")
        {
            // Pre2 default left eye: seven left-eye alpha writes plus the full Pre2 centred reset,
            // the same reset the Pre2 Righteye branch performs.
            Pre2Lefteye.color = new Color(1f, 1f, 1f, 1f);
            Pre2LefteyeClose.color = new Color(1f, 1f, 1f, 0f);
            Pre2LefteyeSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre2LefteyeKya.color = new Color(1f, 1f, 1f, 0f);
            Pre2LefteyeKira.color = new Color(1f, 1f, 1f, 0f);
            Pre2LefteyeShock.color = new Color(1f, 1f, 1f, 0f);
            Pre2LefteyeSad.color = new Color(1f, 1f, 1f, 0f);

            // Same twenty-six centred positions as the Pre2 Righteye branch. Editing one of them
            // without the other makes Righteye and Lefteye leave the Pre2 face in different
            // places.
            Pre2Nose.transform.localPosition = new Vector2(0f, 1.076f);
            Pre2Mouse.transform.localPosition = new Vector2(0f, 0.551f);
            Pre2MouseO.transform.localPosition = new Vector2(0f, 0.551f);
            Pre2MouseSmile.transform.localPosition = new Vector2(0f, 0.551f);
            Pre2MouseNico.transform.localPosition = new Vector2(0f, 0.551f);
            Pre2MouseScared.transform.localPosition = new Vector2(0f, 0.551f);
            Pre2MouseAngrry.transform.localPosition = new Vector2(0f, 0.551f);
            Pre2MouseWorry.transform.localPosition = new Vector2(0f, 0.551f);
            Pre2MouseWow.transform.localPosition = new Vector2(0f, 0.551f);
            Pre2MouseOpen.transform.localPosition = new Vector2(0f, 0.551f);
            Pre2MouseEat.transform.localPosition = new Vector2(0f, 0.551f);
            Pre2MouseStick.transform.localPosition = new Vector2(0f, 0.551f);
            Pre2Righteye.transform.localPosition = new Vector2(-1.872f, 1.416f);
            Pre2RighteyeClose.transform.localPosition = new Vector2(-1.872f, 1.217f);
            Pre2RighteyeSmile.transform.localPosition = new Vector2(-1.872f, 1.390f);
            Pre2RighteyeKya.transform.localPosition = new Vector2(-1.872f, 1.319f);
            Pre2RighteyeKira.transform.localPosition = new Vector2(-1.872f, 1.416f);
            Pre2RighteyeShock.transform.localPosition = new Vector2(-1.872f, 1.416f);
            Pre2RighteyeSad.transform.localPosition = new Vector2(-1.872f, 1.217f);
            Pre2Lefteye.transform.localPosition = new Vector2(1.872f, 1.416f);
            Pre2LefteyeClose.transform.localPosition = new Vector2(1.872f, 1.217f);
            Pre2LefteyeSmile.transform.localPosition = new Vector2(1.872f, 1.390f);
            Pre2LefteyeKya.transform.localPosition = new Vector2(1.872f, 1.319f);
            Pre2LefteyeKira.transform.localPosition = new Vector2(1.872f, 1.416f);
            Pre2LefteyeShock.transform.localPosition = new Vector2(1.872f, 1.416f);
            Pre2LefteyeSad.transform.localPosition = new Vector2(1.872f, 1.217f);
        }

        else if (type == "LefteyeClose")
        {
            // The Pre2 left-eye variant branches change only the seven Pre2 left-eye alphas. The
            // Pre2 right eye can show a different variant at the same time.
            Pre2Lefteye.color = new Color(1f, 1f, 1f, 0f);
            Pre2LefteyeClose.color = new Color(1f, 1f, 1f, 1f);
            Pre2LefteyeSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre2LefteyeKya.color = new Color(1f, 1f, 1f, 0f);
            Pre2LefteyeKira.color = new Color(1f, 1f, 1f, 0f);
            Pre2LefteyeShock.color = new Color(1f, 1f, 1f, 0f);
            Pre2LefteyeSad.color = new Color(1f, 1f, 1f, 0f);
        }

        else if (type == "LefteyeSmile")
        {
            Pre2Lefteye.color = new Color(1f, 1f, 1f, 0f);
            Pre2LefteyeClose.color = new Color(1f, 1f, 1f, 0f);
            Pre2LefteyeSmile.color = new Color(1f, 1f, 1f, 1f);
            Pre2LefteyeKya.color = new Color(1f, 1f, 1f, 0f);
            Pre2LefteyeKira.color = new Color(1f, 1f, 1f, 0f);
            Pre2LefteyeShock.color = new Color(1f, 1f, 1f, 0f);
            Pre2LefteyeSad.color = new Color(1f, 1f, 1f, 0f);
        }

        else if (type == "LefteyeKya")
        {
            Pre2Lefteye.color = new Color(1f, 1f, 1f, 0f);
            Pre2LefteyeClose.color = new Color(1f, 1f, 1f, 0f);
            Pre2LefteyeSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre2LefteyeKya.color = new Color(1f, 1f, 1f, 1f);
            Pre2LefteyeKira.color = new Color(1f, 1f, 1f, 0f);
            Pre2LefteyeShock.color = new Color(1f, 1f, 1f, 0f);
            Pre2LefteyeSad.color = new Color(1f, 1f, 1f, 0f);
        }

        else if (type == "LefteyeKira")
        {
            Pre2Lefteye.color = new Color(1f, 1f, 1f, 0f);
            Pre2LefteyeClose.color = new Color(1f, 1f, 1f, 0f);
            Pre2LefteyeSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre2LefteyeKya.color = new Color(1f, 1f, 1f, 0f);
            Pre2LefteyeKira.color = new Color(1f, 1f, 1f, 1f);
            Pre2LefteyeShock.color = new Color(1f, 1f, 1f, 0f);
            Pre2LefteyeSad.color = new Color(1f, 1f, 1f, 0f);
        }

        else if (type == "LefteyeShock")
        {
            Pre2Lefteye.color = new Color(1f, 1f, 1f, 0f);
            Pre2LefteyeClose.color = new Color(1f, 1f, 1f, 0f);
            Pre2LefteyeSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre2LefteyeKya.color = new Color(1f, 1f, 1f, 0f);
            Pre2LefteyeKira.color = new Color(1f, 1f, 1f, 0f);
            Pre2LefteyeShock.color = new Color(1f, 1f, 1f, 1f);
            Pre2LefteyeSad.color = new Color(1f, 1f, 1f, 0f);
        }

        else if (type == "LefteyeSad")
        {
            Pre2Lefteye.color = new Color(1f, 1f, 1f, 0f);
            Pre2LefteyeClose.color = new Color(1f, 1f, 1f, 0f);
            Pre2LefteyeSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre2LefteyeKya.color = new Color(1f, 1f, 1f, 0f);
            Pre2LefteyeKira.color = new Color(1f, 1f, 1f, 0f);
            Pre2LefteyeShock.color = new Color(1f, 1f, 1f, 0f);
            Pre2LefteyeSad.color = new Color(1f, 1f, 1f, 1f);
        }

        else if (type == "LeftSee")
        {
            // LeftSee for Pre2: all twenty-six Pre2 parts move to the +0.2 layout and no alpha
            // changes. RightSee after this moves them straight to -0.2 without passing through 0.
            Pre2Nose.transform.localPosition = new Vector2(0.2f, 1.076f);
            Pre2Mouse.transform.localPosition = new Vector2(0.2f, 0.551f);
            Pre2MouseO.transform.localPosition = new Vector2(0.2f, 0.551f);
            Pre2MouseSmile.transform.localPosition = new Vector2(0.2f, 0.551f);
            Pre2MouseNico.transform.localPosition = new Vector2(0.2f, 0.551f);
            Pre2MouseScared.transform.localPosition = new Vector2(0.2f, 0.551f);
            Pre2MouseAngrry.transform.localPosition = new Vector2(0.2f, 0.551f);
            Pre2MouseWorry.transform.localPosition = new Vector2(0.2f, 0.551f);
            Pre2MouseWow.transform.localPosition = new Vector2(0.2f, 0.551f);
            Pre2MouseOpen.transform.localPosition = new Vector2(0.2f, 0.551f);
            Pre2MouseEat.transform.localPosition = new Vector2(0.2f, 0.551f);
            Pre2MouseStick.transform.localPosition = new Vector2(0.2f, 0.551f);
            // Pre2 right eyes at x -1.672 and, after them, left eyes at 2.072. Both values are the
            // centred ones plus 0.2.
            Pre2Righteye.transform.localPosition = new Vector2(-1.672f, 1.416f);
            Pre2RighteyeClose.transform.localPosition = new Vector2(-1.672f, 1.217f);
            Pre2RighteyeSmile.transform.localPosition = new Vector2(-1.672f, 1.390f);
            Pre2RighteyeKya.transform.localPosition = new Vector2(-1.672f, 1.319f);
            Pre2RighteyeKira.transform.localPosition = new Vector2(-1.672f, 1.416f);
            Pre2RighteyeShock.transform.localPosition = new Vector2(-1.672f, 1.416f);
            Pre2RighteyeSad.transform.localPosition = new Vector2(-1.672f, 1.217f);
            Pre2Lefteye.transform.localPosition = new Vector2(2.072f, 1.416f);
            Pre2LefteyeClose.transform.localPosition = new Vector2(2.072f, 1.217f);
            Pre2LefteyeSmile.transform.localPosition = new Vector2(2.072f, 1.390f);
            Pre2LefteyeKya.transform.localPosition = new Vector2(2.072f, 1.319f);
            Pre2LefteyeKira.transform.localPosition = new Vector2(2.072f, 1.416f);
            Pre2LefteyeShock.transform.localPosition = new Vector2(2.072f, 1.416f);
            Pre2LefteyeSad.transform.localPosition = new Vector2(2.072f, 1.217f);
        }
    }

    /// <summary>
    /// Runs the same logic as Tiyokochange on the Pre3 renderers. Like the other methods it returns
    /// without effect when type matches none of its twenty-seven values, and it leaves every
    /// renderer outside the Pre3 set unchanged.
    /// </summary>
    public void Pre3change()
    {
        // A mouth value on Pre3 only swaps which Pre3 mouth is opaque. The Pre3 mouths share one
        // position, so the swap cannot move the mouth.
        if (type == "Mouse")
        {
            //口アクティブ化
            Pre3Mouse.color = new Color(1f, 1f, 1f, 1f);
            // All ten non-selected Pre3 mouths are set to alpha 0, so a Pre3 mouth branch never
            // leaves two Pre3 mouths opaque.
            Pre3MouseO.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseNico.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseScared.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseAngrry.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseWorry.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseWow.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseOpen.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseEat.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseStick.color = new Color(1f, 1f, 1f, 0f);
        }
        else if (type == "MouseO")
        {
            Pre3Mouse.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseO.color = new Color(1f, 1f, 1f, 1f);
            Pre3MouseSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseNico.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseScared.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseAngrry.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseWorry.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseWow.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseOpen.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseEat.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseStick.color = new Color(1f, 1f, 1f, 0f);
        }
        else if (type == "MouseSmile")
        {
            Pre3Mouse.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseO.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseSmile.color = new Color(1f, 1f, 1f, 1f);
            Pre3MouseNico.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseScared.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseAngrry.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseWorry.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseWow.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseOpen.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseEat.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseStick.color = new Color(1f, 1f, 1f, 0f);
        }
        else if (type == "MouseNico")
        {
            Pre3Mouse.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseO.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseNico.color = new Color(1f, 1f, 1f, 1f);
            Pre3MouseScared.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseAngrry.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseWorry.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseWow.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseOpen.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseEat.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseStick.color = new Color(1f, 1f, 1f, 0f);
        }
        else if (type == "MouseScared")
        {
            Pre3Mouse.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseO.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseNico.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseScared.color = new Color(1f, 1f, 1f, 1f);
            Pre3MouseAngrry.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseWorry.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseWow.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseOpen.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseEat.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseStick.color = new Color(1f, 1f, 1f, 0f);
        }
        else if (type == "MouseAngrry")
        {
            Pre3Mouse.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseO.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseNico.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseScared.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseAngrry.color = new Color(1f, 1f, 1f, 1f);
            Pre3MouseWorry.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseWow.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseOpen.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseEat.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseStick.color = new Color(1f, 1f, 1f, 0f);
        }
        else if (type == "MouseWorry")
        {
            Pre3Mouse.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseO.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseNico.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseScared.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseAngrry.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseWorry.color = new Color(1f, 1f, 1f, 1f);
            Pre3MouseWow.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseOpen.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseEat.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseStick.color = new Color(1f, 1f, 1f, 0f);
        }
        else if (type == "MouseWow")
        {
            Pre3Mouse.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseO.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseNico.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseScared.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseAngrry.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseWorry.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseWow.color = new Color(1f, 1f, 1f, 1f);
            Pre3MouseOpen.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseEat.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseStick.color = new Color(1f, 1f, 1f, 0f);
        }
        else if (type == "MouseOpen")
        {
            Pre3Mouse.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseO.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseNico.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseScared.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseAngrry.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseWorry.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseWow.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseOpen.color = new Color(1f, 1f, 1f, 1f);
            Pre3MouseEat.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseStick.color = new Color(1f, 1f, 1f, 0f);
        }
        else if (type == "MouseEat")
        {
            Pre3Mouse.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseO.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseNico.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseScared.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseAngrry.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseWorry.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseWow.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseOpen.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseEat.color = new Color(1f, 1f, 1f, 1f);
            Pre3MouseStick.color = new Color(1f, 1f, 1f, 0f);
        }
        else if (type == "MouseStick")
        {
            // MouseStick is the last Pre3 mouth branch. An unrecognised mouth-like value falls
            // through the remaining eye and layout tests and changes nothing.
            Pre3Mouse.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseO.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseNico.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseScared.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseAngrry.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseWorry.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseWow.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseOpen.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseEat.color = new Color(1f, 1f, 1f, 0f);
            Pre3MouseStick.color = new Color(1f, 1f, 1f, 1f);
        }
        else if (type == "Righteye")
        {
            // Pre3 default right eye: the seven Pre3 right-eye alphas are written first, then all
            // Pre3 positions are reset to the centred layout.
            Pre3Righteye.color = new Color(1f, 1f, 1f, 1f);
            Pre3RighteyeClose.color = new Color(1f, 1f, 1f, 0f);
            Pre3RighteyeSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre3RighteyeKya.color = new Color(1f, 1f, 1f, 0f);
            Pre3RighteyeKira.color = new Color(1f, 1f, 1f, 0f);
            Pre3RighteyeShock.color = new Color(1f, 1f, 1f, 0f);
            Pre3RighteyeSad.color = new Color(1f, 1f, 1f, 0f);

            // Pre3 centred layout, identical to the other three sets. Assigning the Vector2 sets z
            // to 0 on each Pre3 transform.
            Pre3Nose.transform.localPosition = new Vector2(0f, 1.076f);
            Pre3Mouse.transform.localPosition = new Vector2(0f, 0.551f);
            Pre3MouseO.transform.localPosition = new Vector2(0f, 0.551f);
            Pre3MouseSmile.transform.localPosition = new Vector2(0f, 0.551f);
            Pre3MouseNico.transform.localPosition = new Vector2(0f, 0.551f);
            Pre3MouseScared.transform.localPosition = new Vector2(0f, 0.551f);
            Pre3MouseAngrry.transform.localPosition = new Vector2(0f, 0.551f);
            Pre3MouseWorry.transform.localPosition = new Vector2(0f, 0.551f);
            Pre3MouseWow.transform.localPosition = new Vector2(0f, 0.551f);
            Pre3MouseOpen.transform.localPosition = new Vector2(0f, 0.551f);
            Pre3MouseEat.transform.localPosition = new Vector2(0f, 0.551f);
            Pre3MouseStick.transform.localPosition = new Vector2(0f, 0.551f);
            // Pre3 right eyes share x -1.872, and each variant keeps its own y from 1.217 to
            // 1.416, as in every set.
            Pre3Righteye.transform.localPosition = new Vector2(-1.872f, 1.416f);
            Pre3RighteyeClose.transform.localPosition = new Vector2(-1.872f, 1.217f);
            Pre3RighteyeSmile.transform.localPosition = new Vector2(-1.872f, 1.390f);
            Pre3RighteyeKya.transform.localPosition = new Vector2(-1.872f, 1.319f);
            Pre3RighteyeKira.transform.localPosition = new Vector2(-1.872f, 1.416f);
            Pre3RighteyeShock.transform.localPosition = new Vector2(-1.872f, 1.416f);
            Pre3RighteyeSad.transform.localPosition = new Vector2(-1.872f, 1.217f);
            Pre3Lefteye.transform.localPosition = new Vector2(1.872f, 1.416f);
            Pre3LefteyeClose.transform.localPosition = new Vector2(1.872f, 1.217f);
            Pre3LefteyeSmile.transform.localPosition = new Vector2(1.872f, 1.390f);
            Pre3LefteyeKya.transform.localPosition = new Vector2(1.872f, 1.319f);
            Pre3LefteyeKira.transform.localPosition = new Vector2(1.872f, 1.416f);
            Pre3LefteyeShock.transform.localPosition = new Vector2(1.872f, 1.416f);
            Pre3LefteyeSad.transform.localPosition = new Vector2(1.872f, 1.217f);
        }

        else if (type == "RighteyeClose")
        {
            // Trace of LeftSee then RighteyeClose on Pre3: the first call puts Pre3RighteyeClose
            // at (-1.672, 1.217). This branch writes no position, so the closed eye appears there.
            Pre3Righteye.color = new Color(1f, 1f, 1f, 0f);
            Pre3RighteyeClose.color = new Color(1f, 1f, 1f, 1f);
            Pre3RighteyeSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre3RighteyeKya.color = new Color(1f, 1f, 1f, 0f);
            Pre3RighteyeKira.color = new Color(1f, 1f, 1f, 0f);
            Pre3RighteyeShock.color = new Color(1f, 1f, 1f, 0f);
            Pre3RighteyeSad.color = new Color(1f, 1f, 1f, 0f);
        }

        else if (type == "RighteyeSmile")
        {
            Pre3Righteye.color = new Color(1f, 1f, 1f, 0f);
            Pre3RighteyeClose.color = new Color(1f, 1f, 1f, 0f);
            Pre3RighteyeSmile.color = new Color(1f, 1f, 1f, 1f);
            Pre3RighteyeKya.color = new Color(1f, 1f, 1f, 0f);
            Pre3RighteyeKira.color = new Color(1f, 1f, 1f, 0f);
            Pre3RighteyeShock.color = new Color(1f, 1f, 1f, 0f);
            Pre3RighteyeSad.color = new Color(1f, 1f, 1f, 0f);
        }

        else if (type == "RighteyeKya")
        {
            Pre3Righteye.color = new Color(1f, 1f, 1f, 0f);
            Pre3RighteyeClose.color = new Color(1f, 1f, 1f, 0f);
            Pre3RighteyeSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre3RighteyeKya.color = new Color(1f, 1f, 1f, 1f);
            Pre3RighteyeKira.color = new Color(1f, 1f, 1f, 0f);
            Pre3RighteyeShock.color = new Color(1f, 1f, 1f, 0f);
            Pre3RighteyeSad.color = new Color(1f, 1f, 1f, 0f);
        }

        else if (type == "RighteyeKira")
        {
            Pre3Righteye.color = new Color(1f, 1f, 1f, 0f);
            Pre3RighteyeClose.color = new Color(1f, 1f, 1f, 0f);
            Pre3RighteyeSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre3RighteyeKya.color = new Color(1f, 1f, 1f, 0f);
            Pre3RighteyeKira.color = new Color(1f, 1f, 1f, 1f);
            Pre3RighteyeShock.color = new Color(1f, 1f, 1f, 0f);
            Pre3RighteyeSad.color = new Color(1f, 1f, 1f, 0f);
        }

        else if (type == "RighteyeShock")
        {
            Pre3Righteye.color = new Color(1f, 1f, 1f, 0f);
            Pre3RighteyeClose.color = new Color(1f, 1f, 1f, 0f);
            Pre3RighteyeSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre3RighteyeKya.color = new Color(1f, 1f, 1f, 0f);
            Pre3RighteyeKira.color = new Color(1f, 1f, 1f, 0f);
            Pre3RighteyeShock.color = new Color(1f, 1f, 1f, 1f);
            Pre3RighteyeSad.color = new Color(1f, 1f, 1f, 0f);
        }

        else if (type == "RighteyeSad")
        {
            Pre3Righteye.color = new Color(1f, 1f, 1f, 0f);
            Pre3RighteyeClose.color = new Color(1f, 1f, 1f, 0f);
            Pre3RighteyeSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre3RighteyeKya.color = new Color(1f, 1f, 1f, 0f);
            Pre3RighteyeKira.color = new Color(1f, 1f, 1f, 0f);
            Pre3RighteyeShock.color = new Color(1f, 1f, 1f, 0f);
            Pre3RighteyeSad.color = new Color(1f, 1f, 1f, 1f);
        }

        else if (type == "RightSee")
        {
            // RightSee for Pre3: every Pre3 part moves to the -0.2 layout, with no alpha written,
            // so the Pre3 expression is unchanged.
            Pre3Nose.transform.localPosition = new Vector2(-0.2f, 1.076f);
            Pre3Mouse.transform.localPosition = new Vector2(-0.2f, 0.551f);
            Pre3MouseO.transform.localPosition = new Vector2(-0.2f, 0.551f);
            Pre3MouseSmile.transform.localPosition = new Vector2(-0.2f, 0.551f);
            Pre3MouseNico.transform.localPosition = new Vector2(-0.2f, 0.551f);
            Pre3MouseScared.transform.localPosition = new Vector2(-0.2f, 0.551f);
            Pre3MouseAngrry.transform.localPosition = new Vector2(-0.2f, 0.551f);
            Pre3MouseWorry.transform.localPosition = new Vector2(-0.2f, 0.551f);
            Pre3MouseWow.transform.localPosition = new Vector2(-0.2f, 0.551f);
            Pre3MouseOpen.transform.localPosition = new Vector2(-0.2f, 0.551f);
            Pre3MouseEat.transform.localPosition = new Vector2(-0.2f, 0.551f);
            Pre3MouseStick.transform.localPosition = new Vector2(-0.2f, 0.551f);
            // Pre3 right eyes at -1.872 - 0.2 = -2.072. Each eye variant keeps the y it has in the
            // centred layout.
            Pre3Righteye.transform.localPosition = new Vector2(-2.072f, 1.416f);
            Pre3RighteyeClose.transform.localPosition = new Vector2(-2.072f, 1.217f);
            Pre3RighteyeSmile.transform.localPosition = new Vector2(-2.072f, 1.390f);
            Pre3RighteyeKya.transform.localPosition = new Vector2(-2.072f, 1.319f);
            Pre3RighteyeKira.transform.localPosition = new Vector2(-2.072f, 1.416f);
            Pre3RighteyeShock.transform.localPosition = new Vector2(-2.072f, 1.416f);
            Pre3RighteyeSad.transform.localPosition = new Vector2(-2.072f, 1.217f);
            // Pre3 left eyes at 1.872 - 0.2 = 1.672, keeping the 3.744 gap to the right eyes.
            Pre3Lefteye.transform.localPosition = new Vector2(1.672f, 1.416f);
            Pre3LefteyeClose.transform.localPosition = new Vector2(1.672f, 1.217f);
            Pre3LefteyeSmile.transform.localPosition = new Vector2(1.672f, 1.390f);
            Pre3LefteyeKya.transform.localPosition = new Vector2(1.672f, 1.319f);
            Pre3LefteyeKira.transform.localPosition = new Vector2(1.672f, 1.416f);
            Pre3LefteyeShock.transform.localPosition = new Vector2(1.672f, 1.416f);
            Pre3LefteyeSad.transform.localPosition = new Vector2(1.672f, 1.217f);
        }

        else if (type == "Lefteye")
        {
            // Pre3 default left eye: shows Pre3Lefteye, hides the six other Pre3 left-eye variants
            // and re-centres the whole Pre3 face.
            Pre3Lefteye.color = new Color(1f, 1f, 1f, 1f);
            Pre3LefteyeClose.color = new Color(1f, 1f, 1f, 0f);
            Pre3LefteyeSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre3LefteyeKya.color = new Color(1f, 1f, 1f, 0f);
            Pre3LefteyeKira.color = new Color(1f, 1f, 1f, 0f);
            Pre3LefteyeShock.color = new Color(1f, 1f, 1f, 0f);
            Pre3LefteyeSad.color = new Color(1f, 1f, 1f, 0f);

            // Same twenty-six centred positions as the Pre3 Righteye branch, so either default eye
            // value returns the Pre3 face to x 0.
            Pre3Nose.transform.localPosition = new Vector2(0f, 1.076f);
            Pre3Mouse.transform.localPosition = new Vector2(0f, 0.551f);
            Pre3MouseO.transform.localPosition = new Vector2(0f, 0.551f);
            Pre3MouseSmile.transform.localPosition = new Vector2(0f, 0.551f);
            Pre3MouseNico.transform.localPosition = new Vector2(0f, 0.551f);
            Pre3MouseScared.transform.localPosition = new Vector2(0f, 0.551f);
            Pre3MouseAngrry.transform.localPosition = new Vector2(0f, 0.551f);
            Pre3MouseWorry.transform.localPosition = new Vector2(0f, 0.551f);
            Pre3MouseWow.transform.localPosition = new Vector2(0f, 0.551f);
            Pre3MouseOpen.transform.localPosition = new Vector2(0f, 0.551f);
            Pre3MouseEat.transform.localPosition = new Vector2(0f, 0.551f);
            Pre3MouseStick.transform.localPosition = new Vector2(0f, 0.551f);
            Pre3Righteye.transform.localPosition = new Vector2(-1.872f, 1.416f);
            Pre3RighteyeClose.transform.localPosition = new Vector2(-1.872f, 1.217f);
            Pre3RighteyeSmile.transform.localPosition = new Vector2(-1.872f, 1.390f);
            Pre3RighteyeKya.transform.localPosition = new Vector2(-1.872f, 1.319f);
            Pre3RighteyeKira.transform.localPosition = new Vector2(-1.872f, 1.416f);
            Pre3RighteyeShock.transform.localPosition = new Vector2(-1.872f, 1.416f);
            Pre3RighteyeSad.transform.localPosition = new Vector2(-1.872f, 1.217f);
            Pre3Lefteye.transform.localPosition = new Vector2(1.872f, 1.416f);
            Pre3LefteyeClose.transform.localPosition = new Vector2(1.872f, 1.217f);
            Pre3LefteyeSmile.transform.localPosition = new Vector2(1.872f, 1.390f);
            Pre3LefteyeKya.transform.localPosition = new Vector2(1.872f, 1.319f);
            Pre3LefteyeKira.transform.localPosition = new Vector2(1.872f, 1.416f);
            Pre3LefteyeShock.transform.localPosition = new Vector2(1.872f, 1.416f);
            Pre3LefteyeSad.transform.localPosition = new Vector2(1.872f, 1.217f);
        }

        else if (type == "LefteyeClose")
        {
            // The Pre3 left-eye variant branches from here to LefteyeSad write only Pre3 left-eye
            // alphas, one opaque out of seven.
            Pre3Lefteye.color = new Color(1f, 1f, 1f, 0f);
            Pre3LefteyeClose.color = new Color(1f, 1f, 1f, 1f);
            Pre3LefteyeSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre3LefteyeKya.color = new Color(1f, 1f, 1f, 0f);
            Pre3LefteyeKira.color = new Color(1f, 1f, 1f, 0f);
            Pre3LefteyeShock.color = new Color(1f, 1f, 1f, 0f);
            Pre3LefteyeSad.color = new Color(1f, 1f, 1f, 0f);
        }

        else if (type == "LefteyeSmile")
        {
            Pre3Lefteye.color = new Color(1f, 1f, 1f, 0f);
            Pre3LefteyeClose.color = new Color(1f, 1f, 1f, 0f);
            Pre3LefteyeSmile.color = new Color(1f, 1f, 1f, 1f);
            Pre3LefteyeKya.color = new Color(1f, 1f, 1f, 0f);
            Pre3LefteyeKira.color = new Color(1f, 1f, 1f, 0f);
            Pre3LefteyeShock.color = new Color(1f, 1f, 1f, 0f);
            Pre3LefteyeSad.color = new Color(1f, 1f, 1f, 0f);
        }

        else if (type == "LefteyeKya")
        {
            Pre3Lefteye.color = new Color(1f, 1f, 1f, 0f);
            Pre3LefteyeClose.color = new Color(1f, 1f, 1f, 0f);
            Pre3LefteyeSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre3LefteyeKya.color = new Color(1f, 1f, 1f, 1f);
            Pre3LefteyeKira.color = new Color(1f, 1f, 1f, 0f);
            Pre3LefteyeShock.color = new Color(1f, 1f, 1f, 0f);
            Pre3LefteyeSad.color = new Color(1f, 1f, 1f, 0f);
        }

        else if (type == "LefteyeKira")
        {
            Pre3Lefteye.color = new Color(1f, 1f, 1f, 0f);
            Pre3LefteyeClose.color = new Color(1f, 1f, 1f, 0f);
            Pre3LefteyeSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre3LefteyeKya.color = new Color(1f, 1f, 1f, 0f);
            Pre3LefteyeKira.color = new Color(1f, 1f, 1f, 1f);
            Pre3LefteyeShock.color = new Color(1f, 1f, 1f, 0f);
            Pre3LefteyeSad.color = new Color(1f, 1f, 1f, 0f);
        }

        else if (type == "LefteyeShock")
        {
            Pre3Lefteye.color = new Color(1f, 1f, 1f, 0f);
            Pre3LefteyeClose.color = new Color(1f, 1f, 1f, 0f);
            Pre3LefteyeSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre3LefteyeKya.color = new Color(1f, 1f, 1f, 0f);
            Pre3LefteyeKira.color = new Color(1f, 1f, 1f, 0f);
            Pre3LefteyeShock.color = new Color(1f, 1f, 1f, 1f);
            Pre3LefteyeSad.color = new Color(1f, 1f, 1f, 0f);
        }

        else if (type == "LefteyeSad")
        {
            Pre3Lefteye.color = new Color(1f, 1f, 1f, 0f);
            Pre3LefteyeClose.color = new Color(1f, 1f, 1f, 0f);
            Pre3LefteyeSmile.color = new Color(1f, 1f, 1f, 0f);
            Pre3LefteyeKya.color = new Color(1f, 1f, 1f, 0f);
            Pre3LefteyeKira.color = new Color(1f, 1f, 1f, 0f);
            Pre3LefteyeShock.color = new Color(1f, 1f, 1f, 0f);
            Pre3LefteyeSad.color = new Color(1f, 1f, 1f, 1f);
        }

        else if (type == "LeftSee")
        {
            // LeftSee for Pre3 moves every Pre3 part to the +0.2 layout. It is the last test in
            // the chain, so a value that reaches it without matching leaves the Pre3 set
            // unchanged.
            Pre3Nose.transform.localPosition = new Vector2(0.2f, 1.076f);
            Pre3Mouse.transform.localPosition = new Vector2(0.2f, 0.551f);
            Pre3MouseO.transform.localPosition = new Vector2(0.2f, 0.551f);
            Pre3MouseSmile.transform.localPosition = new Vector2(0.2f, 0.551f);
            Pre3MouseNico.transform.localPosition = new Vector2(0.2f, 0.551f);
            Pre3MouseScared.transform.localPosition = new Vector2(0.2f, 0.551f);
            Pre3MouseAngrry.transform.localPosition = new Vector2(0.2f, 0.551f);
            Pre3MouseWorry.transform.localPosition = new Vector2(0.2f, 0.551f);
            Pre3MouseWow.transform.localPosition = new Vector2(0.2f, 0.551f);
            Pre3MouseOpen.transform.localPosition = new Vector2(0.2f, 0.551f);
            Pre3MouseEat.transform.localPosition = new Vector2(0.2f, 0.551f);
            Pre3MouseStick.transform.localPosition = new Vector2(0.2f, 0.551f);
            // Pre3 right eyes at -1.872 + 0.2 = -1.672, nearer to x 0 than in the centred layout.
            Pre3Righteye.transform.localPosition = new Vector2(-1.672f, 1.416f);
            Pre3RighteyeClose.transform.localPosition = new Vector2(-1.672f, 1.217f);
            Pre3RighteyeSmile.transform.localPosition = new Vector2(-1.672f, 1.390f);
            Pre3RighteyeKya.transform.localPosition = new Vector2(-1.672f, 1.319f);
            Pre3RighteyeKira.transform.localPosition = new Vector2(-1.672f, 1.416f);
            Pre3RighteyeShock.transform.localPosition = new Vector2(-1.672f, 1.416f);
            Pre3RighteyeSad.transform.localPosition = new Vector2(-1.672f, 1.217f);
            // Pre3 left eyes at 1.872 + 0.2 = 2.072, farther from x 0. The gap to the right eyes
            // stays 3.744.
            Pre3Lefteye.transform.localPosition = new Vector2(2.072f, 1.416f);
            Pre3LefteyeClose.transform.localPosition = new Vector2(2.072f, 1.217f);
            Pre3LefteyeSmile.transform.localPosition = new Vector2(2.072f, 1.390f);
            Pre3LefteyeKya.transform.localPosition = new Vector2(2.072f, 1.319f);
            Pre3LefteyeKira.transform.localPosition = new Vector2(2.072f, 1.416f);
            Pre3LefteyeShock.transform.localPosition = new Vector2(2.072f, 1.416f);
            Pre3LefteyeSad.transform.localPosition = new Vector2(2.072f, 1.217f);
        }
    }
}
