using UnityEngine;

public class TitleScreenScript : MonoBehaviour {
	
	/// <summary>
	/// Counts down seconds; the menu loads once under one second is left.
	/// </summary>
	public float timeLeft = 30f;
	// Update is called once per frame
	void Update ()
	{
		timeLeft -= Time.deltaTime;
		print("Time left: " + timeLeft);
		// Nothing stops this from running, so the menu load is requested again every frame after
		// that point.
		if(timeLeft < 1f)
		{
			Scene.runMenuScreen();
		}
	}
}
