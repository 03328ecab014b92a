/*
 * Drops a star with a speed redrawn every physics step and destroys it at game over or below the
 * screen. On touching a Player- or Invincible-tagged object it plays a sound, spawns an explosion
 * copy, adds one score point and destroys itself.
 */
using UnityEngine;



public class AutoStars : MonoBehaviour




{
	public GameObject explosion;
	
	void Start ()
	
		
	{
		
		
		
	}
	
	
	
	void FixedUpdate ()
				
		{
		
		if (InGame.GameOver == 0)
			
			
			rigidbody2D.velocity = new Vector2 (0, -1000 * Time.deltaTime*Random.Range(1f,2f));
						else
			Destroy(gameObject);
		
		}
		
		void Update ()

		{
		
		if (transform.position.y <-61)
				
			Destroy (gameObject);
		
		

		
		}
		
		void OnCollisionEnter2D (Collision2D other)
		

		{
				if (other.gameObject.tag == "Player" || other.gameObject.tag == "Invincible") 
				
				{
						VSAudio.instance.VetaPlaySound (6, 100);

						
				
						GameObject exp = Instantiate(explosion, transform.position,Quaternion.identity) as GameObject;
						exp.SetActive(true);

						InGame.AddScore();

			
						Destroy (gameObject);
				}
		
		
		

		

		
}
}
