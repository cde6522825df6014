/*
 * Moves an obstacle down each frame at a random speed, or up at 3 less when it is rotated 180
 * degrees, and destroys it once its local y drops below -35.
 */
using UnityEngine;

public class obstaculo : MonoBehaviour {
	public int MinVel =6;
	public int  MaxVel = 14;
	float velocidad;

	Transform myTransform;
	public bool desacelerar;
	
	float LimitY = -35;
	

	
	// Use this for initialization
	void Start () {
		// Integer overload, so the speed is a whole number from 6 to 13.
		velocidad = Random.Range (MinVel, MaxVel);
		
	}
	
	void theStart(bool desacelerar)
	{
		if (desacelerar) 
		{
			velocidad = velocidad - 3 ;
		}
		
		
	}



	// Update is called once per frame
	void Update () {

		if (transform.localRotation == Quaternion.Euler (0, 0, 180)) {
			transform.Translate(Vector3.up*(velocidad-3)*Time.deltaTime);
		} 
		else
		{
			transform.Translate(Vector3.down*velocidad*Time.deltaTime);		
			}

		if (transform.localPosition.y<LimitY) {
			
			Destroy(gameObject);
			
		
		}
	}
}
