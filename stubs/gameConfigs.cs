// Stand-in for the ads and sharing SDK (gameConfigs, bannerConfigs, GameConfigs2015, WebViewTest);
// there is no ad network, share sheet or web view here. Each call prints what it would show, and
// no ad shows once PlayerPrefs[NoAdsDone] is "true".
using UnityEngine;

public class gameConfigs : MonoBehaviour
{
	public static gameConfigs mee;
	public static bool ForMobile = true;
	public static string MENU_page = "MENU", LEVELFAIL_page = "LEVELFAIL", NoAdsDone = "NoAdsDone";

	void Awake()
	{
		mee = this;
		DontDestroyOnLoad(gameObject);
	}

	internal static bool adsRemoved() { return PlayerPrefs.GetString(NoAdsDone) == "true"; }

	public void runActions(string page)
	{
		if (!adsRemoved())
			Debug.Log("Ads: the " + page + " page's ad shows");
	}

	public void shareWhatsapp(string message) { Debug.Log("Share by WhatsApp: " + message); }
	public void shareTwitter(string message) { Debug.Log("Share by Twitter: " + message); }
	public void shareFBMessenger(string message) { Debug.Log("Share by Messenger: " + message); }

	public static void moreGames()
	{
		WebViewTest.ismoreGamesShowing = true;
		Debug.Log("More games view opens");
	}
}

public class bannerConfigs : MonoBehaviour
{
	public static bannerConfigs mee;

	void Awake() { mee = this; }

	public void showBanner()
	{
		if (!gameConfigs.adsRemoved())
			Debug.Log("Banner shows");
	}

	public void hideBanner() { Debug.Log("Banner hides"); }
}

public class GameConfigs2015 : MonoBehaviour
{
	public static GameConfigs2015 mee;

	void Awake() { mee = this; }

	public static void shareNew() { Debug.Log("Share on Facebook"); }

	public void onWebViewHide()
	{
		WebViewTest.ismoreGamesShowing = false;
		Debug.Log("More games view closes");
	}
}

public static class WebViewTest
{
	public static bool ismoreGamesShowing;
}
