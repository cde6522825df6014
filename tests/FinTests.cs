/*
 * Checks the game-over level: the score read from the saved Puntaje and the achievements it
 * reports, the retry and home buttons, how often ads show and where they are supported, and the
 * tombstone's fall.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The game-over screen (level 2).
public class FinTests
{
	[Fact]
	public void ScoreAndAchievementsReachedAreShownAndReported ()
	{
		Juego.Nivel (2);
		PlayerPrefs.SetFloat ("Puntaje", 2600.7f);
		Juego.Hacer ("wait 0.02");
		// 2600.7 is shown cut to 2600, and only the first three achievement ids are reported at
		// 100.
		Assert.True (Juego.Gui ("Label (0, 360, 480, 100) \"meters: 2600\""));
		for (int id = 1; id <= 5; id++)
			Assert.Equal (id <= 3 ? 1 : 0, Juego.Veces ("DummyClient: ReportProgress YOUR_ACHIEVEMENT_ID_" + id + " 100"));
	}

	[Fact]
	public void RetryDrivesAgainAndHomeGoesToTheMenu ()
	{
		Juego.Nivel (2);
		Juego.Hacer ("wait 0.02", "click 120 600", "wait 0.02");
		Assert.Equal (1, Scene.nivel);
		Scene.Cargar (2);
		Juego.Hacer ("wait 0.02", "click 360 600", "wait 0.02");
		Assert.Equal (0, Scene.nivel);
	}

	[Fact]
	public void AdsShowOnThreeVisitsInFive ()
	{
		Juego.Nivel (2);
		// The fixed seed makes the 100 draws repeatable; 50 to 70 ads is about three visits in
		// five.
		Random.seed = 3;
		for (int visita = 0; visita < 100; visita++) {
			Scene.Cargar (2);
			Juego.Hacer ("wait 0.04");
		}
		Assert.InRange (Juego.Veces ("Advertisement: ad shown"), 50, 70);
	}

	[Fact]
	public void TombstoneDropsThenStays ()
	{
		Juego.Nivel (2);
		Transform lapida = Juego.Objeto ("Tombstone").transform;
		Juego.Hacer ("wait 0.02");
		// One frame drops it 0.3, from 10 to 9.7.
		Assert.Equal (9.7f, lapida.position.y, 3);
		Juego.Hacer ("wait 1");
		Assert.InRange (lapida.position.y, -0.5f, -0.2f);
		float y = lapida.position.y;
		Juego.Hacer ("wait 0.1");
		Assert.Equal (y, lapida.position.y);
	}

	[Fact]
	public void AdsAreSupportedInTheEditorOnly ()
	{
		Juego.Nivel (2);
		Juego.Hacer ("wait 0.02");
		Assert.Equal (1, Juego.Veces ("Advertisement: Initialize"));
		Juego.Nivel (2, editor: false);
		Juego.Hacer ("wait 0.02");
		Assert.Equal (0, Juego.Veces ("Advertisement: Initialize"));
		Assert.Equal (1, Juego.Veces ("Platform not supported"));
	}
}
