// Stand-in for the Google Analytics service and its view names: it sends nothing, it reports each
// view with Debug.Log.
using UnityEngine;

public enum GameAnalytics_Views
{
	Game_Dialogue
}

public class GoogleAnalytics
{
	public static readonly GoogleAnalytics instance = new GoogleAnalytics();

	public void SendlogForView(GameAnalytics_Views view)
	{
		Debug.Log("GoogleAnalytics view " + view);
	}
}
