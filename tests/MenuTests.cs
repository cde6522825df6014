/*
 * Each test opens the menu fresh with Juego.Nivel (0), clicks screen points and checks the level,
 * spawned objects and recorded GUI calls; no call containing "play" means the main buttons are
 * hidden.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The main menu.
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

	[Fact]
	public void AboutSpawnsItsTextOnceAndBackRemovesIt ()
	{
		Juego.Nivel (0);
		// The second click at 240 720 falls inside the back button's rect, which spans x 93.6 to
		// 386.4 and y 670 to 770.
		Juego.Hacer ("click 240 720", "wait 0.1");
		Assert.Single (Scene.objetos, o => o.name == "AboutText(Clone)");
		Assert.True (Juego.Gui ("Button (93.6, 670, 292.8, 100) back"));
		Assert.False (Juego.Gui ("play"));
		Juego.Hacer ("click 240 720", "wait 0.04");
		Assert.DoesNotContain (Scene.objetos, o => o.name == "AboutText(Clone)");
		Assert.True (Juego.Gui ("play"));
	}

	[Fact]
	public void OptionsShowTheToggleAndBack ()
	{
		Juego.Nivel (0);
		Juego.Hacer ("click 240 600", "wait 0.04");
		Assert.True (Juego.Gui ("Toggle (120, 430, 292.8, 100) \"music\" on"));
		Assert.False (Juego.Gui ("play"));
		Juego.Hacer ("click 240 600", "wait 0.04");
		Assert.True (Juego.Gui ("play"));
		Assert.Equal (0, Scene.nivel);
	}
}
