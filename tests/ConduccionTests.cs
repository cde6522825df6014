/*
 * Drives level 1 through the host's command path: each test loads the level with Juego.Nivel,
 * feeds click and wait lines through Juego.Hacer, then checks scene objects, Time, PlayerPrefs,
 * GUI calls with Juego.Gui and printed lines with Juego.Veces. Coordinates assume the stub's 480
 * by 800 screen.
 */
using GooglePlayGames;
using UnityEngine;
using Xunit;

// The drive (level 1).
public class ConduccionTests
{
	static Transform Jugador { get { return Juego.Objeto ("Player").transform; } }

	[Fact]
	public void ScoreGrowsWithTimeAndIsSaved ()
	{
		Juego.Nivel (1);
		Juego.Hacer ("wait 2");
		// wait 2 is 100 frames, so the saved score is 2 × 47.122 ≈ 94.24.
		Assert.Equal (Time.timeSinceLevelLoad * 47.122f, PlayerPrefs.GetFloat ("Puntaje"), 3);
		Assert.True (Juego.Gui ("Label (0, 0, 200, 300) \"Meters:95\""));
	}

	[Fact]
	public void PauseMenuResumesTurnsMusicOffAndGoesHome ()
	{
		Juego.Nivel (1);
		// 260, 40 hits the pause button; within the two frames time stops (timeScale 0) and the
		// pause screen covers the whole 480 × 800 screen.
		Juego.Hacer ("click 260 40", "wait 0.04");
		Assert.Equal (0f, Time.timeScale);
		Assert.True (Juego.Gui ("DrawTexture (0, 0, 480, 800) pause screen"));
		Assert.True (Juego.Gui ("resume") && Juego.Gui ("home") && Juego.Gui ("music on"));
		// 230, 480 is the music button; it stores music = 0 and swaps to the off texture.
		Juego.Hacer ("click 230 480", "wait 0.04");
		Assert.Equal (0, PlayerPrefs.GetInt ("music"));
		Assert.True (Juego.Gui ("music off"));
		Juego.Hacer ("click 140 250", "wait 0.04");
		Assert.Equal (1f, Time.timeScale);
		Assert.False (Juego.Gui ("resume"));
		// One frame per click: pause, then home at 320, 250, which puts level 0 in place at the
		// end of that frame with time running again.
		Juego.Hacer ("click 260 40", "wait 0.02", "click 320 250", "wait 0.02");
		Assert.Equal (1f, Time.timeScale);
		Assert.Equal (0, Scene.nivel);
		Juego.Hacer ("wait 0.02");
		// The music choice outlives the level change through PlayerPrefs and keeps the listener
		// muted on the menu.
		Assert.Equal (0, PlayerPrefs.GetInt ("music"));
		Assert.Equal (0f, AudioListener.volume);
	}

	[Fact]
	public void SignInGoesToTheDummyClientInTheEditor ()
	{
		Juego.Nivel (1);
		Assert.IsType<PlayGamesPlatform> (Social.Active);
		Assert.Equal (1, Juego.Veces ("DummyClient: Authenticate silent=True"));
	}

	[Fact]
	public void SignInGoesToTheAndroidClientOffTheEditor ()
	{
		Juego.Nivel (1, editor: false);
		Assert.IsType<GooglePlayGames.Android.AndroidClient> (PlayGamesClientFactory.GetPlatformPlayGamesClient ());
		Assert.Equal (1, Juego.Veces ("AndroidClient: Authenticate silent=True"));
	}

	[Fact]
	public void TapsChangeLanes ()
	{
		Juego.Nivel (1);
		Juego.Hacer ("click 100 600", "wait 0.02");
		// Lanes lie 2 apart at −3, −1, 1 and 3, and a tap on the left half moves the player one
		// lane toward +3, here from 1 to 3, with one swipe sound.
		Assert.Equal (3f, Jugador.localPosition.x);
		Assert.Equal (1, Juego.Veces ("Player plays swipe"));
	}

	[Fact]
	public void LanesStopAtTheEdgesAndWhilePaused ()
	{
		Juego.Nivel (1);
		Juego.Hacer ("click 100 600", "wait 0.02", "click 100 600", "wait 0.02");
		Assert.Equal (3f, Jugador.localPosition.x);
		Assert.Equal (1, Juego.Veces ("Player plays swipe"));
		// From 3 the first three right taps reach −3 and the fourth is refused, so swipes total 1
		// + 3 = 4.
		Juego.Hacer ("click 400 600", "wait 0.02", "click 400 600", "wait 0.02", "click 400 600", "wait 0.02", "click 400 600", "wait 0.02");
		Assert.Equal (-3f, Jugador.localPosition.x);
		Assert.Equal (4, Juego.Veces ("Player plays swipe"));
		// While paused, taps leave the lane as it is.
		Juego.Hacer ("click 260 40", "wait 0.02", "click 100 700", "wait 0.02");
		Assert.Equal (-3f, Jugador.localPosition.x);
	}

	// A car of the level's own traffic reaches the player.
	static GameObject Chocar (string tag = "enemigos")
	{
		// Car1's prefab, tagged enemigos, is copied onto the player, so the next frame's collision
		// check sees them overlap.
		GameObject modelo = Juego.Objeto ("Traffic").GetComponent<CreadorMaestro> ().autos[0];
		GameObject auto = (GameObject)Object.Instantiate (modelo, Jugador.position, Quaternion.identity);
		auto.tag = tag;
		Juego.Hacer ("wait 0.02");
		return auto;
	}

	[Fact]
	public void CrashesSwapSpriteAndHearts ()
	{
		Juego.Nivel (1);
		GameObject auto = Chocar ();
		Assert.Equal ("crash 1", Juego.Objeto ("Player").GetComponent<SpriteRenderer> ().sprite.name);
		Assert.NotNull (Juego.Objeto ("Hearts2(Clone)"));
		Assert.Null (Juego.Objeto ("Hearts3(Clone)"));
		Assert.DoesNotContain (auto, Scene.objetos);
		Assert.Equal (1, Juego.Veces ("Player plays crash"));
		Chocar ();
		Assert.Equal ("crash 2", Juego.Objeto ("Player").GetComponent<SpriteRenderer> ().sprite.name);
		Assert.NotNull (Juego.Objeto ("Hearts1(Clone)"));
	}

	[Fact]
	public void OtherTagsCountNothingAndTheFourthHitEndsTheDrive ()
	{
		Juego.Nivel (1);
		GameObject otro = Chocar ("Untagged");
		Assert.Equal ("player", Juego.Objeto ("Player").GetComponent<SpriteRenderer> ().sprite.name);
		Assert.Contains (otro, Scene.objetos);
		Assert.Equal (0, Juego.Veces ("Player plays crash"));
		Chocar ();
		Chocar ();
		// After three enemy hits the sprite stays at the last crash frame and the car is no longer
		// removed; the level is still 1.
		GameObject tercero = Chocar ();
		Assert.Equal ("crash 2", Juego.Objeto ("Player").GetComponent<SpriteRenderer> ().sprite.name);
		Assert.Contains (tercero, Scene.objetos);
		Assert.Equal (1, Scene.nivel);
		// The fourth hit ends the drive, but level 2 is in place only after one more frame.
		Chocar ();
		Juego.Hacer ("wait 0.02");
		Assert.Equal (2, Scene.nivel);
	}

	[Fact]
	public void RoadSwaysOneWayThenTheOther ()
	{
		Juego.Nivel (1);
		Transform calle = Juego.Objeto ("Road").transform;
		Juego.Hacer ("wait 1");
		float antes = calle.rotation.z;
		Juego.Hacer ("wait 1");
		Assert.True (calle.rotation.z > antes);
		Juego.Hacer ("wait 9");
		// After 11 s multiplicador is 2 and the sway has turned the other way.
		Assert.Equal (2, calle.GetComponent<Calles> ().multiplicador);
		antes = calle.rotation.z;
		Juego.Hacer ("wait 1");
		Assert.True (calle.rotation.z < antes);
	}

	[Fact]
	public void BackgroundScrollsFasterAndStopsWhilePaused ()
	{
		Juego.Nivel (1);
		Fondo fondo = Juego.Objeto ("Background").GetComponent<Fondo> ();
		// 0.48 s is 24 frames.
		Juego.Hacer ("wait 0.48");
		Assert.Equal (0.25f, fondo.velocidad, 3);
		Juego.Hacer ("wait 3");
		Assert.InRange (fondo.velocidad, 1.01f, 1.03f);
		// The texture offset is elapsed level time times speed, wrapped into 0–1.
		Assert.Equal (Time.timeSinceLevelLoad * fondo.velocidad % 1, fondo.renderer.material.mainTextureOffset.y, 4);
		Juego.Hacer ("click 260 40", "wait 0.02");
		float desplazamiento = fondo.renderer.material.mainTextureOffset.y;
		Juego.Hacer ("wait 1");
		Assert.Equal (desplazamiento, fondo.renderer.material.mainTextureOffset.y);
	}

	[Fact]
	public void HandHintFadesThenRisesAndGoes ()
	{
		Juego.Nivel (1);
		GameObject mano = Juego.Objeto ("Hand");
		Assert.Equal (0.91f, mano.renderer.material.color.a, 3);
		Juego.Hacer ("wait 0.16");
		// Eight frames take the alpha from 0.91 to 0.279.
		Assert.Equal (0.279f, mano.renderer.material.color.a, 3);
		Juego.Hacer ("wait 4");
		float altura = mano.transform.position.y;
		Assert.True (mano.renderer.material.color.a < 0.1f);
		Juego.Hacer ("wait 0.1");
		// Five frames raise it by 0.25, that is 0.05 a frame.
		Assert.Equal (altura + 0.25f, mano.transform.position.y, 3);
		Juego.Hacer ("wait 2");
		Assert.Null (Juego.Objeto ("Hand"));
	}

	[Fact]
	public void EngineIsMutedWhilePaused ()
	{
		Juego.Nivel (1);
		AudioSource motor = Juego.Objeto ("Engine").GetComponent<AudioSource> ();
		Assert.Equal (100f, motor.volume);
		Juego.Hacer ("click 260 40", "wait 0.04");
		Assert.Equal (0f, motor.volume);
		Juego.Hacer ("click 140 250", "wait 0.04");
		Assert.Equal (100f, motor.volume);
	}
}
