/*
 * Slides a 2D object into its placed position. Start records where the object sits in the scene
 * and shifts it TranslationDistance away, along the axis and side chosen by ApparitionDirection.
 * Each FixedUpdate then steps it back toward the recorded position by TranslationSpeed until it
 * rests there.
 */
using UnityEngine;

public class AutoApparition : MonoBehaviour
{

	/// <summary>
	/// A value of -1 starts the object to the left, 1 to the right, 2 below and -2 above its placed
	/// position; any other value leaves it still.
	/// </summary>
	public int ApparitionDirection;
	public float TranslationDistance = 20f;
	public float TranslationSpeed = 0.5f;
	float PositionX;
	float PositionY;
	float NewPositionX;
	float NewPositionY;


	void Start()
	{
		// Adds 0.25 to the inspector value. The default 0.5 becomes 0.75 units per physics step,
		// so the default distance of 20 takes 27 steps, the last one clamped.
		TranslationSpeed = TranslationSpeed + 0.25f;
		PositionX = transform.position.x;
		PositionY = transform.position.y;
		if (ApparitionDirection == -1) {transform.position = new Vector2(transform.position.x - TranslationDistance, transform.position.y);}
		if (ApparitionDirection == 1) {transform.position = new Vector2(transform.position.x + TranslationDistance, transform.position.y);}
		if (ApparitionDirection == 2) {transform.position = new Vector2(transform.position.x, transform.position.y - TranslationDistance);}
		if (ApparitionDirection == -2) {transform.position = new Vector2(transform.position.x, transform.position.y + TranslationDistance);}
	}

	void FixedUpdate()
	{
		if (ApparitionDirection == -1)
		{
			NewPositionX = transform.position.x + TranslationSpeed;
			// The clamp stops the final step from overshooting, so the object lands exactly on the
			// recorded position and later steps leave it there.
			if (NewPositionX > PositionX) {NewPositionX = PositionX ;}
			transform.position = new Vector2(NewPositionX, transform.position.y);
		}
		if (ApparitionDirection == 1)
		{
			NewPositionX = transform.position.x - TranslationSpeed;
			if (NewPositionX < PositionX) {NewPositionX = PositionX ;}
			transform.position = new Vector2(NewPositionX, transform.position.y);
		}
				if (ApparitionDirection == 2)
		{
			NewPositionY = transform.position.y + TranslationSpeed;
			if (NewPositionY > PositionY) {NewPositionY = PositionY ;}
			transform.position = new Vector2(transform.position.x, NewPositionY);
		}
		if (ApparitionDirection == -2)
		{
			NewPositionY = transform.position.y - TranslationSpeed;
			if (NewPositionY < PositionY) {NewPositionY = PositionY ;}
			transform.position = new Vector2(transform.position.x, NewPositionY);
		}
	}
}
