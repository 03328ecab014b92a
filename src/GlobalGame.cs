// État du jeu AstroZap, partagé par InGame, Map, animation1 et AutoBonus.
public class GlobalGame {

	public const int NbPlayers = 4;
	public const int NbLevels = 12;

	public static int CurrentPlayer;
	public static int CurrentLevel;
	public static int Score;
	public static int CurrentScore;
	public static int FlagButton;

	public static int[] Player_x_MaxLevel = new int[NbPlayers];
	public static int[] Player_x_Current_Level = new int[NbPlayers];
	public static int[] Player_x_Score = new int[NbPlayers];
	public static int[] Player_x_Infiny = new int[NbPlayers];
	public static int[] Player_x_High_Score = new int[NbPlayers];

	public static int[,] Player_x_Score_level = new int[NbPlayers,NbLevels];
	public static int[,] Player_x_HighScore_level = new int[NbPlayers,NbLevels];

	public static int[] Bonus_Ok_Memo = new int[20];

	public static void LoadLevel(int level) {
		// Le niveau devient le niveau courant du joueur.
		Player_x_Current_Level[CurrentPlayer]=level;
	}
}
