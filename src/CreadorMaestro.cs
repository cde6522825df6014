/*
 * Spawns waves of traffic on a timer whose variety grows with difficulty. Start schedules
 * DefinirOleada after five seconds; DefinirOleada advances a wave counter, raises dificultad every
 * eighth wave, draws a number from 0 to 3 and passes it to oleada, which picks one of four wave
 * methods for the current difficulty. Each wave method instantiates one or two prefabs from autos
 * at points taken from creadores, parents them under a named scene object, and schedules
 * DefinirOleada again after tiempo seconds, so the waves form a self-renewing chain.
 */
using UnityEngine;

public class CreadorMaestro : MonoBehaviour {

	/// <summary>
	/// Prefabs to spawn; the random picks need at least one entry, and the fixed picks in Oleada5
	/// to Oleada7 read index 2, so those waves need three.
	/// </summary>
	public GameObject[] autos;
	/// <summary>
	/// Spawn points whose position and rotation place each new car; the waves read indices 0 to 3,
	/// so four entries are needed.
	/// </summary>
	public GameObject[] creadores;

	private int MinAleatorio = 0;
	public bool desacelerar = true;
	/// <summary>
	/// The integer Random.Range excludes this upper bound, so draws fall in 0 to 3, matching the
	/// four branches per difficulty in oleada.
	/// </summary>
	private int MaxAleatorio = 4;
	private int Aleatorio;
	/// <summary>
	/// Difficulty level read by oleada; starts at 0 and is capped at 3 by DefinirOleada.
	/// </summary>
	private int dificultad;
	/// <summary>
	/// Waves spawned since the last difficulty step, cycling 0 to 7.
	/// </summary>
	private int Chequeo;
    /// <summary>
    /// Seconds between one wave and the next; every wave method and the fallback in oleada pass it
    /// to Invoke.
    /// </summary>
    public float tiempo ;


	void Start () {
		// Gives a five second lead before the first wave; after that each wave schedules the next
		// itself.
		Invoke ("DefinirOleada", 5);
	}
	
	void DefinirOleada(){
		
		// Trace from the start: calls one to seven raise Chequeo from 0 to 7 at difficulty 0; the
		// eighth finds 7, bumps dificultad to 1 and resets to 0, so later levels each last eight
		// waves.
		if (Chequeo < 7) {
			Chequeo ++;
		} else {
			dificultad ++;
			Chequeo = 0;		
		}
		// Keeps difficulty at most 3, so once reached the wave pool stays at Oleada13 to Oleada16.
		if (dificultad > 3) {
			dificultad = 3;		

		}
		// Redrawn every wave, so the same wave method can repeat back to back.
		Aleatorio = Random.Range (MinAleatorio, MaxAleatorio );
		Debug.Log("Chequeo: " + Chequeo + " dificultad: " + dificultad + " aleatorio: " + Aleatorio);
		oleada (Aleatorio);
    }  
	/// <summary>
	/// Maps dificultad and num to one wave method; every num from 0 to 3 has a branch at each
	/// level, and that method is what reschedules DefinirOleada, so a num outside 0 to 3 would end
	/// the chain.
	/// </summary>
	void oleada (int num){
		if (dificultad == 0) {

						if (num == 0) {
								Oleada1 ();						
						} else if (num == 1) {
								Oleada2 ();								
						}else if (num == 2) {
								Oleada3 ();
						}else if (num == 3) {
								Oleada4 ();						
						}

				}
		else if (dificultad == 1) {
			
						if (num == 0) {
								Oleada5 ();						
						} else if (num == 1) {
								Oleada6 ();								
						}else if (num == 2) {
								Oleada7 ();
						}else if (num == 3) {
								Oleada8 ();						
						}
			
				}
		else if (dificultad == 2) {
			
			if (num == 0) {
				Oleada9 ();						
			} else if (num == 1) {
				Oleada10 ();								
			}else if (num == 2) {
				Oleada11 ();
			}else if (num == 3) {
				Oleada12 ();						
			}
			
		}
		else if (dificultad == 3) {
			
			if (num == 0) {
				Oleada13 ();						
			} else if (num == 1) {
				Oleada14 ();								
			}else if (num == 2) {
				Oleada15 ();
			}else if (num == 3) {
				Oleada16 ();						
			}
			
		}
		else if (dificultad == 4) {
			
			if (num == 0) {
				Oleada17 ();						
			} else if (num == 1) {
				Oleada18 ();								
			}else if (num == 2) {
				Oleada19 ();
			}else if (num == 3) {
				Oleada20 ();						
			}
			
		}
		else if (dificultad == 5) {
			
			if (num == 0) {
				Oleada21 ();						
			} else if (num == 1) {
				Oleada22 ();								
			}else if (num == 2) {
				Oleada23 ();
			}else if (num == 3) {
				Oleada24 ();						
			}
			
		}
		else{
			
			// Keeps the chain alive for a difficulty with no wave set, waiting tiempo seconds
			// without spawning.
			Invoke ("DefinirOleada", tiempo);	
			
		}

	}

	/// <summary>
	/// Difficulty 0 waves each spawn a single random car at one spawn point, Oleada1 through
	/// Oleada4 using points 0 to 3 in turn.
	/// </summary>
	void Oleada1()
	{
		// Random.Range(0, autos.Length) picks any prefab index; the car takes the spawn point's
		// position and rotation.
		GameObject Automovil = (GameObject) Instantiate(autos[Random.Range(0,autos.Length)], creadores[0].transform.position, creadores[0].transform.rotation );
		// GameObject.Find searches by name on every wave, so an active object named Creador_1 must
		// exist or this line throws before the next wave is scheduled.
		Automovil.transform.parent = GameObject.Find("Creador_1").transform;
		
		// Schedules the next wave; without it the spawning chain would stop.
		Invoke ("DefinirOleada", tiempo);	
	}
	
	void Oleada2()
	{
		
		GameObject Automovil = (GameObject) Instantiate(autos[Random.Range(0,autos.Length)], creadores[1].transform.position, creadores[1].transform.rotation );
		// Setting transform.parent keeps the world position, so the car stays where Instantiate
		// placed it.
		Automovil.transform.parent = GameObject.Find("Creador_1").transform;
		Invoke ("DefinirOleada", tiempo);	
	}

	void Oleada3()
	{
		GameObject Automovil = (GameObject) Instantiate(autos[Random.Range(0,autos.Length)], creadores[2].transform.position, creadores[2].transform.rotation );
		Automovil.transform.parent = GameObject.Find("Creador_1").transform;
		
		Invoke ("DefinirOleada", tiempo);	
		
	}
	
	
	void Oleada4()
	{
		GameObject Automovil = (GameObject) Instantiate(autos[Random.Range(0,autos.Length)], creadores[3].transform.position, creadores[3].transform.rotation );
		Automovil.transform.parent = GameObject.Find("Creador_1").transform;
		
		Invoke ("DefinirOleada", tiempo);	

	}
	
	/// <summary>
	/// Difficulty 1 waves spawn two cars, one grouped under Creador_4 and one under Creador_2;
	/// Oleada5 uses fixed prefabs 2 and 0 at points 1 and 0.
	/// </summary>
	void Oleada5()
	{
		
		GameObject Automovil = (GameObject) Instantiate(autos[2], creadores[1].transform.position, creadores[1].transform.rotation);
		Automovil.transform.parent = GameObject.Find("Creador_4").transform;
		GameObject Automovil1 = (GameObject) Instantiate(autos[0], creadores[0].transform.position, creadores[0].transform.rotation );
		Automovil1.transform.parent = GameObject.Find("Creador_2").transform;
		
		Invoke ("DefinirOleada", tiempo);
		
	}

	void Oleada6()
	{

		
		// Mixes a fixed prefab at point 1 with a random one at point 2.
		GameObject Automovil = (GameObject) Instantiate(autos[2], creadores[1].transform.position, creadores[1].transform.rotation);
		Automovil.transform.parent = GameObject.Find("Creador_4").transform;
		GameObject Automovil1 = (GameObject) Instantiate(autos[Random.Range(0,autos.Length)], creadores[2].transform.position, creadores[2].transform.rotation );
		Automovil1.transform.parent = GameObject.Find("Creador_2").transform;
		
		Invoke ("DefinirOleada", tiempo);
		
	}

	void Oleada7()
	{
		// Fixed prefabs again, at points 2 and 3.
		GameObject Automovil = (GameObject) Instantiate(autos[2], creadores[2].transform.position, creadores[2].transform.rotation);
		Automovil.transform.parent = GameObject.Find("Creador_4").transform;
		GameObject Automovil1 = (GameObject) Instantiate(autos[0], creadores[3].transform.position, creadores[3].transform.rotation );
		Automovil1.transform.parent = GameObject.Find("Creador_2").transform;
		
		Invoke ("DefinirOleada", tiempo);	

	}
	
	void Oleada8()
	{
		
		// Both prefabs random, at points 0 and 3; Oleada9 spawns the same pair.
		GameObject Automovil = (GameObject) Instantiate(autos[Random.Range(0,autos.Length)], creadores[0].transform.position, creadores[0].transform.rotation);
		Automovil.transform.parent = GameObject.Find("Creador_4").transform;
		GameObject Automovil1 = (GameObject) Instantiate(autos[Random.Range(0,autos.Length)], creadores[3].transform.position, creadores[3].transform.rotation );
		Automovil1.transform.parent = GameObject.Find("Creador_2").transform;
		
		Invoke ("DefinirOleada", tiempo);	
		
		
	}
	
	/// <summary>
	/// Difficulty 2 waves draw both prefabs at random and differ only in which two spawn points
	/// they use.
	/// </summary>
	void Oleada9()
	{
		GameObject Automovil = (GameObject) Instantiate(autos[Random.Range(0,autos.Length)], creadores[0].transform.position, creadores[0].transform.rotation);
		Automovil.transform.parent = GameObject.Find("Creador_4").transform;
		GameObject Automovil1 = (GameObject) Instantiate(autos[Random.Range(0,autos.Length)], creadores[3].transform.position, creadores[3].transform.rotation );
		Automovil1.transform.parent = GameObject.Find("Creador_2").transform;
		
		Invoke ("DefinirOleada", tiempo);
	}
	
	void Oleada10()
	{
		GameObject Automovil = (GameObject) Instantiate(autos[Random.Range(0,autos.Length)], creadores[2].transform.position, creadores[2].transform.rotation);
		Automovil.transform.parent = GameObject.Find("Creador_4").transform;
		GameObject Automovil1 = (GameObject) Instantiate(autos[Random.Range(0,autos.Length)], creadores[1].transform.position, creadores[1].transform.rotation );
		Automovil1.transform.parent = GameObject.Find("Creador_2").transform;
		
		Invoke ("DefinirOleada", tiempo);	
	}

	void Oleada11()
	{
		GameObject Automovil = (GameObject) Instantiate(autos[Random.Range(0,autos.Length)], creadores[0].transform.position, creadores[0].transform.rotation);
		Automovil.transform.parent = GameObject.Find("Creador_4").transform;
		GameObject Automovil1 = (GameObject) Instantiate(autos[Random.Range(0,autos.Length)], creadores[2].transform.position, creadores[2].transform.rotation );
		Automovil1.transform.parent = GameObject.Find("Creador_2").transform;
		Invoke ("DefinirOleada", tiempo);
	}
	
	void Oleada12()
	{
		GameObject Automovil = (GameObject) Instantiate(autos[Random.Range(0,autos.Length)], creadores[3].transform.position, creadores[3].transform.rotation);
		Automovil.transform.parent = GameObject.Find("Creador_4").transform;
		GameObject Automovil1 = (GameObject) Instantiate(autos[Random.Range(0,autos.Length)], creadores[1].transform.position, creadores[1].transform.rotation );
		Automovil1.transform.parent = GameObject.Find("Creador_2").transform;
		
		Invoke ("DefinirOleada", tiempo);
    }

	/// <summary>
	/// Difficulty 3 waves, the final level, pair a fixed autos[0] with a random prefab, which
	/// always appears at point 3 or 2.
	/// </summary>
	void Oleada13()
	{
		GameObject Automovil = (GameObject) Instantiate(autos[0], creadores[0].transform.position, creadores[0].transform.rotation);
		Automovil.transform.parent = GameObject.Find("Creador_4").transform;
		GameObject Automovil1 = (GameObject) Instantiate(autos[Random.Range(0,autos.Length)], creadores[3].transform.position, creadores[3].transform.rotation );
		Automovil1.transform.parent = GameObject.Find("Creador_2").transform;
		
		Invoke ("DefinirOleada", tiempo);
	}
	
	void Oleada14()
	{
		// The first car takes its position from point 2 but its rotation from point 1.
		GameObject Automovil = (GameObject) Instantiate(autos[0], creadores[2].transform.position, creadores[1].transform.rotation);
		Automovil.transform.parent = GameObject.Find("Creador_4").transform;
		GameObject Automovil1 = (GameObject) Instantiate(autos[Random.Range(0,autos.Length)], creadores[3].transform.position, creadores[3].transform.rotation );
		Automovil1.transform.parent = GameObject.Find("Creador_2").transform;
		
		Invoke ("DefinirOleada", tiempo);
	}

	void Oleada15()
	{
		GameObject Automovil = (GameObject) Instantiate(autos[0], creadores[0].transform.position, creadores[0].transform.rotation);
		Automovil.transform.parent = GameObject.Find("Creador_4").transform;
		GameObject Automovil1 = (GameObject) Instantiate(autos[Random.Range(0,autos.Length)], creadores[2].transform.position, creadores[2].transform.rotation );
		Automovil1.transform.parent = GameObject.Find("Creador_2").transform;
		
		Invoke ("DefinirOleada", tiempo);
	}
	
	void Oleada16()
	{
		GameObject Automovil = (GameObject) Instantiate(autos[0], creadores[1].transform.position, creadores[1].transform.rotation);
		Automovil.transform.parent = GameObject.Find("Creador_4").transform;
		GameObject Automovil1 = (GameObject) Instantiate(autos[Random.Range(0,autos.Length)], creadores[3].transform.position, creadores[3].transform.rotation );
		Automovil1.transform.parent = GameObject.Find("Creador_2").transform;
		
		Invoke ("DefinirOleada", tiempo);
	}
	
	/// <summary>
	/// Oleada17 to Oleada20 spawn the same pairs as Oleada13 to Oleada16, and Oleada21 to Oleada24
	/// repeat them again; oleada reaches them only for dificultad 4 and 5.
	/// </summary>
	void Oleada17()
	{
		GameObject Automovil = (GameObject) Instantiate(autos[0], creadores[0].transform.position, creadores[0].transform.rotation);
		Automovil.transform.parent = GameObject.Find("Creador_4").transform;
		GameObject Automovil1 = (GameObject) Instantiate(autos[Random.Range(0,autos.Length)], creadores[3].transform.position, creadores[3].transform.rotation );
		Automovil1.transform.parent = GameObject.Find("Creador_2").transform;
		
		Invoke ("DefinirOleada", tiempo);
	}

	void Oleada18()
	{
		GameObject Automovil = (GameObject) Instantiate(autos[0], creadores[2].transform.position, creadores[1].transform.rotation);
		Automovil.transform.parent = GameObject.Find("Creador_4").transform;
		GameObject Automovil1 = (GameObject) Instantiate(autos[Random.Range(0,autos.Length)], creadores[3].transform.position, creadores[3].transform.rotation );
		Automovil1.transform.parent = GameObject.Find("Creador_2").transform;
		
		Invoke ("DefinirOleada", tiempo);
	}
	
	void Oleada19()
	{
		GameObject Automovil = (GameObject) Instantiate(autos[0], creadores[0].transform.position, creadores[0].transform.rotation);
		Automovil.transform.parent = GameObject.Find("Creador_4").transform;
		GameObject Automovil1 = (GameObject) Instantiate(autos[Random.Range(0,autos.Length)], creadores[2].transform.position, creadores[2].transform.rotation );
		Automovil1.transform.parent = GameObject.Find("Creador_2").transform;
		
		Invoke ("DefinirOleada", tiempo);
	}
	
	void Oleada20()
	{
		GameObject Automovil = (GameObject) Instantiate(autos[0], creadores[1].transform.position, creadores[1].transform.rotation);
		Automovil.transform.parent = GameObject.Find("Creador_4").transform;
		GameObject Automovil1 = (GameObject) Instantiate(autos[Random.Range(0,autos.Length)], creadores[3].transform.position, creadores[3].transform.rotation );
		Automovil1.transform.parent = GameObject.Find("Creador_2").transform;
		
		Invoke ("DefinirOleada", tiempo);
	}

	void Oleada21()
	{
		GameObject Automovil = (GameObject) Instantiate(autos[0], creadores[0].transform.position, creadores[0].transform.rotation);
		Automovil.transform.parent = GameObject.Find("Creador_4").transform;
		GameObject Automovil1 = (GameObject) Instantiate(autos[Random.Range(0,autos.Length)], creadores[3].transform.position, creadores[3].transform.rotation );
		Automovil1.transform.parent = GameObject.Find("Creador_2").transform;
		
		Invoke ("DefinirOleada", tiempo);
	}
	
	void Oleada22()
	{
		GameObject Automovil = (GameObject) Instantiate(autos[0], creadores[2].transform.position, creadores[1].transform.rotation);
		Automovil.transform.parent = GameObject.Find("Creador_4").transform;
		GameObject Automovil1 = (GameObject) Instantiate(autos[Random.Range(0,autos.Length)], creadores[3].transform.position, creadores[3].transform.rotation );
		Automovil1.transform.parent = GameObject.Find("Creador_2").transform;
		
		Invoke ("DefinirOleada", tiempo);
	}

	void Oleada23()
	{
		GameObject Automovil = (GameObject) Instantiate(autos[0], creadores[0].transform.position, creadores[0].transform.rotation);
		Automovil.transform.parent = GameObject.Find("Creador_4").transform;
		GameObject Automovil1 = (GameObject) Instantiate(autos[Random.Range(0,autos.Length)], creadores[2].transform.position, creadores[2].transform.rotation );
		Automovil1.transform.parent = GameObject.Find("Creador_2").transform;
		
		Invoke ("DefinirOleada", tiempo);
	}
	
	/// <summary>
	/// Last wave at difficulty 5: fixed prefab at point 1, random prefab at point 3.
	/// </summary>
	void Oleada24()
	{
		GameObject Automovil = (GameObject) Instantiate(autos[0], creadores[1].transform.position, creadores[1].transform.rotation);
		Automovil.transform.parent = GameObject.Find("Creador_4").transform;
		GameObject Automovil1 = (GameObject) Instantiate(autos[Random.Range(0,autos.Length)], creadores[3].transform.position, creadores[3].transform.rotation );
		Automovil1.transform.parent = GameObject.Find("Creador_2").transform;
		
		// Like every wave, hands control back to DefinirOleada after tiempo seconds.
		Invoke ("DefinirOleada", tiempo);
	}
}
