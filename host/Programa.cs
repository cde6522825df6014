// The start: does the engine's part for the scripts in src/. It builds the three levels from their
// components, with named blank placeholders for art and sound, loads level 0, then reads commands
// from standard input: click X Y, wait S, look. See README.md.
using System;
using UnityEngine;

static class Programa
{
	static void Main ()
	{
		// Empezar must run first: it sets the level builder and loads level 0 before any command
		// reaches the scene.
		Empezar ();
		string linea;
		while ((linea = Console.ReadLine ()) != null)
			Ejecutar (linea);
	}

	internal static void Empezar ()
	{
		// Cargar calls constructor both here and whenever Frame acts on an Application.LoadLevel
		// request, so it has to be set before the first load.
		Scene.constructor = Construir;
		Scene.Cargar (0);
	}

	internal static void Ejecutar (string linea)
	{
		string[] p = linea.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		// A click only stores the tap in Scene.toque, and nothing reacts until a later wait runs a
		// frame whose OnGUI pass sees it. A wait runs Math.Round(S / 0.02) frames of 0.02 s each,
		// so wait 2 gives 100 frames and wait 0 or a negative S gives none. Any other line, or a
		// number that fails to parse, prints the usage line.
		if (p.Length == 3 && p[0] == "click" && float.TryParse (p[1], out float x) && float.TryParse (p[2], out float y))
			Scene.toque = new Vector2 (x, y);
		else if (p.Length == 2 && p[0] == "wait" && float.TryParse (p[1], out float segundos))
			for (int i = 0; i < Math.Round (segundos / 0.02f); i++)
				Scene.Frame ();
		else if (p.Length == 1 && p[0] == "look")
			Mirar ();
		else
			Console.WriteLine ("commands: click X Y (a tap, GUI coordinates) | wait S (seconds) | look");
	}

	static void Mirar ()
	{
		// The GUI lines are the ones recorded by the last frame's OnGUI pass, because Frame clears
		// the list just before that pass.
		Console.WriteLine ("level " + Scene.nivel + ", timeScale " + Time.timeScale + ", AudioListener.volume " + AudioListener.volume);
		foreach (string llamada in GUI.llamadas)
			Console.WriteLine ("  GUI " + llamada);
		foreach (GameObject o in Scene.objetos) {
			Quaternion r = o.transform.rotation;
			// The z angle is 2·atan2(z, w) in degrees, wrapped to 0–360 and rounded to one
			// decimal, which holds for rotations about z only; Euler(0, 0, 180) gives z = 1 and w
			// ≈ 0, so 2·90 = 180.
			string linea = "  " + o.name + " at " + o.transform.position + " z " + Math.Round ((2 * Math.Atan2 (r.z, r.w) * 180 / Math.PI + 360) % 360, 1);
			SpriteRenderer sprite = o.GetComponent<SpriteRenderer> ();
			AudioSource sonido = o.GetComponent<AudioSource> ();
			// The sprite test comes first because a SpriteRenderer is also a Renderer, so
			// o.renderer would find it too.
			if (sprite != null)
				linea += " sprite " + sprite.sprite?.name;
			else if (o.renderer != null)
				linea += " colour " + o.renderer.material.color + " offset " + o.renderer.material.mainTextureOffset;
			if (sonido != null)
				linea += " audio " + (sonido.isPlaying ? "playing" : "stopped") + " volume " + sonido.volume;
			Console.WriteLine (linea);
		}
	}

	static void Construir (int nivel)
	{
		Console.WriteLine ("level " + nivel + " loaded");
		// Level 0 is the menu, 1 the drive, and any other number the game-over screen.
		if (nivel == 0) {
			Graphical menu = Objeto ("Menu").AddComponent<Graphical> ();
			menu.DrunkDrivingSkin = Arte<GUISkin> ("menu skin");
			menu.TTK = Arte<Texture> ("play");
			menu.botonoptions = Arte<Texture> ("options");
			menu.botonabout = Arte<Texture> ("about");
			menu.back = Arte<Texture> ("back");
			menu.abouttext = new GameObject ("AboutText");
		} else if (nivel == 1) {
			GraficosP juego = Objeto ("Game").AddComponent<GraficosP> ();
			juego.skinJuego = Arte<GUISkin> ("game skin");
			juego.principal = Arte<Texture> ("pause screen");
			juego.botonpausa = Arte<Texture> ("resume");
			juego.botonHome = Arte<Texture> ("home");
			juego.botonMusic = Arte<Texture> ("music on");
			juego.botonMusicn = Arte<Texture> ("music off");

			GameObject jugadorObjeto = Objeto ("Player");
			jugadorObjeto.AddComponent<SpriteRenderer> ().sprite = Arte<Sprite> ("player");
			jugadorObjeto.AddComponent<Collider2D> ().size = new Vector2 (1, 2);
			jugadorObjeto.AddComponent<AudioSource> ();
			jugador conductor = jugadorObjeto.AddComponent<jugador> ();
			// The hearts, like the cars from Auto, are made without Objeto, so they stay out of
			// the scene; copies made by Instantiate get the (Clone) suffix.
			conductor.corazones = new[] { new GameObject ("Hearts3"), new GameObject ("Hearts2"), new GameObject ("Hearts1") };
			conductor.choques = new[] { Arte<Sprite> ("crash 0"), Arte<Sprite> ("crash 1"), Arte<Sprite> ("crash 2") };
			conductor.mano1 = Arte<Texture> ("hand");
			conductor.wuip = Arte<AudioClip> ("swipe");
			jugadorObjeto.AddComponent<Jugadorsh> ().chocar = Arte<AudioClip> ("crash");

			CreadorMaestro trafico = Objeto ("Traffic").AddComponent<CreadorMaestro> ();
			trafico.autos = new[] { Auto ("Car1"), Auto ("Car2"), Auto ("Car3") };
			trafico.creadores = new GameObject[4];
			for (int i = 0; i < 4; i++) {
				trafico.creadores[i] = Objeto ("Spawner" + (i + 1));
				// x = 2i − 3 puts the four spawners at −3, −1, 1 and 3, ten units up.
				trafico.creadores[i].transform.position = new Vector3 (2 * i - 3, 10, 0);
				// The two left lanes carry cars turned round.
				if (i < 2)
					trafico.creadores[i].transform.rotation = Quaternion.Euler (0, 0, 180);
			}
			trafico.tiempo = 2;
			Objeto ("Creador_1");
			Objeto ("Creador_2");
			Objeto ("Creador_4");
			Objeto ("Road").AddComponent<Calles> ().tiempoFuncion = 10;
			GameObject fondo = Objeto ("Background");
			fondo.AddComponent<Renderer> ();
			fondo.AddComponent<Fondo> ();
			GameObject mano = Objeto ("Hand");
			mano.AddComponent<Renderer> ();
			mano.AddComponent<manitos> ();
			GameObject motor = Objeto ("Engine");
			motor.AddComponent<AudioSource> ().Play ();
			motor.AddComponent<Motor> ();
		} else {
			Graphical1 fin = Objeto ("GameOver").AddComponent<Graphical1> ();
			fin.DrunkDrivingSkin = Arte<GUISkin> ("game over skin");
			fin.Textura1 = Arte<Texture> ("retry");
			fin.textura2 = Arte<Texture> ("home");
			Objeto ("Tombstone").AddComponent<Lapida> ().transform.position = new Vector3 (0, 10, 0);
		}
		// Every level gets its own playing Music object, since Cargar clears the scene before
		// calling this.
		GameObject musica = Objeto ("Music");
		musica.AddComponent<AudioSource> ().Play ();
		musica.AddComponent<Audio> ();
	}

	/// <summary>
	/// Only objects made here join Scene.objetos and so get frames, collisions and a line in look.
	/// </summary>
	static GameObject Objeto (string nombre)
	{
		GameObject o = new GameObject (nombre);
		Scene.objetos.Add (o);
		return o;
	}

	static T Arte<T> (string nombre) where T : UnityEngine.Object, new()
	{
		// Art and sound are blank objects that carry only their name, which is what look and the
		// GUI log print.
		return new T { name = nombre };
	}

	// A car prefab, kept outside the scene.
	static GameObject Auto (string nombre)
	{
		GameObject auto = new GameObject (nombre) { tag = "enemigos" };
		auto.AddComponent<SpriteRenderer> ().sprite = Arte<Sprite> (nombre);
		auto.AddComponent<Collider2D> ().size = new Vector2 (1, 2);
		auto.AddComponent<obstaculo> ();
		return auto;
	}
}
