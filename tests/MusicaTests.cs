/*
 * Each test drives the music toggle or the pause button by screen clicks, then checks PlayerPrefs
 * "music", AudioListener.volume and the Music object's AudioSource.
 */
using UnityEngine;
using Xunit;

// Music on and off, and pause.
public class MusicaTests
{
	[Fact]
	public void MenuToggleSetsListenerVolume ()
	{
		Juego.Nivel (0);
		// A click at 240 600 opens the options, and 240 480 then hits the toggle, whose rect spans
		// y 430 to 530.
		Juego.Hacer ("click 240 600", "wait 0.02", "click 240 480", "wait 0.04");
		Assert.True (Juego.Gui ("Toggle (120, 430, 292.8, 100) \"music\" off"));
		Assert.Equal (0, PlayerPrefs.GetInt ("music"));
		Assert.Equal (0f, AudioListener.volume);
		Juego.Hacer ("click 240 480", "wait 0.04");
		Assert.Equal (1, PlayerPrefs.GetInt ("music"));
		// Turning the music back on sets the listener to 100, not to the 1 that Juego.Nivel starts
		// with.
		Assert.Equal (100f, AudioListener.volume);
	}

	[Fact]
	public void MusicOffInTheMenuKeepsTheDriveAndGameOverSilent ()
	{
		Juego.Nivel (0);
		Juego.Hacer ("click 240 600", "wait 0.02", "click 240 480", "wait 0.02", "click 240 600", "wait 0.02", "click 240 480", "wait 0.04");
		Assert.Equal (1, Scene.nivel);
		Assert.False (Juego.Objeto ("Music").GetComponent<AudioSource> ().isPlaying);
		Assert.Equal (0f, AudioListener.volume);
		Scene.Cargar (2);
		// Raising the volume by hand before the level's first frame shows that level 2 sets it
		// back to 0 on its own.
		AudioListener.volume = 1;
		Juego.Hacer ("wait 0.04");
		Assert.False (Juego.Objeto ("Music").GetComponent<AudioSource> ().isPlaying);
		Assert.Equal (0f, AudioListener.volume);
	}

	[Fact]
	public void PauseStopsTheMusicAndResumeBringsItBack ()
	{
		Juego.Nivel (1);
		AudioSource musica = Juego.Objeto ("Music").GetComponent<AudioSource> ();
		Assert.True (musica.isPlaying);
		Juego.Hacer ("click 260 40", "wait 0.04");
		Assert.False (musica.isPlaying);
		Assert.Equal (0f, musica.volume);
		Juego.Hacer ("click 140 250", "wait 0.04");
		Assert.True (musica.isPlaying);
		Assert.Equal (0.39f, musica.volume);
		// Pausing, clicking 230 480 and then resuming leaves the music stopped.
		Juego.Hacer ("click 260 40", "wait 0.04", "click 230 480", "wait 0.04", "click 140 250", "wait 0.04");
		Assert.False (musica.isPlaying);
	}
}
