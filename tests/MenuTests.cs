using UnityEngine;
using Xunit;

// Job 1: the main menu.
public class MenuTests
{
	[Fact]
	public void PlayLoadsTheDrive ()
	{
		Juego.Nivel (0);
		Juego.Hacer ("click 240 480", "wait 0.02");
		Assert.Equal (1, Scene.nivel);
		Assert.NotNull (Juego.Objeto ("Player"));
	}
}
