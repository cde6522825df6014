/*
 * Draws the main menu as three stacked buttons. Start loads scene 1, and the other two switch to
 * an options or an about view through two flags; the main buttons only show while both flags are
 * false. The about view spawns the about prefab once, tracked by abouttxt, and its back button
 * destroys it. The options toggle writes the music flag to PlayerPrefs; Update applies the flag to
 * the listener volume, and the game scenes read it.
 */
using UnityEngine;

[ExecuteInEditMode ()]
public class Graphical : MonoBehaviour {
	
	
	public GUISkin DrunkDrivingSkin; 
	public Rect positionboton1 = new Rect (200, 200, Screen.width* 0.4f, 100);
	public Rect positionboton2 = new Rect (200, 200, Screen.width* 0.4f, 100);
	public Rect positionboton3 = new Rect (200, 200, Screen.width* 0.4f, 100);
	public Rect positionboton4 = new Rect (200, 200, Screen.width* 0.4f, 100);
	public Texture TTK;
	public Texture botonoptions;
	public Texture botonabout;
	public Texture back;
	public bool music = true;
	bool about;
	bool options;
	public GameObject abouttext;
	bool abouttxt;
	GameObject texto;

	void Start () {
		// Reads the saved music setting (the field's value when none is saved) and saves it back, so
		// the game scene reads it even if options are never opened.
		music = PlayerPrefs.GetInt("music", music? 1 : 0) != 0;
		PlayerPrefs.SetInt("music",music? 1 : 0);
	}

	void Update () {
		if (music == false)
		{
			AudioListener.volume = 0f;
		}
		
		if (music == true) 
		{
			AudioListener.volume = 100f;
		}
	}

	void OnGUI () {
		
		GUI.skin = DrunkDrivingSkin;
		// Each button is 61% of the screen width and centred, with its middle at 60%, 75% or 90%
		// of the height; at 1000 px wide, width is 610 and x is 500 - 305 = 195.
		positionboton1.width = Screen.width* 0.61f;
		positionboton1.x = Screen.width * 0.5f - positionboton1.width * 0.5f;
		positionboton1.y = Screen.height* 0.6f - positionboton1.height * 0.5f;
		positionboton2.width = Screen.width* 0.61f;
		positionboton2.x = Screen.width * 0.5f - positionboton2.width * 0.5f;
		positionboton2.y = Screen.height* 0.75f - positionboton2.height * 0.5f;
		positionboton3.width = Screen.width* 0.61f;
		positionboton3.x = Screen.width * 0.5f - positionboton3.width * 0.5f;
		positionboton3.y = Screen.height* 0.9f - positionboton3.height * 0.5f;
		
		if (!about && !options) {
			if (GUI.Button (positionboton1, TTK)) {
				Application.LoadLevel (1);
			}
			if (GUI.Button (positionboton2, botonoptions)) {
				options = true;
			}
			if (GUI.Button (positionboton3, botonabout)) {
				about = true;
			}
		}	
		if (about) {
			// Without this guard, a new copy would be spawned on every OnGUI call.
			if(abouttxt == false)
			{
				texto = Instantiate (abouttext,new Vector3 (0,0 ,-1),Quaternion.identity)as GameObject;
				abouttxt = true;
			}
			if (GUI.Button (positionboton3, back)) {
				abouttxt = false;
				Destroy(texto);
				about = false;  
			}
		}
		if (options)
		{

			music=GUI.Toggle(new Rect(Screen.width/4,positionboton1.y,positionboton1.width,positionboton1.height),music,"music");
			PlayerPrefs.SetInt("music",music? 1 : 0);
			
			if (GUI.Button(positionboton2,"back")){
				options = false;
			}
		}
		
		}

}
