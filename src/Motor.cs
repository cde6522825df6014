using UnityEngine;

public class Motor : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		// The engine is muted whenever time is slowed or paused; a timeScale above 1 leaves the
		// volume as it is.
		if (Time.timeScale < 1) {
			audio.volume = 0.00f;
				}else if (Time.timeScale == 1) {
			audio.volume = 100f;
				}
	}
}
