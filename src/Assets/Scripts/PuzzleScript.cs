/*
 * Reads eight puzzle flags from GlobalCoreGame. For each flag set to 1, it tints the matching
 * puzzle sprite opaque white and hides its text object. The object names are offset by one: flag N
 * maps to sprite "PuzzleN+1" but to text "Text_NN".
 */
using UnityEngine;

public class PuzzleScript : MonoBehaviour {

	// Use this for initialization
	void Start ()
	{
		// Only the value 1 counts as done; any other value leaves the sprite and text as they are
		// in the scene.
		if(GlobalCoreGame.GMD_Puzzle1 == 1)
		{
			// GameObject.Find returns only active objects, so each named object must be active
			// when Start runs, or the cast result is null.
			SpriteRenderer PuzzleOne = (SpriteRenderer)GameObject.Find("Puzzle2").GetComponent(typeof(SpriteRenderer));
			// A full white, opaque tint draws the sprite in its own colours.
			PuzzleOne.color = new Color(1f, 1f, 1f, 1f);
			
			GameObject ScoreOne = GameObject.Find("Text_N1");
			// Deactivating the text means a later Find by this name would no longer locate it.
			ScoreOne.SetActive(false);
		}
		
		if(GlobalCoreGame.GMD_Puzzle2 == 1)
		{
			SpriteRenderer PuzzleTwo = (SpriteRenderer)GameObject.Find("Puzzle3").GetComponent(typeof(SpriteRenderer));
			PuzzleTwo.color = new Color(1f, 1f, 1f, 1f);
			
			GameObject ScoreTwo = GameObject.Find("Text_N2");
			ScoreTwo.SetActive(false);
		}
		
		if(GlobalCoreGame.GMD_Puzzle3 == 1)
		{
			SpriteRenderer PuzzleThree = (SpriteRenderer)GameObject.Find("Puzzle4").GetComponent(typeof(SpriteRenderer));
			PuzzleThree.color = new Color(1f, 1f, 1f, 1f);
			
			GameObject ScoreThree = GameObject.Find("Text_N3");
			ScoreThree.SetActive(false);
		}	
		
		if(GlobalCoreGame.GMD_Puzzle4 == 1)
		{
			SpriteRenderer PuzzleFour = (SpriteRenderer)GameObject.Find("Puzzle5").GetComponent(typeof(SpriteRenderer));
			PuzzleFour.color = new Color(1f, 1f, 1f, 1f);
			
			GameObject ScoreFour = GameObject.Find("Text_N4");
			ScoreFour.SetActive(false);
		}		
		
		if(GlobalCoreGame.GMD_Puzzle5 == 1)
		{
			SpriteRenderer PuzzleFive = (SpriteRenderer)GameObject.Find("Puzzle6").GetComponent(typeof(SpriteRenderer));
			PuzzleFive.color = new Color(1f, 1f, 1f, 1f);
			
			GameObject ScoreFive = GameObject.Find("Text_N5");
			ScoreFive.SetActive(false);
		}			
		
		if(GlobalCoreGame.GMD_Puzzle6 == 1)
		{
			SpriteRenderer PuzzleSix = (SpriteRenderer)GameObject.Find("Puzzle7").GetComponent(typeof(SpriteRenderer));
			PuzzleSix.color = new Color(1f, 1f, 1f, 1f);
			
			GameObject ScoreSix = GameObject.Find("Text_N6");
			ScoreSix.SetActive(false);
		}			
		
		if(GlobalCoreGame.GMD_Puzzle7 == 1)
		{
			SpriteRenderer PuzzleSeven = (SpriteRenderer)GameObject.Find("Puzzle8").GetComponent(typeof(SpriteRenderer));
			PuzzleSeven.color = new Color(1f, 1f, 1f, 1f);
			
			GameObject ScoreSeven = GameObject.Find("Text_N7");
			ScoreSeven.SetActive(false);
		}		
		
		// Last of the eight flags; the sprite names run from Puzzle2 to Puzzle9.
		if(GlobalCoreGame.GMD_Puzzle8 == 1)
		{
			SpriteRenderer PuzzleEight = (SpriteRenderer)GameObject.Find("Puzzle9").GetComponent(typeof(SpriteRenderer));
			PuzzleEight.color = new Color(1f, 1f, 1f, 1f);
			
			GameObject ScoreEight = GameObject.Find("Text_N8");
			ScoreEight.SetActive(false);
		}						
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
