/*
 * Runs the in-game HUD and pause menu. Awake activates the Play Games platform, and Start reads
 * the music flag from PlayerPrefs and signs the user in. Update sets the listener volume from that
 * flag. Each frame it also stores the score, seconds since the level loaded times 47.122, under
 * "Puntaje", which the end screen reads. OnGUI shows the score with a pause button; while paused
 * it shows a full-screen panel with resume, home and music buttons, and the music buttons write
 * the flag back.
 */
using UnityEngine;
using GooglePlayGames;
using UnityEngine.SocialPlatforms;

public class GraficosP : MonoBehaviour {

	void Awake (){
		GooglePlayGames.PlayGamesPlatform.Activate();
	}

	
	// Use this for initialization
	void Start () {

		// GetInt returns 0 for a missing key, so music starts off unless the menu has saved the
		// flag.
		music = !(PlayerPrefs.GetInt ("music") == 0);
		SFX = !(PlayerPrefs.GetInt ("SFX") == 0);
		if (Social.localUser.authenticated) {
		}
		else {
			Social.localUser.Authenticate (null);
		}
		((GooglePlayGames.PlayGamesPlatform) Social.Active).Authenticate (null, true);
	
		
		
	}
	
	
	// Update is called once per frame
	void Update () {
		if (music == false)
		{
			AudioListener.volume = 0f;
		}
		
		if (music == true) 
		{
			AudioListener.volume = 100f;
		}
		
		puntaje = Time.timeSinceLevelLoad*47.122f;
		PlayerPrefs.SetFloat ("Puntaje", puntaje);  
	}
	
	void OnGUI()
	{
		if (pause) {
			GUI.DrawTexture (new Rect(0,0,Screen.width,Screen.height),principal);
			if(GUI.Button(new Rect(Screen.width/6,Screen.width/2.5f,Screen.width/4,Screen.width/4),botonpausa))
			{
				Time.timeScale = 1;
				pause =false;
			}
			if(GUI.Button(new Rect(Screen.width/1.8f,Screen.width/2.5f,Screen.width/4,Screen.width/4),botonHome))
			{
				Time.timeScale = 1;
				// timeScale carries across scene loads, so it is reset first; otherwise scripts
				// that only act when it equals 1 would stay frozen.
				Application.LoadLevel (0);
				
			}
			if(music == true)
			{
				if(GUI.Button(new Rect(Screen.width*0.35f,Screen.height/1.9f,Screen.width/4,Screen.width/4),botonMusic))
				{
					music = false;
					PlayerPrefs.SetInt("music",music? 1 : 0);
					Debug.Log (music);
				}
				
			}
			
			else if (music == false)
			{
				if(GUI.Button(new Rect(Screen.width*0.35f,Screen.height/1.9f,Screen.width/4,Screen.width/4),botonMusicn))
				{
					music = true;
					PlayerPrefs.SetInt("music",music? 1 : 0);
					Debug.Log (music);   
				}
			}
		} 
		else if (pause == false){
			GUI.skin = skinJuego;
			// Truncation only affects the label, because Update overwrites the field each frame;
			// after 10 seconds the field holds 471.22 and the label shows 471.
			puntaje = (int)puntaje;
			GUI.Label(new Rect(0,0,200,300),"Meters:" + puntaje.ToString());
			if (Screen.width > 400) 
			{
				if(GUI.Button(new Rect(Screen.width/2-15,0,Screen.width/6,85),string.Empty))
				{
					Time.timeScale = 0;
					pause = true;
				}
			}
			else
			{
				if(GUI.Button(new Rect(Screen.width-60,40,Screen.width/8,45),string.Empty))
				{
					Time.timeScale = 0;
					pause = true;
				}
				
			}
			
		}
		
	}
	public float puntaje;
	public bool SFX = true;
	public bool music = true;
	public Rect rectPuntaje;
	public GUISkin skinJuego;
	public GUISkin SkinPausa;
	public Texture principal;
	public Texture botonpausa;
	public Texture botonHome;
	public Texture botonSFX;
	public Texture botonSFXn;
	public Texture botonMusic;
	public Texture botonMusicn;
	bool pause = false;
	public Texture pausa;
}
