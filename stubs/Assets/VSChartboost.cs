// Stand-in for the Chartboost ad service (an outside service, not rebuilt here): no page is shown,
// the request for the "more games" page is only written out.
public class VSChartboost {

	public static void CBShowMoreGames () {
		System.Console.WriteLine("Chartboost: more games page asked for");
	}
}
