/*
 * Plays the crash clip on entering any trigger tagged "enemigos".
 */
using UnityEngine;

public class Jugadorsh : MonoBehaviour {

	public AudioClip chocar;
	void OnTriggerEnter2D (Collider2D col){
		if (col.tag == "enemigos") {
			
			audio.PlayOneShot(chocar);
			
			
		}
		
	}
	
}
