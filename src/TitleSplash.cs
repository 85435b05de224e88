using UnityEngine;
using UnityEngine.SceneManagement;

public class TitleSplash : MonoBehaviour
{
	private float startTime;

	// Use this for initialization
	void Start()
	{
		startTime = Time.time;
	}

	// Update is called once per frame
	void Update()
	{
		// The timer counts from Start, including splash time, so the load fires once 3.5 s have
		// passed and the splash is gone.
		if (!Application.isShowingSplashScreen)
		{
			float currentTime = Time.time; //現在時刻
			float elapsedTime = currentTime - startTime; //経過時刻

			if (elapsedTime > 3.5f)
			{
				SceneManager.LoadScene("Dress up generator -11-");
			}
		}
	}
}
