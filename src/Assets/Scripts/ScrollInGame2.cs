using UnityEngine;

public class ScrollInGame2 : MonoBehaviour {

	public float OffsetSpeed;
	
	float MoveY;
	public float EndY = -15f;
	public float Speed = 0.08f;
	
	// Use this for initialization
	void Start () 
	{
		MoveY = transform.position.y;
	}
	
	// Update is called once per frame
	void FixedUpdate () 
	{
	

		// MoveY falls while Translate moves up in local space. From y 0 with EndY -15 and Speed
		// 0.08, that gives 188 fixed steps before destruction.
		MoveY -= Speed + OffsetSpeed;
		transform.Translate(new Vector3(0, Speed + OffsetSpeed, 0));	
			
		if(MoveY < EndY)
		{	
			Destroy(gameObject);
		}				
			
	}
}
