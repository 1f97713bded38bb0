// Stand-ins for the ad settings (gameConfigs), the web view plug-in (WebViewTest), the share plug-in
// (RateMeListener) and the game services (GSConfig): each prints what it would do, and no more.
using UnityEngine;

public class gameConfigs : MonoBehaviour
{
	public static gameConfigs mee;
	/// <summary>The PlayerPrefs key of the no-ads purchase; nothing here grants it.</summary>
	public const string NoAdsDone = "NoAdsDone";

	void Awake() { mee = this; }

	public void setPoupPos(float x, float y, int size) { Debug.Log("[ads] popup at " + x + ", " + y + " size " + size); }

	public static void moreGames() { OBMENOAdsManager.Instance.ShowMoreGames(); }
}

public class WebViewTest
{
	public static bool ismoreGamesShowing;
}

public class RateMeListener
{
	public static void shareNew(string image, string title, string text) { Debug.Log("[share] " + title + ": " + text + " (" + image + ")"); }
}

public class GSConfig
{
	public static void checkAchievments()
	{
		Debug.Log("[games] report Score " + PlayerPrefs.GetInt("Score") + ", LevelsUnlocked " + PlayerPrefs.GetInt("LevelsUnlocked"));
	}
}
