/*
 * On a 2D collision with an object tagged CraneWall, sends TweenKill to the Stage object.
 */
using UnityEngine;

public class ArmCollider : MonoBehaviour
{
	public GameObject Stage;

	// Use this for initialization
	void Start()
	{
        
    }

	private void OnCollisionEnter2D(Collision2D other)
	{
        if(other.gameObject.tag == "CraneWall")
        {
            Stage.SendMessage("TweenKill");
        }
    }
}
