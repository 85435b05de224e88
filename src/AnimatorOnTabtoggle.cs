using UnityEngine;

/// <summary>
/// Sets "humbargar in" when play is sent as a message or an animation event.
/// </summary>
public class AnimatorOnTabtoggle : MonoBehaviour
{
    private Animator animator;
    // Start is called before the first frame update
    void Start()
    {
        this.animator = GetComponent<Animator>();
    }

    private void play()
    {
        this.animator.SetBool("humbargar in", true);
    }

}
