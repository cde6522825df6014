/*
 * Tests count traffic as scene objects with an obstaculo component, kept in spawn order, and tell
 * which spawner made a car from its parent's name; wave numbers and difficulty come from the
 * "Chequeo" lines the game writes to the captured output.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// Traffic waves and cars.
public class TraficoTests
{
	static List<GameObject> Autos ()
	{
		return Scene.objetos.Where (o => o.GetComponent<obstaculo> () != null).ToList ();
	}

	[Fact]
	public void FirstWaveComesAfterFiveSecondsWithOneCar ()
	{
		Juego.Nivel (1);
		Juego.Hacer ("wait 4.9");
		Assert.Empty (Autos ());
		Juego.Hacer ("wait 0.2");
		Assert.Equal ("Creador_1", Assert.Single (Autos ()).transform.parent.gameObject.name);
		Assert.Equal (1, Juego.Veces ("Chequeo: 1 dificultad: 0"));
	}

	[Fact]
	public void DifficultyRisesEveryEighthWaveUpToThree ()
	{
		Juego.Nivel (1);
		Object.Destroy (Juego.Objeto ("Player"));
		Juego.Hacer ("wait 19.5");
		List<GameObject> autos = Autos ();
		Assert.Equal ("Creador_4", autos[autos.Count - 2].transform.parent.gameObject.name);
		Assert.Equal ("Creador_2", autos[autos.Count - 1].transform.parent.gameObject.name);
		Juego.Hacer ("wait 52");
		string[] oleadas = Juego.salida.ToString ().Split ('\n').Where (l => l.StartsWith ("Chequeo")).ToArray ();
		// After 71.5 seconds there are 34 waves. With integer division the expected difficulty is
		// 0 for waves 1 to 7 and 1 from wave 8. It stays at 3 from wave 24 on, so wave 34 gives
		// min (4, 3) = 3.
		Assert.Equal (34, oleadas.Length);
		for (int i = 0; i < oleadas.Length; i++)
			Assert.Contains (" dificultad: " + System.Math.Min ((i + 1) / 8, 3) + " ", oleadas[i]);
	}

	// Two cars of the level's own traffic, from a turned and a straight spawner, at the same speed.
	[Fact]
	public void TurnedCarsDriveSlower ()
	{
		Juego.Nivel (1);
		CreadorMaestro trafico = Juego.Objeto ("Traffic").GetComponent<CreadorMaestro> ();
		Transform[] autos = new Transform[2];
		for (int i = 0; i < 2; i++) {
			Transform creador = trafico.creadores[2 * i].transform;
			// Setting the same seed before each spawn gives both cars the same random draw.
			Random.seed = 7;
			autos[i] = ((GameObject)Object.Instantiate (trafico.autos[0], creador.position, creador.rotation)).transform;
			Juego.Hacer ("wait 0.02");
		}
		float vuelto = autos[0].position.y, recto = autos[1].position.y;
		Juego.Hacer ("wait 1");
		Assert.True (autos[0].position.y < vuelto);
		// Over one second the straight car falls 3 units further than the turned one, checked to
		// three decimals.
		Assert.Equal (recto - autos[1].position.y - 3, vuelto - autos[0].position.y, 3);
	}

	[Fact]
	public void CarsBelowTheRoadLeave ()
	{
		Juego.Nivel (1);
		GameObject modelo = Juego.Objeto ("Traffic").GetComponent<CreadorMaestro> ().autos[0];
		Object auto = Object.Instantiate (modelo, new Vector3 (-3, -34.95f, 0), Quaternion.identity);
		Juego.Hacer ("wait 0.02");
		Assert.DoesNotContain (auto, Scene.objetos);
	}
}
