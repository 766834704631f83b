/*
 * Handles clicks on menu, game-over and in-game buttons. Each click compares this object's name
 * with a fixed list of names and runs the matching action: loading a scene, opening a store page,
 * sharing, buying, or driving the menu's panels. Most actions are skipped while the more-games
 * view is showing. The mode flag set here, Menu.IsSinglePlayer, decides which scene the replay and
 * play buttons load later.
 */
using UnityEngine;

public class OnMouseDownFun : MonoBehaviour {
	/// <summary>
	/// Set to true once the no-ads purchase button is clicked.
	/// </summary>
	private bool onTimeclick;
	void Start () {
		onTimeclick=false;
	}


	void OnMouseDown()
	{
		Debug.Log ("OnMouseDown "+this.name);
		// The checks are independent ifs rather than else-ifs, so each one is tested; because the
		// names differ, one click matches one branch.
		if(this.name=="HomeBtn" && !WebViewTest.ismoreGamesShowing)
		{
			Application.LoadLevel("Menu");
		}
		if(this.name=="Mr_multi1" && !WebViewTest.ismoreGamesShowing)
		{
			Application.OpenURL("market://details?id=com.example.multiplayerone");
		}
		if(this.name=="Mr_multi2" && !WebViewTest.ismoreGamesShowing)
		{
			Application.OpenURL("market://details?id=com.example.multiplayertwo");
		}
		if(this.name=="Mr_multi3" && !WebViewTest.ismoreGamesShowing)
		{
			Application.OpenURL("market://details?id=com.example.multiplayerthree");
		}
		if (gameObject.name=="PlayBT") {
			// Records multiplayer mode before opening character selection; gamePlayBtn and
			// ReplayBtn later read it to choose between the Game and MultiplayerDemoScene scenes.
			Menu.IsSinglePlayer=false;
			StartCoroutine(Menu.obj.ShowCharSelection());
		}
		if (gameObject.name=="SinglePlayBT") {
			Menu.IsSinglePlayer=true;
			StartCoroutine(Menu.obj.ShowCharSelection());
		}
		if(gameObject.name=="ReplayBtn"){
			// Plays the first clip of the shared other-sounds list and hides any banner before
			// reloading the scene for the current mode.
			SoundManager.Instance.PlayAudioClip(AllSounds.Instance.OtherSounds[0]);
			if(bannerConfigs.mee)
				bannerConfigs.mee.hideBanner();
			if(Menu.IsSinglePlayer==true)
				Application.LoadLevel("Game");
			else
				Application.LoadLevel("MultiplayerDemoScene");
		}
		if(gameObject.name=="ReplayMulti"){
			Application.LoadLevel("MultiplayerDemoScene");
		}
		if(gameObject.name=="HomeBT"){
			Application.LoadLevel("Menu");
		}
		if (gameObject.name=="TapNPlay") {
			// Unpauses time and marks the game started. For a single player who has not finished
			// the help (IsHelpDone is 0), tapping is restricted for 0.5 s. Then this button is
			// hidden.
			Time.timeScale=1;
			GUI_Menu.Gamestarted=true;
			if(Menu.IsSinglePlayer && PlayerPrefs.GetInt("IsHelpDone",0)==0)
			{
				PlayerController.RestrictTap=true;
				GUI_Menu.myScript.MyPlayerClone.GetComponent<PlayerController>().waitRestriction(0.5f,true);
			}
			gameObject.SetActive(false);
		}
		if(this.name=="Close_Setting")
		{
			Menu.obj.HideSetting();
		}
		if(gameObject.name=="SettingsBT")
		{
			print("Setting press");
			if(!WebViewTest.ismoreGamesShowing)
				Menu.obj.ShowSetting();
		}
		if(gameObject.name=="Sound_On" && !WebViewTest.ismoreGamesShowing)
		{
			Menu.obj.SoundOff();
		}
		if(gameObject.name=="Sound_Off" && !WebViewTest.ismoreGamesShowing)
		{
			Menu.obj.SoundOn();
		}
		if(this.name=="FbBtn" && !WebViewTest.ismoreGamesShowing)	
		{GameConfigs2015.shareNew();}
		
		if(this.name=="TwitterBtn" && !WebViewTest.ismoreGamesShowing && gameConfigs.mee)
		{
			gameConfigs.mee.shareTwitter("I am Playing Pixel Boy Multiplayer, Try Here; http://share.example/runpix/tw/");
		}
		if(this.name=="WhtsupBtn" && !WebViewTest.ismoreGamesShowing && gameConfigs.mee)
		{
			gameConfigs.mee.shareWhatsapp("I am Playing Pixel Boy Multiplayer, Try Here; http://share.example/runpix/wa/");
		}
		if(this.name=="FBMessaner" && !WebViewTest.ismoreGamesShowing && gameConfigs.mee)
		{
			gameConfigs.mee.shareFBMessenger("I am Playing Pixel Boy Multiplayer, Try Here; http://share.example/runpix/fm/");
		}
		if(this.name=="MoreGames")
		{
			gameConfigs.moreGames();
		}
		if(this.name=="noadsbtn" && !WebViewTest.ismoreGamesShowing)
		{GoogleIAB.purchaseProduct(InAppPurchaseManager.allSkus[0], "payload that gets stored and returned");
		onTimeclick=true;}
		if(this.name=="LeaderBT" && !WebViewTest.ismoreGamesShowing)
		{
			// When not signed in, this only authenticates; the leaderboard shows on a later click.
			if(!PlayGameServices.isSignedIn())
			{
				PlayGameServices.authenticate();
			}
			else{
				PlayGameServices.showLeaderboard(GSConfig.LB_1);
			}
		}
		if(this.name=="backArrow")
			StartCoroutine(Menu.obj.hideCharSelection());
		// The left arrow passes 1 and the right arrow passes 2 to the menu's character move.
		if(this.name=="leftArrow")
			StartCoroutine(Menu.obj.charMove(1));
		if(this.name=="RightArrow")
			StartCoroutine(Menu.obj.charMove(2));
		if(this.name=="gamePlayBtn")
		{
			if(!Menu.IsSinglePlayer)
			{
				Application.LoadLevel("MultiplayerDemoScene");
			}
			if(Menu.IsSinglePlayer)
			{
				Application.LoadLevel("Game");
			}
		}
		
		if(this.name=="SaveMe")
		{
			GUI_Menu.myScript.SaveMeClick();
		}
		if(this.name=="buyBtn")
		{
			Menu.obj.buyCharacters();
		}
		if(this.name=="menuBuyCose")
		{
			Menu.obj.hideBuyCoins();
		}
		if(this.name=="Buy1")
		{
			GoogleIAB.purchaseProduct(InAppPurchaseManager.allSkus[0]);
		}
		if(this.name=="Buy2")
		{
			GoogleIAB.purchaseProduct(InAppPurchaseManager.allSkus[1]);
		}
		if(this.name=="Buy3")
		{
			GoogleIAB.purchaseProduct(InAppPurchaseManager.allSkus[2]);
		}
		if(this.name=="Buy4")
		{
			GoogleIAB.purchaseProduct(InAppPurchaseManager.allSkus[3]);
		}
		if(this.name=="buyCoinsClose")
		{
			GUI_Menu.myScript.hideBuyCoins();
		}
		if(gameObject.name=="yesBtn")
		{
			Debug.Log ("----- yes Btn clicked----");
			// Quits the application; the no button instead hides the web view.
			Application.Quit ();
		}
		if(gameObject.name=="noBtn")
		{
			GameConfigs2015.mee.onWebViewHide();
		}
	}


	void Update () {
	
	}
}
