/*
 * Scrolls an object one fixed step at a time, by the sum of its own speed, an offset and
 * InGameScript.LI_Speed. It moves down or up according to InGameScript.IG_Orientation and destroys
 * the object once its tracked height passes EndY.
 */
using UnityEngine;

public class ScrollInGame : MonoBehaviour {

	public float OffsetSpeed;

	
	/// <summary>
	/// Tracks height separately, starting from the world y at Start.
	/// </summary>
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
	
		if(InGameScript.IG_Orientation == 0)
		{
			MoveY -= Speed + OffsetSpeed + InGameScript.LI_Speed;
			transform.Translate(new Vector3(0, -(Speed + OffsetSpeed + InGameScript.LI_Speed), 0));	
			
			if(MoveY < EndY)
			{	
				Destroy(gameObject);
			}		
		}
		
		else if(InGameScript.IG_Orientation == 1)
		{
			// The upward orientation replaces EndY with 20 on every step.
			EndY = 20;
			MoveY += Speed + OffsetSpeed + InGameScript.LI_Speed;
			transform.Translate(new Vector3(0, (Speed + OffsetSpeed + InGameScript.LI_Speed), 0));	
			
			if(MoveY > EndY)
			{	
				Destroy(gameObject);
			}			
		}
	}
}
