using UnityEngine;

public class Fondo : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
		}

	
	// Update is called once per frame
	void Update () {

		if(Time.timeScale == 1)
		{
			if(velocidad < 1.01f)
			{
			velocidad += 0.01f;
				}
		// Modulo 1 keeps the vertical offset within a single texture repeat.
		renderer.material.mainTextureOffset = new Vector2 (0,Time.timeSinceLevelLoad*velocidad%1);
		}
	
	}
	public float velocidad;
	Vector3 StartPosition;
}
