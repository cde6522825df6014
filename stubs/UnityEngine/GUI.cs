// Stand-in for the Unity engine, which is not on this machine: immediate-mode GUI, art, renderers,
// sound and colliders, with only the members that src/, host/ and tests/ call. Art and sound are
// named blank placeholders. See README.md.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUI
	{
		public static GUISkin skin;
		// This frame's GUI calls, kept as its screen.
		internal static readonly List<string> llamadas = new List<string> ();
		// The frame's tap, until a control uses it.
		internal static Vector2? toque;

		static bool Tocado (Rect position)
		{
			if (toque == null || !position.Contains (toque.Value))
				return false;
			toque = null;
			return true;
		}

		public static bool Button (Rect position, Texture image)
		{
			llamadas.Add ("Button " + position + " " + image?.name);
			return Tocado (position);
		}

		public static bool Button (Rect position, string text)
		{
			llamadas.Add ("Button " + position + " \"" + text + "\"");
			return Tocado (position);
		}

		public static bool Toggle (Rect position, bool value, string text)
		{
			bool estado = Tocado (position) ? !value : value;
			llamadas.Add ("Toggle " + position + " \"" + text + "\" " + (estado ? "on" : "off"));
			return estado;
		}

		public static void Label (Rect position, string text)
		{
			llamadas.Add ("Label " + position + " \"" + text + "\"");
		}

		public static void DrawTexture (Rect position, Texture image)
		{
			llamadas.Add ("DrawTexture " + position + " " + image?.name);
		}
	}

	public class GUISkin : Object
	{
	}

	public class Texture : Object
	{
	}

	public class Sprite : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class Material : Object
	{
		public Color color = new Color (1, 1, 1, 1);
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component
	{
		public Material material = new Material ();
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class AudioSource : Component
	{
		public float volume = 1;
		public bool isPlaying;

		public void Play () { isPlaying = true; }
		public void Pause () { isPlaying = false; }
		public void Stop () { isPlaying = false; }

		public void PlayOneShot (AudioClip clip)
		{
			Console.WriteLine (gameObject.name + " plays " + clip.name);
		}
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public class Collider2D : Component
	{
		public Vector2 size = new Vector2 (1, 1);

		// Boxes centred on the objects, overlapping.
		internal bool Toca (Collider2D otro)
		{
			Vector3 a = transform.position, b = otro.transform.position;
			return Math.Abs (a.x - b.x) * 2 < size.x + otro.size.x && Math.Abs (a.y - b.y) * 2 < size.y + otro.size.y;
		}
	}
}
