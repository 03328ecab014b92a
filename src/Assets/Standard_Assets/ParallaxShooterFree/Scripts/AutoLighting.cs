/*
 * Pulses a sprite's alpha between 0 and 0.25 by taking the absolute cosine of an angle that
 * advances every physics step.
 */
using UnityEngine;

public class AutoLighting : MonoBehaviour
{

	
	private float angle=0;
	private SpriteRenderer Light;
	public float Alpha;

	public float LightSpeed = 100f;
	void Start ()

	{
	Light = GetComponent<SpriteRenderer>();
			
			
	}
	void FixedUpdate ()

	{
		angle += Time.deltaTime * LightSpeed;
		angle = angle % 360;
		Alpha = Mathf.Abs(Mathf.Cos (angle * Mathf.PI / 180));
		Light.color = new Color (1f, 1f, 1f, Alpha/4);
	}


}
