/*
 * Holds placeholder leaderboard and achievement IDs and, on mobile builds, initializes the Play
 * Games plugin and records sign-in success in a static flag. Start subscribes to the
 * authentication event and OnDisable unsubscribes under the same gameConfigs.ForMobile check, so
 * the handler is removed only if it was added. checkAchievments is static and reads the best score
 * from GUI_Menu.myScript.
 */
using UnityEngine;
using Prime31;
using UnityEngine.SocialPlatforms;
public class GSConfig : MonoBehaviour {
	public static bool isSignedIn ;

	public static string LB_1 = "YOUR_LEADERBOARD_ID" ;
    public static string ACH_1 = "YOUR_ACHIEVEMENT_ID_1";
    public static string ACH_2 = "YOUR_ACHIEVEMENT_ID_2";
    public static string ACH_3 = "YOUR_ACHIEVEMENT_ID_3";
    public static string ACH_4 = "YOUR_ACHIEVEMENT_ID_4";
    public static string ACH_5 = "YOUR_ACHIEVEMENT_ID_5";
	// Use this for initialization
	void Start () {

		if(gameConfigs.ForMobile)
		{
			PlayGameServices.init("YOUR_PLAY_GAMES_APP_ID",
			                             true // log
			           ,
			                             true,// activate singleton
			                             true // create game view
			                             
			            );

			GPGManager.authenticationSucceededEvent += authenticationSucceededEvent;
		}

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnDisable () 
	{
		if(gameConfigs.ForMobile)
		{
			GPGManager.authenticationSucceededEvent -= authenticationSucceededEvent;
		}
	}

	/// <summary>
	/// Only sets isSignedIn to true; nothing in this class ever sets it back to false.
	/// </summary>
	void authenticationSucceededEvent( string param)
	{
		isSignedIn = true;
	}

    public static void checkAchievments()
    {
		if(gameConfigs.ForMobile)
		{
	        // Exact equality means an achievement unlocks only when the best score is exactly 5,
	        // 20, 30 or 50; a best score of 21 unlocks none of them.
	        if (GUI_Menu.myScript.BestScore == 5)
	        {
	            PlayGameServices.unlockAchievement(ACH_1, true);
	        }
	        if (GUI_Menu.myScript.BestScore == 20)
	        {
	            PlayGameServices.unlockAchievement(ACH_2, true);
	        }

	        if (GUI_Menu.myScript.BestScore == 30)
	        {
	            PlayGameServices.unlockAchievement(ACH_3, true);
	        }
	        if (GUI_Menu.myScript.BestScore == 50)
	        {
	            PlayGameServices.unlockAchievement(ACH_4, true);
	        }
		}
    }
}
