/*
 * Mutes the attached audio source when the saved music flag is off, pauses it at time scale 0 and
 * restarts it at 0.39 volume on return to 1.
 */
using UnityEngine;

public class Audio : MonoBehaviour {
	private bool isPlaying = true;
	public bool Music = true; 
	void Awake(){
				if (Music == false) {
						audio.volume = 0.00f;
						audio.Stop();
				}
			}
	void Start () {
		Music = PlayerPrefs.GetInt("music") != 0;
		if (Music == false) {
			audio.volume = 0.00f;
			audio.Stop();
				
		}
	}
	// Update is called once per frame
	void Update () {
		Music = PlayerPrefs.GetInt("music") != 0;
		if (Time.timeScale == 0 && isPlaying){
			audio.volume = 0.00f ;
			audio.Pause();
			isPlaying = false;
		}
		else if(Time.timeScale == 1 && isPlaying == false){
			if (Music) {
				audio.volume = 0.39f ;
				audio.Play();
			}
			// Set even with music off, so the resume branch runs only once per pause.
			isPlaying = true;
		}

	}
}
