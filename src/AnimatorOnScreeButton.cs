using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.SceneManagement;

/// <summary>
/// Sets the "screenshot in" bool. play is private, so it runs only through a message or an
/// animation event.
/// </summary>
public class AnimatorOnScreeButton : MonoBehaviour
{
    private Animator animator;
    // Start is called before the first frame update
    void Start()
    {
        this.animator = GetComponent<Animator>();
    }

    private void play()
    {
        this.animator.SetBool("screenshot in", true);
    }

}
