using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Engine state is static: one test at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Starts the host's game afresh and drives it with the host's own commands.
static class Juego
{
	internal static StringWriter salida;

	// Loads level n as the host builds it, after a frame of each level before it, as in play;
	// level 2 is loaded and waits for its first frame.
	internal static void Nivel (int n, bool editor = true)
	{
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1;
		AudioListener.volume = 1;
		Application.isEditor = editor;
		salida = new StringWriter ();
		Console.SetOut (salida);
		Programa.Empezar ();
		Scene.Frame ();
		if (n > 0) {
			Scene.Cargar (1);
			Scene.Frame ();
		}
		if (n == 2)
			Scene.Cargar (2);
	}

	internal static void Hacer (params string[] comandos)
	{
		foreach (string comando in comandos)
			Programa.Ejecutar (comando);
	}

	internal static GameObject Objeto (string nombre)
	{
		return GameObject.Find (nombre);
	}

	internal static bool Gui (string llamada)
	{
		return GUI.llamadas.Any (l => l.Contains (llamada));
	}

	internal static int Veces (string linea)
	{
		return salida.ToString ().Split ('\n').Count (l => l.Contains (linea));
	}
}
