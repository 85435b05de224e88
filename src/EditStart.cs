/*
 * Shows and hides seven handle objects (Form, body, face, both shoulders, both feet) for one of
 * four characters: a main set and the Pre1, Pre2 and Pre3 sets. A handle is switched by enabling
 * or disabling its CircleCollider2D and its SVGRenderer together. Pre holds which character is
 * selected (0 for the main set, 1 to 3 for the others), and i holds whether that character's
 * handles are on. EditOn starts editing, EditChange toggles the handles, the four selector methods
 * change Pre and swap handles only while i is true, and EditEnd hides everything and resets Pre to
 * 0. PoseFixe and PoseFixefalse separately switch the Animator on newtiyoko and keep Fixed in
 * step, with SendMessage telling other objects about each change.
 */
using UnityEngine;

/// <summary>
/// The class defines no Start or Update, so nothing happens until one of its methods is called.
/// Every reference field below must be assigned in the Inspector before that call, because none is
/// checked for null. Most methods are private, so other objects reach them by name; SendMessage can
/// call private methods.
/// </summary>
public class EditStart : MonoBehaviour

{
    /// <summary>
    /// Root object of the main character. EditChange, EditOn and the selector for Pre 0 tween its z
    /// rotation back to 0. It also receives the checke0, checke1 and Canfalse messages, whichever
    /// character is selected.
    /// </summary>
    public GameObject objtiyoko;
    
    /// <summary>
    /// Carries the Animator that EditOn, PoseFixe and PoseFixefalse turn off and on. Freezing the
    /// pose means disabling this component. The object must have an Animator, or GetComponent
    /// returns null and the enabled assignment throws.
    /// </summary>
    public GameObject newtiyoko;
    /// <summary>
    /// Rotation targets for Pre 1, 2 and 3, used by EditChange and by the matching selector method
    /// in the same way objtiyoko is used for Pre 0.
    /// </summary>
    public GameObject objPre1tiyoko;
    public GameObject objPre2tiyoko;
    public GameObject objPre3tiyoko;
    /// <summary>
    /// Only ever activated, in EditEnd; nothing in this class deactivates it.
    /// </summary>
    public GameObject POSEUp;
    /// <summary>
    /// Its SVGRenderer swaps between two icons loaded from Resources. EditEDIT is shown while the
    /// handles are hidden by EditChange, and EditMOVE is shown whenever they come back or editing
    /// ends. If the asset path is not found, Resources.Load returns null and the renderer gets no
    /// graphic.
    /// </summary>
    public GameObject EditButton;
    /// <summary>
    /// Shown and hidden in step with the EditEDIT icon: active only while EditChange has the
    /// handles hidden.
    /// </summary>
    public GameObject Editcheck;
    /// <summary>
    /// Only read, in PoseFixe. While it is active in the hierarchy, releasing a fixed pose leaves
    /// the Animator off.
    /// </summary>
    public GameObject EDITUp;
    /// <summary>
    /// Receives MoveON from EditOn and nothing else in this class.
    /// </summary>
    public GameObject PoseFixed;
    /// <summary>
    /// Driven only by ActiveCheck, which makes each of these four objects follow whether the
    /// Pretiyoko objects are active.
    /// </summary>
    public GameObject EditTiyoko;
    public GameObject EditTiyokoPre1;
    public GameObject EditTiyokoPre2;
    public GameObject EditTiyokoPre3;

    /// <summary>
    /// Exactly one of these four is active after EditEnd or any selector method runs, and its index
    /// always equals the Pre value set in the same call.
    /// </summary>
    public GameObject IconSelector0;
    public GameObject IconSelector1;
    public GameObject IconSelector2;
    public GameObject IconSelector3;



    public SVGImporter.SVGRenderer Nose;

    public SVGImporter.SVGRenderer Mouse;
    public SVGImporter.SVGRenderer MouseO;
    public SVGImporter.SVGRenderer MouseSmile;
    public SVGImporter.SVGRenderer MouseNico;
    public SVGImporter.SVGRenderer MouseScared;
    public SVGImporter.SVGRenderer MouseAngrry;
    public SVGImporter.SVGRenderer MouseWorry;
    public SVGImporter.SVGRenderer MouseWow;
    public SVGImporter.SVGRenderer MouseOpen;
    public SVGImporter.SVGRenderer MouseEat;
    public SVGImporter.SVGRenderer MouseStick;

    public SVGImporter.SVGRenderer Righteye;
    public SVGImporter.SVGRenderer RighteyeClose;
    public SVGImporter.SVGRenderer RighteyeSmile;
    public SVGImporter.SVGRenderer RighteyeKya;
    public SVGImporter.SVGRenderer RighteyeKira;
    public SVGImporter.SVGRenderer RighteyeShock;
    public SVGImporter.SVGRenderer RighteyeSad;

    public SVGImporter.SVGRenderer Lefteye;
    public SVGImporter.SVGRenderer LefteyeClose;
    public SVGImporter.SVGRenderer LefteyeSmile;
    public SVGImporter.SVGRenderer LefteyeKya;
    public SVGImporter.SVGRenderer LefteyeKira;
    public SVGImporter.SVGRenderer LefteyeShock;
    public SVGImporter.SVGRenderer LefteyeSad;


    /// <summary>
    /// The main character's seven handles. Each must carry both a CircleCollider2D and an
    /// SVGRenderer, because every toggle fetches both with GetComponent and sets enabled without a
    /// null check. Disabling the collider takes the handle out of 2D physics hits and mouse events,
    /// and disabling the renderer hides it.
    /// </summary>
    public GameObject Form;
    public GameObject bodyIK;
    public GameObject FaceIK;
    public GameObject RightshoulderIK;
    public GameObject LeftshoulderIK;
    public GameObject RightfootIK;
    public GameObject LeftfootIK;
    /// <summary>
    /// Sent Touchrangefalse when the main handles return in EditChange, and Touchrangeture when
    /// EditChange hides the handles of any character.
    /// </summary>
    public GameObject Touchrange;

    /// <summary>
    /// Only the activeInHierarchy state of this object is read, by ActiveCheck. The Pre1 handle
    /// fields that follow are toggled exactly like the main set.
    /// </summary>
    public GameObject Pretiyoko1;
    public GameObject Pre1Form;
    public GameObject Pre1bodyIK;
    public GameObject Pre1FaceIK;
    public GameObject Pre1RightshoulderIK;
    public GameObject Pre1LeftshoulderIK;
    public GameObject Pre1RightfootIK;
    public GameObject Pre1LeftfootIK;
    public GameObject Pre1Touchrange;

    /// <summary>
    /// Same arrangement as the Pre1 group. It is selected by Pre 2 and reported through Pre2change
    /// in Returnchange.
    /// </summary>
    public GameObject Pretiyoko2;
    public GameObject Pre2Form;
    public GameObject Pre2bodyIK;
    public GameObject Pre2FaceIK;
    public GameObject Pre2RightshoulderIK;
    public GameObject Pre2LeftshoulderIK;
    public GameObject Pre2RightfootIK;
    public GameObject Pre2LeftfootIK;
    public GameObject Pre2Touchrange;

    /// <summary>
    /// Same arrangement as the Pre1 group. It is selected by Pre 3 and reported through Pre3change
    /// in Returnchange.
    /// </summary>
    public GameObject Pretiyoko3;
    public GameObject Pre3Form;
    public GameObject Pre3bodyIK;
    public GameObject Pre3FaceIK;
    public GameObject Pre3RightshoulderIK;
    public GameObject Pre3LeftshoulderIK;
    public GameObject Pre3RightfootIK;
    public GameObject Pre3LeftfootIK;
    public GameObject Pre3Touchrange;


    /// <summary>
    /// True while the selected character's handles are enabled. EditChange and EditEnd set it false
    /// after hiding the handles. EditChange and EditOn set it true after showing them. The selector
    /// methods read it to decide whether to swap handle sets. It starts true, so the first
    /// EditChange call hides the handles.
    /// </summary>
    public bool i = true;
    /// <summary>
    /// Set true whenever this class disables the Animator on newtiyoko. PoseFixe reads it to decide
    /// which way to toggle. In one case, inside PoseFixe, it is cleared while the Animator stays
    /// off.
    /// </summary>
    public bool Fixed;

    /// <summary>
    /// Selected character index, from 0 to 3. It is written by EditEnd and the four selector
    /// methods, and read by EditChange and Returnchange. Values outside 0 to 3 make both readers do
    /// nothing.
    /// </summary>
    public int Pre;

    /// <summary>
    /// Derives the visibility of the four EditTiyoko objects from the three Pretiyoko objects.
    /// activeInHierarchy is false when an object or any of its parents is inactive, so hiding a
    /// parent also counts as inactive here.
    /// </summary>
    public void ActiveCheck()
    {
        // EditTiyoko is shown when at least one Pretiyoko is active. For example, if only
        // Pretiyoko2 is active, EditTiyoko and EditTiyokoPre2 end up active and EditTiyokoPre1 and
        // EditTiyokoPre3 end up inactive.
        if(Pretiyoko1.activeInHierarchy == false && Pretiyoko2.activeInHierarchy == false && Pretiyoko3.activeInHierarchy == false)
        {
            EditTiyoko.SetActive(false);
        }
        else
        {
            EditTiyoko.SetActive(true);
        }


        // Each EditTiyokoPre object simply mirrors its own Pretiyoko, independent of the other two
        // and of Pre or i.
        if (Pretiyoko1.activeInHierarchy == true)
        {
            EditTiyokoPre1.SetActive(true);
        }
        else
        {
            EditTiyokoPre1.SetActive(false);
        }

        if (Pretiyoko2.activeInHierarchy == true)
        {
            EditTiyokoPre2.SetActive(true);
        }
        else
        {
            EditTiyokoPre2.SetActive(false);
        }

        if (Pretiyoko3.activeInHierarchy == true)
        {
            EditTiyokoPre3.SetActive(true);
        }
        else
        {
            EditTiyokoPre3.SetActive(false);
        }


    }

    /// <summary>
    /// Toggles handle visibility for the selected character, using i as the current state. When i
    /// is false, only the set chosen by Pre is re-enabled and its root is rotated upright. When i
    /// is true, all four sets are disabled at once, so switching off never depends on Pre.
    /// </summary>
    void EditChange()
    {
        // Showing branch. If Pre holds a value other than 0 to 3, none of the branches match: no
        // handles return, the icon is not changed and i stays false.
        if (i == false)
        {

            // Each branch reassigns the Pre value it tested, so the selection is kept across the
            // toggle. Only the handles, Touchrange and the tween target differ between branches.
            if (Pre == 0)
            {
                // Colliders first, then renderers. The two lists cover the same seven objects, so
                // a handle never ends up visible but unhittable, or the reverse, once the method
                // returns.
                Form.GetComponent<CircleCollider2D>().enabled = true;
                bodyIK.GetComponent<CircleCollider2D>().enabled = true;
                FaceIK.GetComponent<CircleCollider2D>().enabled = true;
                RightshoulderIK.GetComponent<CircleCollider2D>().enabled = true;
                LeftshoulderIK.GetComponent<CircleCollider2D>().enabled = true;
                RightfootIK.GetComponent<CircleCollider2D>().enabled = true;
                LeftfootIK.GetComponent<CircleCollider2D>().enabled = true;

                Form.GetComponent<SVGImporter.SVGRenderer>().enabled = true;
                bodyIK.GetComponent<SVGImporter.SVGRenderer>().enabled = true;
                FaceIK.GetComponent<SVGImporter.SVGRenderer>().enabled = true;
                RightshoulderIK.GetComponent<SVGImporter.SVGRenderer>().enabled = true;
                LeftshoulderIK.GetComponent<SVGImporter.SVGRenderer>().enabled = true;
                RightfootIK.GetComponent<SVGImporter.SVGRenderer>().enabled = true;
                LeftfootIK.GetComponent<SVGImporter.SVGRenderer>().enabled = true;

                // Each branch clears the selected character's own Touchrange; "checke0" goes to
                // objtiyoko whichever character is selected.
                Touchrange.SendMessage("Touchrangefalse");
                objtiyoko.SendMessage("checke0");


                // Switches the button back to the EditMOVE icon and hides Editcheck. This undoes
                // what the hiding branch below sets.
                EditButton.GetComponent<SVGImporter.SVGRenderer>().vectorGraphics = Resources.Load<SVGImporter.SVGAsset>("UI/UI Icon/EditMOVE");
                Editcheck.SetActive(false);
                // Tweens the root's z rotation to 0 over 0.5 seconds with a cubic ease in and out.
                // The call returns at once, so the rest of this branch runs while the rotation is
                // still in progress.
                iTween.RotateTo(objtiyoko, iTween.Hash("z", 0, "time", 0.5f, "easeType", iTween.EaseType.easeInOutCubic));
                // i = true marks the handles as on, so the next call takes the hiding branch.
                Pre = 0;
                i = true;
            }
            else if (Pre == 1)
            {
                Pre1Form.GetComponent<CircleCollider2D>().enabled = true;
                Pre1bodyIK.GetComponent<CircleCollider2D>().enabled = true;
                Pre1FaceIK.GetComponent<CircleCollider2D>().enabled = true;
                Pre1RightshoulderIK.GetComponent<CircleCollider2D>().enabled = true;
                Pre1LeftshoulderIK.GetComponent<CircleCollider2D>().enabled = true;
                Pre1RightfootIK.GetComponent<CircleCollider2D>().enabled = true;
                Pre1LeftfootIK.GetComponent<CircleCollider2D>().enabled = true;

                Pre1Form.GetComponent<SVGImporter.SVGRenderer>().enabled = true;
                Pre1bodyIK.GetComponent<SVGImporter.SVGRenderer>().enabled = true;
                Pre1FaceIK.GetComponent<SVGImporter.SVGRenderer>().enabled = true;
                Pre1RightshoulderIK.GetComponent<SVGImporter.SVGRenderer>().enabled = true;
                Pre1LeftshoulderIK.GetComponent<SVGImporter.SVGRenderer>().enabled = true;
                Pre1RightfootIK.GetComponent<SVGImporter.SVGRenderer>().enabled = true;
                Pre1LeftfootIK.GetComponent<SVGImporter.SVGRenderer>().enabled = true;

                Pre1Touchrange.SendMessage("Touchrangefalse");
                objtiyoko.SendMessage("checke0");
                EditButton.GetComponent<SVGImporter.SVGRenderer>().vectorGraphics = Resources.Load<SVGImporter.SVGAsset>("UI/UI Icon/EditMOVE");
                Editcheck.SetActive(false);
                iTween.RotateTo(objPre1tiyoko, iTween.Hash("z", 0, "time", 0.5f, "easeType", iTween.EaseType.easeInOutCubic));
                Pre = 1;
                i = true;
            }
            else if (Pre == 2)
            {
                Pre2Form.GetComponent<CircleCollider2D>().enabled = true;
                Pre2bodyIK.GetComponent<CircleCollider2D>().enabled = true;
                Pre2FaceIK.GetComponent<CircleCollider2D>().enabled = true;
                Pre2RightshoulderIK.GetComponent<CircleCollider2D>().enabled = true;
                Pre2LeftshoulderIK.GetComponent<CircleCollider2D>().enabled = true;
                Pre2RightfootIK.GetComponent<CircleCollider2D>().enabled = true;
                Pre2LeftfootIK.GetComponent<CircleCollider2D>().enabled = true;

                Pre2Form.GetComponent<SVGImporter.SVGRenderer>().enabled = true;
                Pre2bodyIK.GetComponent<SVGImporter.SVGRenderer>().enabled = true;
                Pre2FaceIK.GetComponent<SVGImporter.SVGRenderer>().enabled = true;
                Pre2RightshoulderIK.GetComponent<SVGImporter.SVGRenderer>().enabled = true;
                Pre2LeftshoulderIK.GetComponent<SVGImporter.SVGRenderer>().enabled = true;
                Pre2RightfootIK.GetComponent<SVGImporter.SVGRenderer>().enabled = true;
                Pre2LeftfootIK.GetComponent<SVGImporter.SVGRenderer>().enabled = true;

                Pre2Touchrange.SendMessage("Touchrangefalse");
                objtiyoko.SendMessage("checke0");
                EditButton.GetComponent<SVGImporter.SVGRenderer>().vectorGraphics = Resources.Load<SVGImporter.SVGAsset>("UI/UI Icon/EditMOVE");
                Editcheck.SetActive(false);
                iTween.RotateTo(objPre2tiyoko, iTween.Hash("z", 0, "time", 0.5f, "easeType", iTween.EaseType.easeInOutCubic));
                Pre = 2;
                i = true;
            }
            else if (Pre == 3)
            {
                Pre3Form.GetComponent<CircleCollider2D>().enabled = true;
                Pre3bodyIK.GetComponent<CircleCollider2D>().enabled = true;
                Pre3FaceIK.GetComponent<CircleCollider2D>().enabled = true;
                Pre3RightshoulderIK.GetComponent<CircleCollider2D>().enabled = true;
                Pre3LeftshoulderIK.GetComponent<CircleCollider2D>().enabled = true;
                Pre3RightfootIK.GetComponent<CircleCollider2D>().enabled = true;
                Pre3LeftfootIK.GetComponent<CircleCollider2D>().enabled = true;

                Pre3Form.GetComponent<SVGImporter.SVGRenderer>().enabled = true;
                Pre3bodyIK.GetComponent<SVGImporter.SVGRenderer>().enabled = true;
                Pre3FaceIK.GetComponent<SVGImporter.SVGRenderer>().enabled = true;
                Pre3RightshoulderIK.GetComponent<SVGImporter.SVGRenderer>().enabled = true;
                Pre3LeftshoulderIK.GetComponent<SVGImporter.SVGRenderer>().enabled = true;
                Pre3RightfootIK.GetComponent<SVGImporter.SVGRenderer>().enabled = true;
                Pre3LeftfootIK.GetComponent<SVGImporter.SVGRenderer>().enabled = true;

                Pre3Touchrange.SendMessage("Touchrangefalse");
                objtiyoko.SendMessage("checke0");
                EditButton.GetComponent<SVGImporter.SVGRenderer>().vectorGraphics = Resources.Load<SVGImporter.SVGAsset>("UI/UI Icon/EditMOVE");
                Editcheck.SetActive(false);
                iTween.RotateTo(objPre3tiyoko, iTween.Hash("z", 0, "time", 0.5f, "easeType", iTween.EaseType.easeInOutCubic));
                Pre = 3;
                i = true;
            }
        }
        else
        {
            // Hides all 28 handles, seven for each of the four characters, whatever Pre holds. A
            // set left enabled by an earlier path is therefore switched off too.
            Form.GetComponent<CircleCollider2D>().enabled = false;
            bodyIK.GetComponent<CircleCollider2D>().enabled = false;
            FaceIK.GetComponent<CircleCollider2D>().enabled = false;
            RightshoulderIK.GetComponent<CircleCollider2D>().enabled = false;
            LeftshoulderIK.GetComponent<CircleCollider2D>().enabled = false;
            RightfootIK.GetComponent<CircleCollider2D>().enabled = false;
            LeftfootIK.GetComponent<CircleCollider2D>().enabled = false;

            Form.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            bodyIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            FaceIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            RightshoulderIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            LeftshoulderIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            RightfootIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            LeftfootIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;

            Pre1Form.GetComponent<CircleCollider2D>().enabled = false;
            Pre1bodyIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre1FaceIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre1RightshoulderIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre1LeftshoulderIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre1RightfootIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre1LeftfootIK.GetComponent<CircleCollider2D>().enabled = false;

            Pre1Form.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre1bodyIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre1FaceIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre1RightshoulderIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre1LeftshoulderIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre1RightfootIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre1LeftfootIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;

            Pre2Form.GetComponent<CircleCollider2D>().enabled = false;
            Pre2bodyIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre2FaceIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre2RightshoulderIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre2LeftshoulderIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre2RightfootIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre2LeftfootIK.GetComponent<CircleCollider2D>().enabled = false;

            Pre2Form.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre2bodyIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre2FaceIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre2RightshoulderIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre2LeftshoulderIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre2RightfootIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre2LeftfootIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;

            Pre3Form.GetComponent<CircleCollider2D>().enabled = false;
            Pre3bodyIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre3FaceIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre3RightshoulderIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre3LeftshoulderIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre3RightfootIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre3LeftfootIK.GetComponent<CircleCollider2D>().enabled = false;

            Pre3Form.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre3bodyIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre3FaceIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre3RightshoulderIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre3LeftshoulderIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre3RightfootIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre3LeftfootIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;

            // Only the main Touchrange receives Touchrangeture, and only objtiyoko receives
            // checke1, even when a Pre1 to Pre3 character is selected. The showing branch, by
            // contrast, clears the Touchrange of the selected character.
            Touchrange.SendMessage("Touchrangeture");
            objtiyoko.SendMessage("checke1");

            // EditEDIT icon plus an active Editcheck is the visible sign that the handles are
            // hidden.
            EditButton.GetComponent<SVGImporter.SVGRenderer>().vectorGraphics = Resources.Load<SVGImporter.SVGAsset>("UI/UI Icon/EditEDIT");
            Editcheck.SetActive(true);
            // Pre is left unchanged here, so the next call brings back the same character's
            // handles. For example, with Pre equal to 2, hiding then showing re-enables the Pre2
            // set and rotates objPre2tiyoko.
            i = false;
        }

    

    }

    /// <summary>
    /// Starts editing on the main character only. Its seven handles are enabled, the Animator is
    /// stopped so the pose holds still, and the root is rotated upright. The Pre1 to Pre3 handles,
    /// Pre, the icon selectors and the EditButton icon are not touched, so they keep whatever
    /// earlier calls left.
    /// </summary>
    void EditOn()
    {
        Form.GetComponent<CircleCollider2D>().enabled = true;
        bodyIK.GetComponent<CircleCollider2D>().enabled = true;
        FaceIK.GetComponent<CircleCollider2D>().enabled = true;
        RightshoulderIK.GetComponent<CircleCollider2D>().enabled = true;
        LeftshoulderIK.GetComponent<CircleCollider2D>().enabled = true;
        RightfootIK.GetComponent<CircleCollider2D>().enabled = true;
        LeftfootIK.GetComponent<CircleCollider2D>().enabled = true;

        Form.GetComponent<SVGImporter.SVGRenderer>().enabled = true;
        bodyIK.GetComponent<SVGImporter.SVGRenderer>().enabled = true;
        FaceIK.GetComponent<SVGImporter.SVGRenderer>().enabled = true;
        RightshoulderIK.GetComponent<SVGImporter.SVGRenderer>().enabled = true;
        LeftshoulderIK.GetComponent<SVGImporter.SVGRenderer>().enabled = true;
        RightfootIK.GetComponent<SVGImporter.SVGRenderer>().enabled = true;
        LeftfootIK.GetComponent<SVGImporter.SVGRenderer>().enabled = true;

        // Stopping the Animator first keeps animation from overriding the handle positions while
        // they are edited.
        newtiyoko.GetComponent<Animator>().enabled = false;

        // Notifies objtiyoko and PoseFixed by message name. SendMessage with default options logs
        // an error if no component on the target has a matching method.
        objtiyoko.SendMessage("checke0");
        objtiyoko.SendMessage("Canfalse");
        PoseFixed.SendMessage("MoveON");
        iTween.RotateTo(objtiyoko, iTween.Hash("z", 0, "time", 0.5f, "easeType", iTween.EaseType.easeInOutCubic));
        // Fixed and i are set together, so a later PoseFixe call sees the pose as fixed and
        // EditChange sees the handles as on.
        Fixed = true;
        i = true;
    }


    /// <summary>
    /// Ends editing by hiding all 28 handles. It then restores POSEUp, the EditMOVE icon and
    /// Editcheck, and resets the selection to the main character. It does not re-enable the
    /// Animator; that is left to PoseFixe or PoseFixefalse.
    /// </summary>
    void EditEnd()
    {
        Form.GetComponent<CircleCollider2D>().enabled = false;
        bodyIK.GetComponent<CircleCollider2D>().enabled = false;
        FaceIK.GetComponent<CircleCollider2D>().enabled = false;
        RightshoulderIK.GetComponent<CircleCollider2D>().enabled = false;
        LeftshoulderIK.GetComponent<CircleCollider2D>().enabled = false;
        RightfootIK.GetComponent<CircleCollider2D>().enabled = false;
        LeftfootIK.GetComponent<CircleCollider2D>().enabled = false;

        Form.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
        bodyIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
        FaceIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
        RightshoulderIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
        LeftshoulderIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
        RightfootIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
        LeftfootIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;

        Pre1Form.GetComponent<CircleCollider2D>().enabled = false;
        Pre1bodyIK.GetComponent<CircleCollider2D>().enabled = false;
        Pre1FaceIK.GetComponent<CircleCollider2D>().enabled = false;
        Pre1RightshoulderIK.GetComponent<CircleCollider2D>().enabled = false;
        Pre1LeftshoulderIK.GetComponent<CircleCollider2D>().enabled = false;
        Pre1RightfootIK.GetComponent<CircleCollider2D>().enabled = false;
        Pre1LeftfootIK.GetComponent<CircleCollider2D>().enabled = false;

        Pre1Form.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
        Pre1bodyIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
        Pre1FaceIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
        Pre1RightshoulderIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
        Pre1LeftshoulderIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
        Pre1RightfootIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
        Pre1LeftfootIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;

        Pre2Form.GetComponent<CircleCollider2D>().enabled = false;
        Pre2bodyIK.GetComponent<CircleCollider2D>().enabled = false;
        Pre2FaceIK.GetComponent<CircleCollider2D>().enabled = false;
        Pre2RightshoulderIK.GetComponent<CircleCollider2D>().enabled = false;
        Pre2LeftshoulderIK.GetComponent<CircleCollider2D>().enabled = false;
        Pre2RightfootIK.GetComponent<CircleCollider2D>().enabled = false;
        Pre2LeftfootIK.GetComponent<CircleCollider2D>().enabled = false;

        Pre2Form.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
        Pre2bodyIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
        Pre2FaceIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
        Pre2RightshoulderIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
        Pre2LeftshoulderIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
        Pre2RightfootIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
        Pre2LeftfootIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;


        Pre3Form.GetComponent<CircleCollider2D>().enabled = false;
        Pre3bodyIK.GetComponent<CircleCollider2D>().enabled = false;
        Pre3FaceIK.GetComponent<CircleCollider2D>().enabled = false;
        Pre3RightshoulderIK.GetComponent<CircleCollider2D>().enabled = false;
        Pre3LeftshoulderIK.GetComponent<CircleCollider2D>().enabled = false;
        Pre3RightfootIK.GetComponent<CircleCollider2D>().enabled = false;
        Pre3LeftfootIK.GetComponent<CircleCollider2D>().enabled = false;

        Pre3Form.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
        Pre3bodyIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
        Pre3FaceIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
        Pre3RightshoulderIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
        Pre3LeftshoulderIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
        Pre3RightfootIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
        Pre3LeftfootIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;



        // POSEUp is re-activated here only; the code that hides it is elsewhere.
        POSEUp.SetActive(true);
        EditButton.GetComponent<SVGImporter.SVGRenderer>().vectorGraphics = Resources.Load<SVGImporter.SVGAsset>("UI/UI Icon/EditMOVE");
        Editcheck.SetActive(false);
        objtiyoko.SendMessage("checke0");

        // The icon selector is forced back to slot 0 to match Pre = 0 below.
        IconSelector0.SetActive(true);
        IconSelector1.SetActive(false);
        IconSelector2.SetActive(false);
        IconSelector3.SetActive(false);

        // With Pre = 0 and i = false, a following EditChange call takes its showing branch and
        // brings back the main character's handles. A selector call made in between only moves the
        // icon and Pre, because i is false.
        Pre = 0;
        i = false;
    }


    /// <summary>
    /// Selects the main character (Pre 0). While i is true, it turns the main handles on and the
    /// other three sets off, so only one set is hittable at a time. While i is false, it only
    /// changes the icon and Pre, and the handles appear later when EditChange runs.
    /// </summary>
    void TiyokoEditOn()
    {

        // The guard keeps a selection made while handles are hidden from making any of them
        // visible.
        if (i == true)
        {

            Form.GetComponent<CircleCollider2D>().enabled = true;
            bodyIK.GetComponent<CircleCollider2D>().enabled = true;
            FaceIK.GetComponent<CircleCollider2D>().enabled = true;
            RightshoulderIK.GetComponent<CircleCollider2D>().enabled = true;
            LeftshoulderIK.GetComponent<CircleCollider2D>().enabled = true;
            RightfootIK.GetComponent<CircleCollider2D>().enabled = true;
            LeftfootIK.GetComponent<CircleCollider2D>().enabled = true;

            Form.GetComponent<SVGImporter.SVGRenderer>().enabled = true;
            bodyIK.GetComponent<SVGImporter.SVGRenderer>().enabled = true;
            FaceIK.GetComponent<SVGImporter.SVGRenderer>().enabled = true;
            RightshoulderIK.GetComponent<SVGImporter.SVGRenderer>().enabled = true;
            LeftshoulderIK.GetComponent<SVGImporter.SVGRenderer>().enabled = true;
            RightfootIK.GetComponent<SVGImporter.SVGRenderer>().enabled = true;
            LeftfootIK.GetComponent<SVGImporter.SVGRenderer>().enabled = true;




            Pre1Form.GetComponent<CircleCollider2D>().enabled = false;
            Pre1bodyIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre1FaceIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre1RightshoulderIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre1LeftshoulderIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre1RightfootIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre1LeftfootIK.GetComponent<CircleCollider2D>().enabled = false;

            Pre1Form.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre1bodyIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre1FaceIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre1RightshoulderIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre1LeftshoulderIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre1RightfootIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre1LeftfootIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;




            Pre2Form.GetComponent<CircleCollider2D>().enabled = false;
            Pre2bodyIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre2FaceIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre2RightshoulderIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre2LeftshoulderIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre2RightfootIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre2LeftfootIK.GetComponent<CircleCollider2D>().enabled = false;

            Pre2Form.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre2bodyIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre2FaceIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre2RightshoulderIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre2LeftshoulderIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre2RightfootIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre2LeftfootIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;






            Pre3Form.GetComponent<CircleCollider2D>().enabled = false;
            Pre3bodyIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre3FaceIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre3RightshoulderIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre3LeftshoulderIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre3RightfootIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre3LeftfootIK.GetComponent<CircleCollider2D>().enabled = false;

            Pre3Form.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre3bodyIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre3FaceIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre3RightshoulderIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre3LeftshoulderIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre3RightfootIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre3LeftfootIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;


          


        }
        // The icon and Pre update even when i is false, so the choice is remembered for the next
        // EditChange. This selector, unlike the other three, starts no rotation.
        IconSelector0.SetActive(true);
        IconSelector1.SetActive(false);
        IconSelector2.SetActive(false);
        IconSelector3.SetActive(false);
        Pre = 0;
    }

    /// <summary>
    /// Selects character 1. With i true it enables only the Pre1 handles and disables the other
    /// three sets. In every case it marks icon slot 1, rotates objPre1tiyoko upright and sets Pre
    /// to 1.
    /// </summary>
    void Pre1EditOn()
    {

        if (i == true)
        {

            Form.GetComponent<CircleCollider2D>().enabled = false;
            bodyIK.GetComponent<CircleCollider2D>().enabled = false;
            FaceIK.GetComponent<CircleCollider2D>().enabled = false;
            RightshoulderIK.GetComponent<CircleCollider2D>().enabled = false;
            LeftshoulderIK.GetComponent<CircleCollider2D>().enabled = false;
            RightfootIK.GetComponent<CircleCollider2D>().enabled = false;
            LeftfootIK.GetComponent<CircleCollider2D>().enabled = false;

            Form.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            bodyIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            FaceIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            RightshoulderIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            LeftshoulderIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            RightfootIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            LeftfootIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;




            Pre1Form.GetComponent<CircleCollider2D>().enabled = true;
            Pre1bodyIK.GetComponent<CircleCollider2D>().enabled = true;
            Pre1FaceIK.GetComponent<CircleCollider2D>().enabled = true;
            Pre1RightshoulderIK.GetComponent<CircleCollider2D>().enabled = true;
            Pre1LeftshoulderIK.GetComponent<CircleCollider2D>().enabled = true;
            Pre1RightfootIK.GetComponent<CircleCollider2D>().enabled = true;
            Pre1LeftfootIK.GetComponent<CircleCollider2D>().enabled = true;

            Pre1Form.GetComponent<SVGImporter.SVGRenderer>().enabled = true;
            Pre1bodyIK.GetComponent<SVGImporter.SVGRenderer>().enabled = true;
            Pre1FaceIK.GetComponent<SVGImporter.SVGRenderer>().enabled = true;
            Pre1RightshoulderIK.GetComponent<SVGImporter.SVGRenderer>().enabled = true;
            Pre1LeftshoulderIK.GetComponent<SVGImporter.SVGRenderer>().enabled = true;
            Pre1RightfootIK.GetComponent<SVGImporter.SVGRenderer>().enabled = true;
            Pre1LeftfootIK.GetComponent<SVGImporter.SVGRenderer>().enabled = true;




            Pre2Form.GetComponent<CircleCollider2D>().enabled = false;
            Pre2bodyIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre2FaceIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre2RightshoulderIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre2LeftshoulderIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre2RightfootIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre2LeftfootIK.GetComponent<CircleCollider2D>().enabled = false;

            Pre2Form.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre2bodyIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre2FaceIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre2RightshoulderIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre2LeftshoulderIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre2RightfootIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre2LeftfootIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;





            Pre3Form.GetComponent<CircleCollider2D>().enabled = false;
            Pre3bodyIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre3FaceIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre3RightshoulderIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre3LeftshoulderIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre3RightfootIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre3LeftfootIK.GetComponent<CircleCollider2D>().enabled = false;

            Pre3Form.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre3bodyIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre3FaceIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre3RightshoulderIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre3LeftshoulderIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre3RightfootIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre3LeftfootIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;






        }

        // Everything after the if block runs whatever i is. Calling this while handles are hidden
        // still moves the icon, rotates objPre1tiyoko and updates Pre.
        IconSelector0.SetActive(false);
        IconSelector1.SetActive(true);
        IconSelector2.SetActive(false);
        IconSelector3.SetActive(false);
        // Starts a 0.5 second eased tween of the z rotation to 0 and returns immediately; Pre is
        // updated before the tween finishes.
        iTween.RotateTo(objPre1tiyoko, iTween.Hash("z", 0, "time", 0.5f, "easeType", iTween.EaseType.easeInOutCubic));
        Pre = 1;

    }

    /// <summary>
    /// Selects character 2, with the same pattern as Pre1EditOn. It swaps handles only when i is
    /// true, then always marks icon slot 2, rotates objPre2tiyoko and sets Pre to 2.
    /// </summary>
    void Pre2EditOn()
    {

        if (i == true)
        {


            Form.GetComponent<CircleCollider2D>().enabled = false;
            bodyIK.GetComponent<CircleCollider2D>().enabled = false;
            FaceIK.GetComponent<CircleCollider2D>().enabled = false;
            RightshoulderIK.GetComponent<CircleCollider2D>().enabled = false;
            LeftshoulderIK.GetComponent<CircleCollider2D>().enabled = false;
            RightfootIK.GetComponent<CircleCollider2D>().enabled = false;
            LeftfootIK.GetComponent<CircleCollider2D>().enabled = false;

            Form.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            bodyIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            FaceIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            RightshoulderIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            LeftshoulderIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            RightfootIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            LeftfootIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;




            Pre1Form.GetComponent<CircleCollider2D>().enabled = false;
            Pre1bodyIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre1FaceIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre1RightshoulderIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre1LeftshoulderIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre1RightfootIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre1LeftfootIK.GetComponent<CircleCollider2D>().enabled = false;

            Pre1Form.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre1bodyIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre1FaceIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre1RightshoulderIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre1LeftshoulderIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre1RightfootIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre1LeftfootIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;




            Pre2Form.GetComponent<CircleCollider2D>().enabled = true;
            Pre2bodyIK.GetComponent<CircleCollider2D>().enabled = true;
            Pre2FaceIK.GetComponent<CircleCollider2D>().enabled = true;
            Pre2RightshoulderIK.GetComponent<CircleCollider2D>().enabled = true;
            Pre2LeftshoulderIK.GetComponent<CircleCollider2D>().enabled = true;
            Pre2RightfootIK.GetComponent<CircleCollider2D>().enabled = true;
            Pre2LeftfootIK.GetComponent<CircleCollider2D>().enabled = true;

            Pre2Form.GetComponent<SVGImporter.SVGRenderer>().enabled = true;
            Pre2bodyIK.GetComponent<SVGImporter.SVGRenderer>().enabled = true;
            Pre2FaceIK.GetComponent<SVGImporter.SVGRenderer>().enabled = true;
            Pre2RightshoulderIK.GetComponent<SVGImporter.SVGRenderer>().enabled = true;
            Pre2LeftshoulderIK.GetComponent<SVGImporter.SVGRenderer>().enabled = true;
            Pre2RightfootIK.GetComponent<SVGImporter.SVGRenderer>().enabled = true;
            Pre2LeftfootIK.GetComponent<SVGImporter.SVGRenderer>().enabled = true;






            Pre3Form.GetComponent<CircleCollider2D>().enabled = false;
            Pre3bodyIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre3FaceIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre3RightshoulderIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre3LeftshoulderIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre3RightfootIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre3LeftfootIK.GetComponent<CircleCollider2D>().enabled = false;

            Pre3Form.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre3bodyIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre3FaceIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre3RightshoulderIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre3LeftshoulderIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre3RightfootIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre3LeftfootIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;



        }
        // Slot 2 is active and the others are inactive, keeping the icon in step with the Pre
        // value assigned below.
        IconSelector0.SetActive(false);
        IconSelector1.SetActive(false);
        IconSelector2.SetActive(true);
        IconSelector3.SetActive(false);
        iTween.RotateTo(objPre2tiyoko, iTween.Hash("z", 0, "time", 0.5f, "easeType", iTween.EaseType.easeInOutCubic));
        Pre = 2;

    }
    /// <summary>
    /// Selects character 3, with the same pattern as the other selectors. It swaps handles to the
    /// Pre3 set when i is true, then always marks icon slot 3, rotates objPre3tiyoko and sets Pre
    /// to 3.
    /// </summary>
    void Pre3EditOn()
    {
        if (i == true)
        {

            Form.GetComponent<CircleCollider2D>().enabled = false;
            bodyIK.GetComponent<CircleCollider2D>().enabled = false;
            FaceIK.GetComponent<CircleCollider2D>().enabled = false;
            RightshoulderIK.GetComponent<CircleCollider2D>().enabled = false;
            LeftshoulderIK.GetComponent<CircleCollider2D>().enabled = false;
            RightfootIK.GetComponent<CircleCollider2D>().enabled = false;
            LeftfootIK.GetComponent<CircleCollider2D>().enabled = false;

            Form.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            bodyIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            FaceIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            RightshoulderIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            LeftshoulderIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            RightfootIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            LeftfootIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;




            Pre1Form.GetComponent<CircleCollider2D>().enabled = false;
            Pre1bodyIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre1FaceIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre1RightshoulderIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre1LeftshoulderIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre1RightfootIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre1LeftfootIK.GetComponent<CircleCollider2D>().enabled = false;

            Pre1Form.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre1bodyIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre1FaceIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre1RightshoulderIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre1LeftshoulderIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre1RightfootIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre1LeftfootIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;

            Pre2Form.GetComponent<CircleCollider2D>().enabled = false;
            Pre2bodyIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre2FaceIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre2RightshoulderIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre2LeftshoulderIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre2RightfootIK.GetComponent<CircleCollider2D>().enabled = false;
            Pre2LeftfootIK.GetComponent<CircleCollider2D>().enabled = false;

            Pre2Form.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre2bodyIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre2FaceIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre2RightshoulderIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre2LeftshoulderIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre2RightfootIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;
            Pre2LeftfootIK.GetComponent<SVGImporter.SVGRenderer>().enabled = false;




            Pre3Form.GetComponent<CircleCollider2D>().enabled = true;
            Pre3bodyIK.GetComponent<CircleCollider2D>().enabled = true;
            Pre3FaceIK.GetComponent<CircleCollider2D>().enabled = true;
            Pre3RightshoulderIK.GetComponent<CircleCollider2D>().enabled = true;
            Pre3LeftshoulderIK.GetComponent<CircleCollider2D>().enabled = true;
            Pre3RightfootIK.GetComponent<CircleCollider2D>().enabled = true;
            Pre3LeftfootIK.GetComponent<CircleCollider2D>().enabled = true;

            Pre3Form.GetComponent<SVGImporter.SVGRenderer>().enabled = true;
            Pre3bodyIK.GetComponent<SVGImporter.SVGRenderer>().enabled = true;
            Pre3FaceIK.GetComponent<SVGImporter.SVGRenderer>().enabled = true;
            Pre3RightshoulderIK.GetComponent<SVGImporter.SVGRenderer>().enabled = true;
            Pre3LeftshoulderIK.GetComponent<SVGImporter.SVGRenderer>().enabled = true;
            Pre3RightfootIK.GetComponent<SVGImporter.SVGRenderer>().enabled = true;
            Pre3LeftfootIK.GetComponent<SVGImporter.SVGRenderer>().enabled = true;
        }
        // As in the other selectors, the icon, the rotation and Pre are updated even when i is
        // false.
        IconSelector0.SetActive(false);
        IconSelector1.SetActive(false);
        IconSelector2.SetActive(false);
        IconSelector3.SetActive(true);
        iTween.RotateTo(objPre3tiyoko, iTween.Hash("z", 0, "time", 0.5f, "easeType", iTween.EaseType.easeInOutCubic));
        Pre = 3;
    }




    /// <summary>
    /// Tells the given object which character is selected by sending it a message whose name
    /// depends on Pre. The receiver must have a method with that name, or SendMessage logs an error
    /// under its default options. Returnobj must not be null.
    /// </summary>
    public void Returnchange(GameObject Returnobj)
    {


        // For example, after Pre2EditOn has run, Pre is 2 and Returnobj receives Pre2change. After
        // EditEnd, Pre is 0 and it receives Tiyokochange. A Pre outside 0 to 3 sends nothing.
        if (Pre == 0)
        {
            Returnobj.SendMessage("Tiyokochange");
        }
        else if (Pre == 1)
        {
            Returnobj.SendMessage("Pre1change");
        }
        else if (Pre == 2)
        {
            Returnobj.SendMessage("Pre2change");
        }
        else if (Pre == 3)
        {
            Returnobj.SendMessage("Pre3change");
        }



    }

    /// <summary>
    /// Toggles whether the pose is frozen. When Fixed is false, it stops the Animator, sets Fixed
    /// and sends Canfalse. When Fixed is true, it clears Fixed and restarts the Animator with
    /// Cantrue, except while EDITUp is active.
    /// </summary>
    public void PoseFixe()
    {
        if (Fixed == false)
        {
            newtiyoko.GetComponent<Animator>().enabled = false;
            Fixed = true;
            // gameObject.SendMessage targets the components on the object this script sits on, not
            // objtiyoko. Whatever methods named Canfalse exist there are called, and none is
            // defined in this class.
            gameObject.SendMessage("Canfalse");
        }
        else
        {
            // While EDITUp is active in the hierarchy, only the flag is cleared. The Animator
            // stays disabled and no Cantrue is sent, so Fixed reads false while the pose is still
            // held.
            if (EDITUp.activeInHierarchy == true)
            {
                Fixed = false;
            }
            else
            {
                // Normal release: the Animator restarts, Fixed is cleared, and Cantrue goes to
                // this object's components, mirroring the fixing branch.
                newtiyoko.GetComponent<Animator>().enabled = true;
                Fixed = false;
                gameObject.SendMessage("Cantrue");
            }


        }



    }


    /// <summary>
    /// Releases a frozen pose unconditionally. It ignores both Fixed and EDITUp, so it also
    /// restarts the Animator in the case where PoseFixe would leave it off. Calling it when the
    /// pose is not fixed still sends Cantrue again.
    /// </summary>
    public void PoseFixefalse()
    {

        newtiyoko.GetComponent<Animator>().enabled = true;
        Fixed = false;
        gameObject.SendMessage("Cantrue");

    }
}
