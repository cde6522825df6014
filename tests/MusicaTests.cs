using UnityEngine;
using Xunit;

// Job 2: music on and off, and pause.
public class MusicaTests
{
	[Fact]
	public void MenuToggleSetsListenerVolume ()
	{
		Juego.Nivel (0);
		Juego.Hacer ("click 240 600", "wait 0.02", "click 240 480", "wait 0.04");
		Assert.True (Juego.Gui ("Toggle (120, 430, 292.8, 100) \"music\" off"));
		Assert.Equal (0, PlayerPrefs.GetInt ("music"));
		Assert.Equal (0f, AudioListener.volume);
		Juego.Hacer ("click 240 480", "wait 0.04");
		Assert.Equal (1, PlayerPrefs.GetInt ("music"));
		Assert.Equal (100f, AudioListener.volume);
	}
}
