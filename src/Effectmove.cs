/*
 * Attaches this GameObject to one of eleven target objects and keeps it there. selecteffect
 * records the chosen key in acs, resizes this object from the target's scale and sets the
 * Animator's Circle flag. Update then copies the target's world position onto this object every
 * frame for as long as acs holds that key. Start must have run before selecteffect, because the
 * Animator reference that selecteffect uses is fetched there.
 */
using UnityEngine;

public class Effectmove : MonoBehaviour
{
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
    public GameObject tiyoko;

    /// <summary>
    /// Fetched from this same GameObject in Start and null until then.
    /// </summary>
    private Animator animator;

    /// <summary>
    /// Key of the target being followed, read by Update each frame. It is public, so a value set in
    /// the Inspector is followed from the first frame; selecteffect changes it only when it
    /// receives a known key.
    /// </summary>
    public string acs;

    void Start()
    {

        animator = GetComponent<Animator>();
    }


    /// <summary>
    /// Takes "01" to "10" or "tiyoko". Any other key leaves acs, the scale and the Animator
    /// untouched, so the previous target keeps being followed.
    /// </summary>
    public void selecteffect(string acsd)
    { 

        if (acsd == "01")
        {
            acs = acsd;

            // The new scale starts from the target's localScale: x grows by 3, y is set to that
            // new x, and z is kept. A target scale of (1, 2, 1) gives (4, 4, 1), so x and y always
            // end up equal whatever the target's y was.
            Vector3 scale = Stampobj01.transform.localScale;
            scale.x = scale.x + 3.0f;
            scale.y = scale.x;
            this.gameObject.transform.localScale = scale;

            // Set to true on every selection; nothing in this class sets it back to false.
            animator.SetBool("Circle", true);
        }
        if (acsd =="02")
        {
            acs = acsd;
            Vector3 scale = Stampobj02.transform.localScale;
            scale.x = scale.x + 3.0f;
            scale.y = scale.x;
            this.gameObject.transform.localScale = scale;

            animator.SetBool("Circle", true);
        }
        if (acsd == "03")
        {
            acs = acsd;
            Vector3 scale = Stampobj03.transform.localScale;

            scale.x = scale.x + 3.0f;
            scale.y = scale.x;
            this.gameObject.transform.localScale = scale;

            animator.SetBool("Circle", true);
        }
        if (acsd == "04")
        {
            acs = acsd;
            Vector3 scale = Stampobj04.transform.localScale;

            scale.x = scale.x + 3.0f;
            scale.y = scale.x;
            this.gameObject.transform.localScale = scale;
            animator.SetBool("Circle", true);
        }
        if (acsd == "05")
        {
            acs = acsd;
            Vector3 scale = Stampobj05.transform.localScale;

            scale.x = scale.x + 3.0f;
            scale.y = scale.x;
            this.gameObject.transform.localScale = scale;
            animator.SetBool("Circle", true);
        }
        if (acsd == "06")
        {
            acs = acsd;
            Vector3 scale = Stampobj06.transform.localScale;

            scale.x = scale.x + 3.0f;
            scale.y = scale.x;
            this.gameObject.transform.localScale = scale;
            animator.SetBool("Circle", true);
        }
        if (acsd == "07")
        {
            acs = acsd;
            Vector3 scale = Stampobj07.transform.localScale;

            scale.x = scale.x + 3.0f;
            scale.y = scale.x;
            this.gameObject.transform.localScale = scale;
            animator.SetBool("Circle", true);
        }
        if (acsd == "08")
        {
            acs = acsd;
            Vector3 scale = Stampobj08.transform.localScale;

            scale.x = scale.x + 3.0f;
            scale.y = scale.x;
            this.gameObject.transform.localScale = scale;
            animator.SetBool("Circle", true);
        }
        if (acsd == "09")
        {
            acs = acsd;
            Vector3 scale = Stampobj09.transform.localScale;

            scale.x = scale.x + 3.0f;
            scale.y = scale.x;
            this.gameObject.transform.localScale = scale;
            animator.SetBool("Circle", true);
        }
        if (acsd == "10")
        {
            acs = acsd;
            Vector3 scale = Stampobj10.transform.localScale;

            scale.x = scale.x + 3.0f;
            scale.y = scale.x;
            this.gameObject.transform.localScale = scale;
            animator.SetBool("Circle", true);
        }
        if (acsd == "tiyoko")
        {
            acs = acsd;
            Vector3 scale = tiyoko.transform.localScale;

            scale.x = scale.x + 3.0f;
            scale.y = scale.x;
            this.gameObject.transform.localScale = scale;
            animator.SetBool("Circle", true);
        }
    }

    /// <summary>
    /// Follows position only, not rotation or scale. It runs each frame so the object keeps up with
    /// a moving target; with acs empty or unknown, nothing moves.
    /// </summary>
    void Update() {
        if (acs == "01") {
            this.gameObject.transform.position = Stampobj01.transform.position;
        }
        if (acs == "02") {
            this.gameObject.transform.position = Stampobj02.transform.position;
        }
        if (acs == "03") {
            this.gameObject.transform.position = Stampobj03.transform.position;
        }
        if (acs == "04") {
            this.gameObject.transform.position = Stampobj04.transform.position;
        }
        if (acs == "05") {
            this.gameObject.transform.position = Stampobj05.transform.position;
        }
        if (acs == "06") {
            this.gameObject.transform.position = Stampobj06.transform.position;
        }
        if (acs == "07") {
            this.gameObject.transform.position = Stampobj07.transform.position;
        }
        if (acs == "08") {
            this.gameObject.transform.position = Stampobj08.transform.position;
        }
        if (acs == "09") {
            this.gameObject.transform.position = Stampobj09.transform.position;
        }
        if (acs == "10") {
            this.gameObject.transform.position = Stampobj10.transform.position;
        }
        if (acs == "tiyoko") {
            this.gameObject.transform.position = tiyoko.transform.position;
        }
    }
}
