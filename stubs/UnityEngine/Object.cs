// Stand-in for the Unity engine, which is not on this machine: objects, components, behaviours and
// transforms, with only the members that src/, host/ and tests/ call. See README.md.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		// Copies a prefab with its components into the scene.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject modelo = (GameObject)original;
			GameObject copia = new GameObject (modelo.name + "(Clone)");
			copia.tag = modelo.tag;
			copia.componentes.Clear ();
			foreach (Component c in modelo.componentes)
				copia.componentes.Add (c.Copiar (copia));
			copia.transform.position = position;
			copia.transform.rotation = rotation;
			Scene.objetos.Add (copia);
			return copia;
		}

		// Takes the object out of the scene at the end of the frame.
		public static void Destroy (Object obj)
		{
			if (obj is GameObject go)
				Scene.destruir.Add (go);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal readonly List<Component> componentes = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			AddComponent<Transform> ();
		}

		public Transform transform { get { return (Transform)componentes[0]; } }

		public Renderer renderer { get { return GetComponent<Renderer> (); } }

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T ();
			c.gameObject = this;
			componentes.Add (c);
			return c;
		}

		public T GetComponent<T> () where T : Component
		{
			return componentes.OfType<T> ().FirstOrDefault ();
		}

		public static GameObject Find (string name)
		{
			return Scene.objetos.Find (o => o.name == name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform { get { return gameObject.transform; } }

		public string tag { get { return gameObject.tag; } }

		public AudioSource audio { get { return GetComponent<AudioSource> (); } }

		public Renderer renderer { get { return gameObject.renderer; } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}

		internal Component Copiar (GameObject destino)
		{
			Component c = (Component)MemberwiseClone ();
			c.gameObject = destino;
			return c;
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool despierto, iniciado;

		// Calls the method by name after the given seconds of game time.
		public void Invoke (string methodName, float time)
		{
			Scene.invocaciones.Add ((this, methodName, Time.time + time));
		}

		// The engine's messages: a method spelled otherwise is not called.
		internal void Llamar (string metodo, params object[] argumentos)
		{
			MethodInfo m = GetType ().GetMethod (metodo, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null)
				m.Invoke (this, BindingFlags.DoNotWrapExceptions, null, argumentos, null);
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		Transform padre;

		public Vector3 position {
			get { return padre == null ? localPosition : padre.position + padre.rotation * localPosition; }
			set { localPosition = padre == null ? value : Quaternion.Inverse (padre.rotation) * (value - padre.position); }
		}

		public Quaternion rotation {
			get { return padre == null ? localRotation : padre.rotation * localRotation; }
			set { localRotation = padre == null ? value : Quaternion.Inverse (padre.rotation) * value; }
		}

		// Keeps the world position and rotation.
		public Transform parent {
			get { return padre; }
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				padre = value;
				position = p;
				rotation = r;
			}
		}

		// Moves along the object's own axes.
		public void Translate (Vector3 translation)
		{
			position = position + rotation * translation;
		}

		public void Translate (float x, float y, float z)
		{
			Translate (new Vector3 (x, y, z));
		}

		public void Rotate (Vector3 eulerAngles)
		{
			localRotation = localRotation * Quaternion.Euler (eulerAngles.x, eulerAngles.y, eulerAngles.z);
		}
	}
}
