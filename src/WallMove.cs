/*
 * Once switched on, shifts the object each frame, wrapping it back when x passes -40.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class WallMove : MonoBehaviour {


	bool ON;
	void Update () {
		if(ON){
			// Fixed per-frame step along local down, so speed follows frame rate.
			transform.Translate(0, -0.1f, 0);
			if(transform.position.x<-40){
				transform.position = new Vector3(40, 0,0);
			}

		}
	}
	public void WallMoveON(){
		ON = true;
	}
}
