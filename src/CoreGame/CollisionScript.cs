using UnityEngine;

// Sur chaque motif que InGameScript.PutPattern envoie : ce qu'il fait à la fusée quand il la touche.
public class CollisionScript : MonoBehaviour {

	void OnCollisionEnter2D (Collision2D other)
	{
		if (other.gameObject.tag != "Player") {return;}

		GameObject FX;
		if (name=="BonusLife") {
			InGameScript.AddLife();
			FX=InGameScript.FX_Life;
			VSAudio2.PlaySoundOne(5,1f,1f,false);
		}
		else if (name=="BonusPuzzle") {
			InGameScript.AddPuzzle();
			FX=InGameScript.FX_Puzzle;
		}
		else if (name.StartsWith("__Stars")) {
			InGameScript.IG_Score+=10;
			InGameScript.AddScore();
			FX=InGameScript.FX_Score_10;
			// Each star raises the pitch of the next by 0.1.
			VSAudio2.PlaySoundOne(1,1f,1f+InGameScript.SoundStars,false);
			InGameScript.SoundStars+=0.1f;
			InGameScript.SoundStarsCount=0;
		}
		else {
			// While PlayerTouchedFlag is 1, an obstacle does nothing: no life lost, no effect, and
			// it is not destroyed.
			if (InGameScript.PlayerTouchedFlag==1) {return;}
			InGameScript.RemoveLife();
			FX=InGameScript.FX_HIT;
			VSAudio2.PlaySoundOne(2,1f,1f,false);
		}

		GameObject exp = Instantiate(FX, transform.position, Quaternion.identity) as GameObject;
		exp.SetActive(true);
		// Any effect destroys the pattern, so it acts only once.
		Destroy(gameObject);
	}
}
