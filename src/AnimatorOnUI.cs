/*
 * Sets bool parameters on this object's Animator to start dress-up animations. Start caches the
 * Animator, so it must run before play or playin.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class AnimatorOnUI : MonoBehaviour
{
    private Animator animator;
    // Start is called before the first frame update
    void Start()
    {
        this.animator = GetComponent<Animator>();
    }

    private void play()
    {
        this.animator.SetBool("Dressup", true);
    }

    private void playin()
    {
        this.animator.SetBool("Dress In", true);
    }
}
