/*
 * Moves a meteorite down and sideways with random jitter, spins it on the chosen axes, and
 * destroys it at game over or below the screen. A hit on the player plays a sound, spawns an
 * explosion copy and sets the shared life-loss flag.
 */
using UnityEngine;


public class AutoMeteorite : MonoBehaviour
//Animation Script and destruction of the meteorite during collision with the spaceship



	
{
	public bool RotationX;
	public bool RotationY;
	public bool RotationZ;
	public float MeteoriteSpeed = 1000f;
	public float MovSpeed = 1f;
	public float MovX;
	public GameObject explosion;

	void Start ()
	
	
	{
		
		
		
	}
	
	
	
	void FixedUpdate ()

	

	{

		if (InGame.GameOver == 0)

				{
				
				// A negative x scale sends it left. The horizontal factor is redrawn in 1–2 and
				// the vertical factor in 1–2.5 on every step, so its speed jitters.
				if (transform.localScale.x <  0)
					
				rigidbody2D.velocity = new Vector2 (-MovX*Random.Range(1f,2f), -MeteoriteSpeed * Time.deltaTime * MovSpeed*Random.Range(1,2.5f));
				
				if (transform.localScale.x >=  0)
					
				rigidbody2D.velocity = new Vector2 (MovX*Random.Range(1f,2f), -MeteoriteSpeed * Time.deltaTime * MovSpeed*Random.Range(1,2.5f));
				
				
				if (RotationX)
					transform.Rotate (new Vector3 (-35 * Time.deltaTime, 0, 0));
					
				if (RotationY)
					
					transform.Rotate (new Vector3 (0, 50 * Time.deltaTime, 0));
				
				if (RotationZ) 
					
					transform.Rotate (new Vector3 (0, 0, - 10 * Time.deltaTime));
				 }
		else
			Destroy(gameObject);
		
		
		
		
		
		
		}

	void Update ()
	//Destruction of the meteorites when they reach a fixed position
	{

		// The collider stays off while Invicibility is nonzero, so no hit is registered then.
		if (InGame.Invicibility==0)
			{
				CircleCollider2D co=GetComponent<CircleCollider2D>();
				co.enabled =true;
			
			}

		else

			{
				CircleCollider2D co=GetComponent<CircleCollider2D>();
				co.enabled =false;
				
			}


		if (transform.position.y <-85)

		Destroy (gameObject);






		}



		void OnCollisionEnter2D (Collision2D other)
	//Destruction of the meteorites when they collide with the spaceship
	{


		if (other.gameObject.tag == "Player")
		
		{
				VSAudio.instance.VetaPlaySound(3, 100); 

			

				

				GameObject exp = Instantiate(explosion, transform.position,transform.rotation)	as GameObject;
				exp.SetActive(true);

				Destroy (gameObject);	
			InGame.FlagLooseLife =1;
		}



	}




}
