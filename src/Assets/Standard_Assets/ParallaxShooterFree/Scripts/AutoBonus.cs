using UnityEngine;




public class AutoBonus : MonoBehaviour
//Script for the animation of the bonus and the destruction of the bonus when the spaceship collides with him

{

	void Start ()
	{


	}




	void FixedUpdate ()
	//Each physics step the prefab falls at a fixed speed until the end of the game
	{
	

		// FixedUpdate sees the fixed timestep as deltaTime, so at 0.02 this falls at 10 units per
		// second. Any non-zero GameOver removes the bonus.
		if (InGame.GameOver == 0)
			rigidbody2D.velocity = new Vector2 (0, -500 * Time.deltaTime);
		else
			Destroy (gameObject);


	}






	void Update ()
	//Destruction of the prefab when it falls below the screen

	{
		if (transform.position.y <-61)
		
						Destroy (gameObject);
		
		


		


	}





	void OnCollisionEnter2D (Collision2D other)
		//Destruction of the prefab during collision with the spaceship
	{
	
		
		
		
			if (other.gameObject.tag == "Player" || other.gameObject.tag == "Invincible")
		
		{
				if (tag == "Bonus")
		
		
						{
									
					// Four score increments for a "Bonus" pickup; an "Oxygene" pickup gives two.
					InGame.AddScore (); 
					InGame.AddScore (); 
					InGame.AddScore (); 
					InGame.AddScore (); 
					
					
				VSAudio.instance.VetaPlaySound(1, 100); 
				

			// Records that the current level's bonus was collected.
			GlobalGame.Bonus_Ok_Memo[GlobalGame.CurrentLevel]=1;
			Destroy (gameObject);
			 
						}

			
		}

				if (other.gameObject.tag == "Player" || other.gameObject.tag == "Invincible")

				{		
						if (tag == "Oxygene")

				
				{		
						InGame.AddScore(); 
						InGame.AddScore();
					InGame.CurrentGameLife ++;
					// Lives never exceed 3, so a pickup at full life only adds score.
					if (InGame.CurrentGameLife >3)
						InGame.CurrentGameLife =3;

				VSAudio.instance.VetaPlaySound(2, 100); 
				

			Destroy (gameObject);

			

						}
		


				}

}
}
