/*
 * Blocks a scene behind a random multi-finger swipe. Start picks 2 or 3 fingers and one of four
 * directions, then writes a prompt in the device's system language. Each frame, Update passes
 * every touch to GetSwipeState, which stores a finger's start point when it goes down and, when it
 * lifts, tests the whole displacement against the required direction. When the number of matching
 * swipes that end in the same frame equals the finger count, ManipulationIsOK loads the success
 * level. Start points persist between frames in an array indexed by finger id.
 */
using UnityEngine;

public class ParentalControl : MonoBehaviour 
{
	/// <summary>
	/// Start overwrites this with 2 or 3, so the initial 1 only holds before Start runs.
	/// </summary>
	private int totalFinger = 1;			// Nombre de doigts
	/// <summary>
	/// Maximum drift in screen pixels along the axis across the swipe; a left swipe that also moves
	/// 40 pixels vertically fails.
	/// </summary>
	private float zoneSwipe = 32f;			// Limites de déplacement
	public GameObject GO_Text;				// Texte du joueur
	/// <summary>
	/// Loaded both after a correct swipe and from the close button.
	/// </summary>
	public string LevelNameifOK;	    	// Level si OK
	public string LevelNameifNOK;	    	// Level si NOK

	/// <summary>
	/// Fetched from GO_Text in Start, so GO_Text must carry an EasyFontTextMesh.
	/// </summary>
	private EasyFontTextMesh TextMessage;	// Text a l'écran
	private int indexDirection;				// Index Direction
	/// <summary>
	/// Holds the SystemLanguage name, such as "French"; any name that is not matched falls back to
	/// English.
	/// </summary>
	private string Langue;					// Langue

	/// <summary>
	/// Set in Start by casting a random index, so it relies on the enum order below.
	/// </summary>
	private SwipeDirection Direction;		// Direction à effectuer
	/// <summary>
	/// Sized for finger ids 0 to 9, and kept across frames so the lift can be compared with the
	/// press.
	/// </summary>
	private Vector2[] startPosition = new Vector2[10];	// Point de départ de chaque doigt

	/// <summary>
	/// Order matters: Start maps 0 to left, 1 to right, 2 to up and 3 to down.
	/// </summary>
	public enum SwipeDirection
	{
		left,	// Ouest
		right,	// Est
		up,		// Nord
		down	// Sud
	};

	// --------------------------------------------------
	// Permet de recupérer la direction
	// --------------------------------------------------
	string GetTextDirection()
	{
		// Recupère la direction
		SwipeDirection viewDirection = Direction;

		// Langue
		if(Langue == "French")
		{
			// Each phrase completes the sentence that GetTextMessage starts.
			if(viewDirection == SwipeDirection.left)
				return "la gauche pour continuer.";
			if(viewDirection == SwipeDirection.right)
				return "la droite pour continuer.";
			if(viewDirection == SwipeDirection.up)
				return "le haut pour continuer.";
			if(viewDirection == SwipeDirection.down)
				return "le bas pour continuer.";
		}
		else if(Langue == "German")
		{	
			if(viewDirection == SwipeDirection.left)
				return "nach links, um fortzufahren.";
			if(viewDirection == SwipeDirection.right)
				return "nach rechts, um fortzufahren.";
			if(viewDirection == SwipeDirection.up)
				return "nach oben, um fortzufahren.";
			if(viewDirection == SwipeDirection.down)
				return "nach unten, um fortzufahren.";
		}
		else if(Langue == "Italian")
		{
			if(viewDirection == SwipeDirection.left)
				return "verso sinistra per continuare.";
			if(viewDirection == SwipeDirection.right)
				return "verso destra per continuare.";
			if(viewDirection == SwipeDirection.up)
				return "verso l'alto per continuare.";
			if(viewDirection == SwipeDirection.down)
				return "verso il basso per continuare.";
		}
		else if(Langue == "Spanish")
		{
			if(viewDirection == SwipeDirection.left)
				return "hacia la izquierda para continuar.";
			if(viewDirection == SwipeDirection.right)
				return "hacia la derecha para continuar.";
			if(viewDirection == SwipeDirection.up)
				return "hacia arriba para continuar.";
			if(viewDirection == SwipeDirection.down)
				return "hacia abajo para continuar.";
		}
		else
		{
			if(viewDirection == SwipeDirection.left)
				return "to the left to continue.";
			if(viewDirection == SwipeDirection.right)
				return "to the right to continue.";
			if(viewDirection == SwipeDirection.up)
				return "up to continue.";
			if(viewDirection == SwipeDirection.down)
				return "down to continue.";
		}

		// Reached only for a value outside the four members.
		return string.Empty;
	}

	// --------------------------------------------------
	// Permet de recupérer les messages a l'écran
	// --------------------------------------------------
	string GetTextMessage()
	{
		// Langue
		if(Langue == "French")
		{
			// Example: with 3 fingers, left and English, the prompt reads "Slide 3 fingers \n to
			// the left to continue."
			return "Fais glisser "+totalFinger+" doigts vers \n "+GetTextDirection();
		}
		else if(Langue == "German")
		{	
			return "Schieben Sie "+totalFinger+" Finger \n "+GetTextDirection();
		}
		else if(Langue == "Italian")
		{
			return "Fai scorrere "+totalFinger+" dita \n "+GetTextDirection();
		}
		else if(Langue == "Spanish")
		{
			return "Deslice "+totalFinger+" dedos \n "+GetTextDirection();
		}
		else
		{
			return "Slide "+totalFinger+" fingers \n "+GetTextDirection();
		}
	}

	// --------------------------------------------------
	// Start
	// --------------------------------------------------
	void Start()
	{
		// Texte
		TextMessage = (EasyFontTextMesh)GO_Text.GetComponent(typeof(EasyFontTextMesh));

		// Doigts
		totalFinger = Random.Range(0, 2) + 2;

		// Direction
		indexDirection = Random.Range(0, 4);
		// Random.Range with int bounds excludes the maximum, so this index is 0 to 3 and the
		// finger count above is 2 or 3; an index of 2 gives up.
		Direction = (SwipeDirection)indexDirection;

		// Langue
		Langue = Application.systemLanguage.ToString();

		// Gestion Texte
		TextMessage.Text = GetTextMessage();
	}

	// --------------------------------------------------
	// Update
	// --------------------------------------------------
	void Update() 
	{
		// Reset every frame, so only swipes that end in this same frame count toward the total.
		int countAction = 0;
		if(Input.touchCount > 0)
		{
			for(int i = 0; i < Input.touchCount; i++)
			{
				// Every touch is passed in, not only ended ones, because the Began phase is where
				// the start point is stored.
				if(GetSwipeState(Input.touches[i], Direction))
					countAction++;
			}

			// OK
			if(countAction == totalFinger)
			{
				// Call
				ManipulationIsOK();
			}
		}
	}

	// --------------------------------------------------
	// Détermine si on a réussi le mouvement
	// --------------------------------------------------
	bool GetSwipeState(Touch touch, SwipeDirection direction)
	{
		// Stores where this finger went down.
		if(touch.phase == TouchPhase.Began)
			startPosition[touch.fingerId] = touch.position;

		// Only a lifted finger is judged; cancelled or still-moving touches fall through to false.
		if(touch.phase == TouchPhase.Ended)
		{
			// Tout le glissement, du posé au levé du doigt
			Vector2 swipe = touch.position - startPosition[touch.fingerId];

			// Gestion du sens
			if(direction == SwipeDirection.left)
			{
				// Example: press at (100,200) and lift at (40,210) gives (-60,10); x is negative
				// and 10 < 32, so it passes. Any leftward distance counts, even one pixel.
				if(swipe.x < 0 && Mathf.Abs(swipe.y) < zoneSwipe)
					return true;
				else
					return false;
			}
			else if(direction == SwipeDirection.right)
			{
				// Same test mirrored: x must grow and vertical drift stay under zoneSwipe.
				if(swipe.x > 0 && Mathf.Abs(swipe.y) < zoneSwipe)
					return true;
				else
					return false;
			}
			else if(direction == SwipeDirection.down)
			{
				// Vertical case: y must fall and horizontal drift stay under zoneSwipe.
				if(swipe.y < 0 && Mathf.Abs(swipe.x) < zoneSwipe)
					return true;
				else
					return false;
			}
			else if(direction == SwipeDirection.up)
			{
				if(swipe.y > 0 && Mathf.Abs(swipe.x) < zoneSwipe)
					return true;
				else
					return false;
			}
		}

		// Returned for every phase other than Ended.
		return false;
	}

	// --------------------------------------------------
	// Permet de savoir que la manip est bonne
	// --------------------------------------------------
	void ManipulationIsOK()
	{
		// Called before the level load on each success.
		VSChartboost.CBShowMoreGames();

		Application.LoadLevel(LevelNameifOK);
	}

	// --------------------------------------------------
	// OnMouseDown
	// --------------------------------------------------
	void OnMouseDown()
	{
		// Jeu
		if(gameObject.name == "close-btn-parents@2x")
			Application.LoadLevel(LevelNameifOK);
	}
}
