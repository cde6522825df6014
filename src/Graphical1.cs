/*
 * Shows the end screen with the last run's score, read as an int from "Puntaje", plus retry and
 * menu buttons. Start also signs in and reports full progress for every achievement whose
 * threshold the score reaches, so a score of 2600 unlocks the first three.
 */
using UnityEngine;
using UnityEngine.Advertisements;

[ExecuteInEditMode ()]
public class Graphical1 : MonoBehaviour {
	public GUISkin DrunkDrivingSkin; 

	public Texture Textura1;

	public Texture textura2;
	
	int   puntaje;

	bool music;
	void Awake() 
	{
		if (Advertisement.isSupported)
		{
			Advertisement.allowPrecache = true;
			Advertisement.Initialize("YOUR_ADS_GAME_ID");
			
		}
		else
		{
			Debug.Log("Platform not supported");
		}
	}


	void Start () {
		music = !(PlayerPrefs.GetInt ("music") == 0);
		puntaje=  (int)PlayerPrefs.GetFloat("Puntaje");

		if (Social.localUser.authenticated) {
		}
		else {
			Social.localUser.Authenticate (null);
		}
		((GooglePlayGames.PlayGamesPlatform) Social.Active).Authenticate (null, true);

		if (puntaje >= 1000) {
			Social.ReportProgress ("YOUR_ACHIEVEMENT_ID_1", 100, null);
				
		}
		
		if (puntaje >= 1750) {
			Social.ReportProgress ("YOUR_ACHIEVEMENT_ID_2", 100, null);
			
		}
		
		if (puntaje >= 2500) {
			Social.ReportProgress ("YOUR_ACHIEVEMENT_ID_3", 100, null);
			
		}
		
		if (puntaje >= 3250) {
			Social.ReportProgress ("YOUR_ACHIEVEMENT_ID_4", 100, null);
			
		}
		
		if (puntaje >= 4000) {
			Social.ReportProgress ("YOUR_ACHIEVEMENT_ID_5", 100, null);
			
		}
		// The integer overload excludes 5, giving 0 to 4; OnGUI shows an ad for 0 to 2, a chance
		// of three in five.
		publicidad = Random.Range (0, 5);
		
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
	int publicidad ;


	void OnGUI () {
		if (publicidad < 3) 
		{
			Advertisement.Show();
			// Setting 3 stops the ad from being requested again on later OnGUI calls.
			publicidad = 3;
		}
		GUI.skin = DrunkDrivingSkin; 
		GUI.Label (new Rect (0,Screen.height*0.45f, Screen.width, 100),"meters: "+puntaje);
		// The left button retries scene 1; the right one returns to scene 0.
		if (GUI.Button (new Rect (Screen.width* 0.15f,Screen.height*0.65f,Screen.width/5,Screen.height/6), Textura1)){
			Application.LoadLevel(1);     
		}
		
		if (GUI.Button (new Rect (Screen.width* 0.65f,Screen.height*0.65f,Screen.width/5,Screen.height/6),textura2)){

			Application.LoadLevel(0);
		}
		}
}
