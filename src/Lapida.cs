using UnityEngine;

public class Lapida : MonoBehaviour {
	

	// Update is called once per frame
	void Update () {
		// The marker drops 0.3 units a frame until y is at or below -0.2, so it can stop up to 0.3
		// below that.
		if (transform.position.y > -0.2f) {
			transform.Translate(new Vector3(0,-0.3f,0));
		}

	}
}
