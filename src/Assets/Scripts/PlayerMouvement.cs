/*
 * Moves a sprite sideways using accelerometer tilt plus an inertial speed that MoveLeft and
 * MoveRight raise, and clamps it to the camera's visible width. Speed, direction and factor are
 * static, so they are shared by every instance and can be driven from other scripts. The direction
 * can only flip once the speed has decayed to zero.
 */
using UnityEngine;

public class PlayerMouvement : MonoBehaviour {

	public float SpriteSize;

	public float LimitX = -7.2f;
	public float LimitX2 = 7.6f;
	public float FuseeSpeedMax = 10f;
	public float FuseeSpeedFactor = 0.25f;
	private static float FuseeSpeed = 0;
	private static float FuseeDir;
	private static float FuseeSpeedFactorX;

	private Quaternion BaseRotation;
	
	// Use this for initialization
	void Start ()
	{
		// Viewport x 0 and 1 at depth 10, inset by half the sprite width; with the edge at -8 and
		// SpriteSize 1.6, LimitX is -7.2.
		LimitX = Camera.main.ViewportToWorldPoint(new Vector3(0,0,10)).x + SpriteSize/2;
		LimitX2 = Camera.main.ViewportToWorldPoint(new Vector3(1,0,10)).x - SpriteSize/2;
		
		BaseRotation = transform.rotation;
		
		FuseeSpeedFactorX = FuseeSpeedFactor;
	}
	
	//
	// Fonction to call 
	//
	public static void MoveLeft()
	{
		// A push to the left is ignored while moving right; each call adds twice the factor, 0.5
		// by default.
		if(FuseeDir != 1)
		{
			FuseeSpeed += (FuseeSpeedFactorX*2);
			FuseeDir = -1;
		}

	}
	
	public static void MoveRight()
	{
		if(FuseeDir != -1)
		{
			FuseeSpeed += (FuseeSpeedFactorX*2);
			FuseeDir = 1;
		}
	}
	
	
	// Update is called once per frame
	void Update ()
	{
	

	
		// This decay is per frame, not scaled by time; holding a key nets +0.25 a frame until
		// FuseeSpeedMax.
		FuseeSpeed -= FuseeSpeedFactor;	//Ralenti naturellement avec le temps
		
		if(FuseeSpeed > FuseeSpeedMax)	//On limite la vitesse max
		{
			FuseeSpeed = FuseeSpeedMax;
		}

		// A negative speed is reset to zero, and the direction is cleared here.
		if(FuseeSpeed < 0)	//Quand la vitesse est à 0 on permet le changement de direction
		{
			FuseeSpeed = 0;
			FuseeDir = 0;
		}
	
		Vector3 directionr = new Vector3(0, 0, 0);
		directionr.x = -Input.acceleration.y;
		// Sideways tilt is taken from acceleration.x.
		directionr.z = Input.acceleration.x;

		// Scaled down only when longer than 1.
		if(directionr.sqrMagnitude > 1)
			directionr.Normalize();

		directionr *= Time.deltaTime*10;

		transform.Translate(new Vector3(FuseeSpeedFactorX*directionr.z*2, 0, 0));
		
		if(Input.GetKey(KeyCode.LeftArrow))
			PlayerMouvement.MoveLeft();
		
		if(Input.GetKey(KeyCode.RightArrow))
			PlayerMouvement.MoveRight();
			
	
		if(Input.GetKey(KeyCode.Space))
		{
			GameObject Pause_Scene = GameObject.Find("Pause_Scene");
			Animator anim = Pause_Scene.GetComponent<Animator>();
			anim.Play("pause_on");
			// A near-zero timeScale stands in for a full stop; InGame.FlagPause records the paused
			// state.
			Time.timeScale=0.000000001f;
			InGame.FlagPause = 1;	
		}

		//INERTIE
		if (FuseeSpeed != 0)
			transform.Translate(new Vector3(FuseeSpeed * Time.deltaTime * FuseeDir, 0, 0));	

		//BORDS
		if(transform.position.x < LimitX)
		{
			// Snaps back to the edge after inertia or tilt overshoots it.
			transform.position = new Vector3(LimitX, transform.position.y, transform.position.z);
		}	
	
		if(transform.position.x > LimitX2)
		{
			transform.position = new Vector3(LimitX2, transform.position.y, transform.position.z);
		}			
	}
}
