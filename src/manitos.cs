using UnityEngine;

public class manitos : MonoBehaviour {

	float opacidad = 1; 

	
	// Update is called once per frame
	void Update () {
		if (Time.timeScale == 1) 
		{
			// Opacity drops 0.09 per frame until under 0.3, then 0.001 per frame; below 0.1 it
			// rises as it fades on, and at 0 the hand is removed.
			if (opacidad <= 0) {
				Destroy (gameObject);
				
			}
			else if (opacidad < 0.1) {
				
				transform.Translate(0,0.05f,0);
				opacidad -= 0.001f;
				
				
			}
			
			
			
			else if (opacidad < 0.3) {
				opacidad -= 0.001f;
				
			}
			
			
			else {
				
				
				opacidad -= 0.09f;

				}
			
			
			gameObject.renderer.material.color = new Color (255, 1, 0, opacidad);
			}
		
	}
}
