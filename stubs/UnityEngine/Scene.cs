// Stand-in for the Unity engine, which is not on this machine: the scene and its frames, time,
// levels, random numbers, prefs, screen and log, with only the members that src/, host/ and
// tests/ call. See README.md.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	internal static class Scene
	{
		internal static readonly List<GameObject> objetos = new List<GameObject> ();
		internal static readonly List<GameObject> destruir = new List<GameObject> ();
		internal static readonly List<(MonoBehaviour comportamiento, string metodo, float hora)> invocaciones = new List<(MonoBehaviour, string, float)> ();
		static HashSet<(Collider2D, Collider2D)> contactos = new HashSet<(Collider2D, Collider2D)> ();
		// Builds level n's objects; the host sets it.
		internal static Action<int> constructor;
		internal static int nivel = -1, pedido = -1;
		// A tap waiting for the next frame's OnGUI, in GUI coordinates.
		internal static Vector2? toque;

		internal static void Cargar (int n)
		{
			objetos.Clear ();
			destruir.Clear ();
			invocaciones.Clear ();
			contactos.Clear ();
			Time.timeSinceLevelLoad = 0;
			nivel = n;
			pedido = -1;
			constructor (n);
		}

		internal static void Frame ()
		{
			Time.deltaTime = 0.02f * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.timeSinceLevelLoad += Time.deltaTime;
			List<MonoBehaviour> todos = objetos.SelectMany (o => o.componentes.OfType<MonoBehaviour> ()).ToList ();
			foreach (MonoBehaviour b in todos.Where (b => !b.despierto)) {
				b.despierto = true;
				b.Llamar ("Awake");
			}
			foreach (MonoBehaviour b in todos.Where (b => !b.iniciado)) {
				b.iniciado = true;
				b.Llamar ("Start");
			}
			foreach (MonoBehaviour b in todos)
				b.Llamar ("Update");
			foreach (var i in invocaciones.Where (i => i.hora <= Time.time).ToList ()) {
				invocaciones.Remove (i);
				i.comportamiento.Llamar (i.metodo);
			}
			Disparadores ();
			GUI.llamadas.Clear ();
			GUI.toque = toque;
			toque = null;
			foreach (MonoBehaviour b in todos)
				b.Llamar ("OnGUI");
			foreach (GameObject o in destruir) {
				objetos.Remove (o);
				invocaciones.RemoveAll (i => i.comportamiento.gameObject == o);
			}
			destruir.Clear ();
			if (pedido >= 0)
				Cargar (pedido);
		}

		// Sends OnTriggerEnter2D to both objects when two colliders start to overlap.
		static void Disparadores ()
		{
			List<Collider2D> cajas = objetos.Select (o => o.GetComponent<Collider2D> ()).Where (c => c != null).ToList ();
			HashSet<(Collider2D, Collider2D)> ahora = new HashSet<(Collider2D, Collider2D)> ();
			for (int i = 0; i < cajas.Count; i++)
				for (int j = i + 1; j < cajas.Count; j++) {
					Collider2D a = cajas[i], b = cajas[j];
					if (!a.Toca (b))
						continue;
					ahora.Add ((a, b));
					if (contactos.Contains ((a, b)))
						continue;
					foreach (MonoBehaviour m in a.gameObject.componentes.OfType<MonoBehaviour> ().ToList ())
						m.Llamar ("OnTriggerEnter2D", b);
					foreach (MonoBehaviour m in b.gameObject.componentes.OfType<MonoBehaviour> ().ToList ())
						m.Llamar ("OnTriggerEnter2D", a);
				}
			contactos = ahora;
		}
	}

	public static class Time
	{
		public static float deltaTime, timeScale = 1, timeSinceLevelLoad, time;
	}

	public static class Application
	{
		// The host is a desktop play mode; a test may set it.
		public static bool isEditor = true;

		// Replaces the scene with the level at the end of the frame.
		public static void LoadLevel (int index)
		{
			Scene.pedido = index;
		}
	}

	public static class Random
	{
		static System.Random generador = new System.Random ();

		public static int seed { set { generador = new System.Random (value); } }

		// The upper bound is left out.
		public static int Range (int min, int max)
		{
			return generador.Next (min, max);
		}
	}

	public static class PlayerPrefs
	{
		static readonly Dictionary<string, object> valores = new Dictionary<string, object> ();

		public static int GetInt (string key, int defaultValue = 0) { return valores.TryGetValue (key, out object v) && v is int i ? i : defaultValue; }
		public static float GetFloat (string key) { return valores.TryGetValue (key, out object v) && v is float f ? f : 0; }
		public static void SetInt (string key, int value) { valores[key] = value; }
		public static void SetFloat (string key, float value) { valores[key] = value; }
		public static void DeleteAll () { valores.Clear (); }
	}

	public static class Screen
	{
		public static int width { get { return 480; } }
		public static int height { get { return 800; } }
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}
	}

	public class ExecuteInEditModeAttribute : Attribute
	{
	}
}
