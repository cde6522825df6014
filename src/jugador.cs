/*
 * Controls the player car. Tapping either half of the lower screen shifts it 2 units along x, and
 * the bounds keep x between -3 and 3, so from the start x of 1 the lanes are -3, -1, 1 and 3. Each
 * enemy hit raises Vida, and Update loads scene 2 once Vida reaches 4.
 */
using UnityEngine;

public class jugador : MonoBehaviour {
	private Transform mytransform;
	public GUISkin DrunkDrivingSkin; 
	public float velocidad = 10;
	public Texture mano1;
	int Vida;
	public AudioClip wuip;
	public GameObject[] corazones;
	public Sprite[] choques;
	GameObject vidaGUI;

	void Start () {
		mytransform = transform;
		vidaGUI = Instantiate (corazones[Vida], new Vector3(2.8f,7f,-0.5f), Quaternion.identity) as GameObject;
		mytransform.position = new Vector3 (1,-4.5f,0);
		
	}

	Vector2 startTouch;
	public float minSwipe=0;
	
	void OnGUI()
	{
		GUI.skin = DrunkDrivingSkin; 
		if (Time.timeScale == 1) 
		{
			
			if(GUI.Button(new Rect(0,Screen.height/2,Screen.width/2,Screen.height/2),mano1))
			{
				if(transform.localPosition.x <3)
				{
					audio.PlayOneShot(wuip);  
					transform.Translate(new Vector3(2f,0,0));
				}
			}
			
			if(GUI.Button(new Rect(Screen.width*0.5f,Screen.height/2,Screen.width/2,Screen.height/2),mano1))
			{
				
				if(transform.localPosition.x> -3)
				{
					audio.PlayOneShot(wuip);
					transform.Translate(new Vector3(-2f,0,0));
				}
				
			}
		}
	}
	// Update is called once per frame
	void Update () {
		if (Time.timeScale == 1) {

			if (transform.localPosition.x > 3)

			{
				transform.localPosition = new Vector3 (3, -4.5f, 0);
				
				
			}
			
			if (transform.localPosition.x < -3)
			{
				transform.localPosition = new Vector3 (-3, -4.5f, 0);
				
				
			}

			
			if (Vida >=4)
			{
				Vida = 4;
				Application.LoadLevel (2);   
				
			}
		}

	}

	void OnTriggerEnter2D (Collider2D col){


		if (col.tag == "enemigos") {
			
			Vida ++;
			// Only the first two hits swap the sprite and heart display and destroy the enemy,
			// reading index 1 or 2; the third hit changes nothing visible, and the fourth ends the
			// run.
			if( Vida < 3)
			{
				gameObject.GetComponent<SpriteRenderer>().sprite = choques[Vida];
				Destroy(vidaGUI);
				vidaGUI = Instantiate (corazones[Vida], new Vector3(2.8f,7f,-0.5f), Quaternion.identity) as GameObject;
				Destroy(col.gameObject);
			}
			
		  } 
		
	}
}
