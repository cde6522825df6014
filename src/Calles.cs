/*
 * Spins the object about its z axis at a speed that grows over time, flipping direction whenever
 * the multiplier changes parity.
 */
using UnityEngine;

public class Calles : MonoBehaviour {
	
	public float tiempoFuncion;
	//valores iniciales Z
	private float primeraRotacion;
	private float SegundaRotacion;

	private bool AumentarMultiplicador;
	public  int multiplicador= 1;

	void Start () {
			primeraRotacion = transform.rotation.z;
			SegundaRotacion = transform.rotation.z;
	}
	// Update is called once per frame
	void Update () {
		// Integer Random.Range(1,6) gives 1 to 5, redrawn each frame, so at multiplicador 3 the
		// object turns 3 to 15 degrees per second.
		if ( multiplicador % 2== 0)
						transform.Rotate (Vector3.back * (multiplicador*Random.Range(1,6)) * Time.deltaTime);
			
			else if (multiplicador % 2== 1)
			transform.Rotate (Vector3.forward * (multiplicador*Random.Range(1,6)) * Time.deltaTime);
		// Starts the timer chain once; CambiarMultiplicador then reschedules itself every
		// tiempoFuncion seconds.
		if (AumentarMultiplicador  == false) {

						Invoke ("CambiarMultiplicador", tiempoFuncion);
						AumentarMultiplicador = true;
				}
	}
	void CambiarMultiplicador(){
		multiplicador++;
		Invoke ("CambiarMultiplicador", tiempoFuncion);
			}
}
