/*
 * Prepares a level-selection map from GlobalGame's per-player arrays. Start unlocks level 9 in
 * GlobalCoreGame once all eight puzzle flags are 1. It totals the current player's per-level high
 * scores onto Map_Text_Score and caches the renderer and collider of eleven inspector-assigned
 * buttons. It then dims and disables buttons beyond the player's reached level. Before that check
 * it sets the current player to 1, their maximum level to 11 and their Infiny flag to 1, so with
 * those values every button stays active.
 */
using UnityEngine;

public class Map : MonoBehaviour
{
	/// <summary>
	/// Each of these must be assigned in the inspector, because Start reads a SpriteRenderer and a
	/// CircleCollider2D from every one.
	/// </summary>
	public GameObject Button_Level1, Button_Level2, Button_Level3, Button_Level4, Button_Level5, Button_Level6, Button_Level7, Button_Level8, Button_Level9, Button_Level10, Button_Level11  ;
	private SpriteRenderer BL1, BL2, BL3, BL4, BL5, BL6, BL7, BL8, BL9, BL10, BL11 ;
	private CircleCollider2D CL1, CL2, CL3, CL4, CL5, CL6, CL7, CL8, CL9, CL10, CL11 ;
	
	void Start()
	{
		// GMD_LevelMax is only raised to 9 here, never lowered, and all eight puzzle flags must
		// equal 1.
		if ((GlobalCoreGame.GMD_Puzzle1 == 1) && (GlobalCoreGame.GMD_Puzzle2 == 1) && (GlobalCoreGame.GMD_Puzzle3 == 1) && (GlobalCoreGame.GMD_Puzzle4 == 1) && (GlobalCoreGame.GMD_Puzzle5 == 1) && (GlobalCoreGame.GMD_Puzzle6 == 1) && (GlobalCoreGame.GMD_Puzzle7 == 1) && (GlobalCoreGame.GMD_Puzzle8 == 1)) {GlobalCoreGame.GMD_LevelMax = 9 ;}


		
		GameObject goT = GameObject.Find("Map_Text_Score");
		EasyFontTextMesh TM = (EasyFontTextMesh)goT.GetComponent(typeof(EasyFontTextMesh));
		
		// The total is reset before summing so it does not build on an earlier value. It is
		// computed for whichever player is current on entry, since CurrentPlayer is set to 1 only
		// further down.
		GlobalGame.Player_x_Score[GlobalGame.CurrentPlayer] = 0 ;
		
		
		// N runs from 1 to 10, so index 0 of the high-score row is not counted. Example: highs of
		// 100 and 250 with zeros elsewhere give the label Score:350.
		for (int N = 1 ; N < 11 ; N++) {GlobalGame.Player_x_Score[GlobalGame.CurrentPlayer] = GlobalGame.Player_x_Score[GlobalGame.CurrentPlayer] + GlobalGame.Player_x_HighScore_level[GlobalGame.CurrentPlayer,N] ;}

		TM.Text = "Score:" + GlobalGame.Player_x_Score[GlobalGame.CurrentPlayer].ToString() ;
		
		
		BL1 = Button_Level1.GetComponent<SpriteRenderer>();
		BL2 = Button_Level2.GetComponent<SpriteRenderer>();
		BL3 = Button_Level3.GetComponent<SpriteRenderer>();
		BL4 = Button_Level4.GetComponent<SpriteRenderer>();
		BL5 = Button_Level5.GetComponent<SpriteRenderer>();
		BL6 = Button_Level6.GetComponent<SpriteRenderer>();
		BL7 = Button_Level7.GetComponent<SpriteRenderer>();
		BL8 = Button_Level8.GetComponent<SpriteRenderer>();
		BL9 = Button_Level9.GetComponent<SpriteRenderer>();
		BL10 = Button_Level10.GetComponent<SpriteRenderer>();
		BL11 = Button_Level11.GetComponent<SpriteRenderer>();

		CL1 = Button_Level1.GetComponent<CircleCollider2D>();
		CL2 = Button_Level2.GetComponent<CircleCollider2D>();
		CL3 = Button_Level3.GetComponent<CircleCollider2D>();
		CL4 = Button_Level4.GetComponent<CircleCollider2D>();
		CL5 = Button_Level5.GetComponent<CircleCollider2D>();
		CL6 = Button_Level6.GetComponent<CircleCollider2D>();
		CL7 = Button_Level7.GetComponent<CircleCollider2D>();
		CL8 = Button_Level8.GetComponent<CircleCollider2D>();
		CL9 = Button_Level9.GetComponent<CircleCollider2D>();
		CL10 = Button_Level10.GetComponent<CircleCollider2D>();
		CL11 = Button_Level11.GetComponent<CircleCollider2D>();
		
		// These assignments come before the lock checks, so the checks below use player 1 with a
		// maximum of 11 and Infiny set to 1.
		GlobalGame.CurrentPlayer = 1;
		GlobalGame.Player_x_MaxLevel[GlobalGame.CurrentPlayer] = 11 ;
		GlobalGame.Player_x_Infiny[GlobalGame.CurrentPlayer] = 1 ;

		// Buttons 1 to 10 are dimmed to 40% alpha and lose their collider when their number
		// exceeds the player's maximum level; a maximum of 6 would lock buttons 7 to 10. Button 11
		// depends only on the Infiny flag being 0.
		if (GlobalGame.Player_x_MaxLevel[GlobalGame.CurrentPlayer] < 1)  {BL1.color = new Color(1.0f, 1.0f, 1.0f, 0.4f) ; CL1.enabled = false ;}
		if (GlobalGame.Player_x_MaxLevel[GlobalGame.CurrentPlayer] < 2)  {BL2.color = new Color(1.0f, 1.0f, 1.0f, 0.4f) ; CL2.enabled = false ;}
		if (GlobalGame.Player_x_MaxLevel[GlobalGame.CurrentPlayer] < 3)  {BL3.color = new Color(1.0f, 1.0f, 1.0f, 0.4f) ; CL3.enabled = false ;}
		if (GlobalGame.Player_x_MaxLevel[GlobalGame.CurrentPlayer] < 4)  {BL4.color = new Color(1.0f, 1.0f, 1.0f, 0.4f) ; CL4.enabled = false ;}
		if (GlobalGame.Player_x_MaxLevel[GlobalGame.CurrentPlayer] < 5)  {BL5.color = new Color(1.0f, 1.0f, 1.0f, 0.4f) ; CL5.enabled = false ;}
		if (GlobalGame.Player_x_MaxLevel[GlobalGame.CurrentPlayer] < 6)  {BL6.color = new Color(1.0f, 1.0f, 1.0f, 0.4f) ; CL6.enabled = false ;}
		if (GlobalGame.Player_x_MaxLevel[GlobalGame.CurrentPlayer] < 7)  {BL7.color = new Color(1.0f, 1.0f, 1.0f, 0.4f) ; CL7.enabled = false ;}
		if (GlobalGame.Player_x_MaxLevel[GlobalGame.CurrentPlayer] < 8)  {BL8.color = new Color(1.0f, 1.0f, 1.0f, 0.4f) ; CL8.enabled = false ;}
		if (GlobalGame.Player_x_MaxLevel[GlobalGame.CurrentPlayer] < 9)  {BL9.color = new Color(1.0f, 1.0f, 1.0f, 0.4f) ; CL9.enabled = false ;}
		if (GlobalGame.Player_x_MaxLevel[GlobalGame.CurrentPlayer] < 10) {BL10.color = new Color(1.0f, 1.0f, 1.0f, 0.4f) ; CL10.enabled = false ;}
		if (GlobalGame.Player_x_Infiny[GlobalGame.CurrentPlayer] == 0)   {BL11.color = new Color(1.0f, 1.0f, 1.0f, 0.4f) ; CL11.enabled = false ;}
		
		
	}
	
	void Update()
    {
	
    }
}
