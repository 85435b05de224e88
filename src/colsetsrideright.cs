/*
 * Between an OnRD call and the next OnRU call, moves player's local x to the right by one unit per
 * second each frame, stopping at 2.73.
 */
using UnityEngine;

public class colsetsrideright : MonoBehaviour
{
	public GameObject player;
	private bool now;

	void Update()
	{
		if(now == true)
		{
			var pos = player.transform.localPosition;
			pos.x += 1 * Time.deltaTime;

			if(pos.x > 2.73f)
			{
				pos.x = 2.73f;
			}

			player.transform.localPosition = pos;
		}
	}

	public void OnRD()
	{
		now = true;
	}

	public void OnRU()
	{
		now = false;
	}
}
