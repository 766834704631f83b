/*
 * Covers the Game, GameOver, lobby and splash scenes and the Menu1 button menu. Named button steps
 * are mixed with Host.Frames, which advances the scene by the given time, so many assertions check
 * state at exact points on a timeline. Each such test adds up its earlier Frames calls to know
 * where in the timeline an assertion falls.
 */
using System;
using UnityEngine;
using Xunit;

public class SceneTests : SceneTest
{
	[Fact]
	public void TapNPlayStartsTheRoundAndRestrictsTapsOnTheFirstRunOnly()
	{
		Host.Play("Menu", "SinglePlayBT", "gamePlayBtn");
		// Time is frozen first, so the assertion below proves that TapNPlay restores timeScale to
		// 1.
		Time.timeScale = 0;
		Host.Do("TapNPlay");
		Assert.Equal(1, Time.timeScale);
		Assert.True(GUI_Menu.Gamestarted);
		Assert.False(Shown("TapNPlay"));
		Assert.True(PlayerController.RestrictTap);
		// Taps stay restricted only briefly: the restriction has lifted 0.6 later and IsHelpDone
		// is stored as 1, so a second round never restricts taps.
		Host.Frames(0.6f);
		Assert.False(PlayerController.RestrictTap);
		Assert.Equal(1, PlayerPrefs.GetInt("IsHelpDone"));
		Host.Steps("HomeBtn", "SinglePlayBT", "gamePlayBtn", "TapNPlay");
		Assert.False(PlayerController.RestrictTap);
	}

	[Fact]
	public void SaveMeResumesForCoinsOrOpensTheCoinShop()
	{
		Host.Play("Game", "SaveMe");
		Assert.True(Shown("BuyCoinsPopUp"));
		// Closing the coin shop and then setting 500 coins lets the second SaveMe succeed.
		Host.Steps("buyCoinsClose", "availableCoins=500");
		Assert.False(Shown("BuyCoinsPopUp"));
		// These three lines rebuild the paused state of a lost round: player hidden, SaveMe popup
		// open, time stopped.
		Find("Player").SetActive(false);
		Find("SaveMePopUp").SetActive(true);
		Time.timeScale = 0;
		Host.Steps("SaveMe");
		// SaveMe spends SaveMePrice from the 500 coins, shows the player again, closes both popups
		// and restarts time.
		Assert.Equal(500 - GUI_Menu.myScript.SaveMePrice, PlayerPrefs.GetInt("availableCoins"));
		Assert.True(GUI_Menu.Gamestarted && Shown("Player") && !Shown("SaveMePopUp") && !Shown("BuyCoinsPopUp"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void EnemyBallMovesOnItsTurnAndAnswersTheColliders()
	{
		Host.Start("Game");
		// In single play, after one second the ball has moved to about z 3, checked to one decimal
		// place.
		Menu.IsSinglePlayer = true;
		Host.Frames(1);
		Assert.Equal(3, Position("EnemyBall").z, 1);
		// Entering Ball_Fall turns physics on, Stripe2 makes the ball kinematic again, and
		// Collider_Left removes it.
		Host.Steps("enter:Ball_Fall:EnemyBall");
		Assert.False(Find("EnemyBall").GetComponent<Rigidbody>().isKinematic);
		Host.Steps("enter:Stripe2:EnemyBall");
		Assert.True(Find("EnemyBall").GetComponent<Rigidbody>().isKinematic);
		Host.Steps("enter:Collider_Left:EnemyBall");
		Assert.Null(Find("EnemyBall"));
	}

	[Fact]
	public void EnemyBallStaysPutAndKinematicInMultiplayer()
	{
		// In multiplayer the same entry neither moves the ball nor turns physics on.
		Host.Play("Game", "enter:Ball_Fall:EnemyBall");
		Assert.Equal(0, Position("EnemyBall").z);
		Assert.True(Find("EnemyBall").GetComponent<Rigidbody>().isKinematic);
	}

	[Fact]
	public void CleanUpScriptsRemoveTheirObjects()
	{
		Host.Start("Game");
		// Spark is removed between 1.9 and 2.1, and RisingCoin, still between y 1 and 15 at 1.9,
		// is gone by 3.1.
		Host.Frames(1.9f);
		Assert.NotNull(Find("Spark"));
		Assert.InRange(Position("RisingCoin").y, 1, 15);
		Host.Frames(0.2f);
		Assert.Null(Find("Spark"));
		Host.Frames(1);
		Assert.Null(Find("RisingCoin"));
		Host.Steps("enter:EnemyBall:Strip", "enter:Stripe1:Strip");
		Assert.Null(Find("EnemyBall"));
		Assert.Null(Find("Stripe1"));
	}

	[Fact]
	public void MotionScriptsSpinPulseSwingAndFitTheView()
	{
		Host.Start("Game");
		float lowest = 0, highest = 0, smallest = 9, largest = 0;
		// Ninety single frames are sampled for the extremes of the swinging Hand and the pulsing
		// Coin.
		for (int i = 0; i < 90; i++)
		{
			Host.Frames(Host.Frame);
			lowest = Math.Min(lowest, Find("Hand").transform.localRotation.eulerAngles.z);
			highest = Math.Max(highest, Find("Hand").transform.localRotation.eulerAngles.z);
			smallest = Math.Min(smallest, Find("Coin").transform.localScale.x);
			largest = Math.Max(largest, Find("Coin").transform.localScale.x);
		}
		// The Hand swings between -50 and 50 degrees, and the Coin's scale moves between 1 and
		// 1.1.
		Assert.Equal(-50, lowest, 1);
		Assert.Equal(50, highest, 1);
		Assert.Equal(1, smallest, 2);
		Assert.Equal(1.1f, largest, 2);
		// 3 * 90 = 270 degrees after 90 frames means the Bomb turns 3 degrees per frame; the Coin
		// turns the other way more slowly.
		Assert.Equal(3 * 90, Find("Bomb").transform.localRotation.eulerAngles.x, 1);
		Assert.InRange(Find("Coin").transform.localRotation.eulerAngles.y, -3 * 90, -2 * 90);
		// The background scale works out to 6 / 8 = 0.75 and 10 / 12.5 = 0.8.
		Assert.Equal(new Vector3(6 / 8f, 10 / 12.5f, 0), Find("BackGround").transform.localScale);
	}

	[Fact]
	public void HoverSwapsTexturesAndBack()
	{
		Host.Play("Game");
		var hover = Find("HoverBtn").GetComponent<HoverEffect>();
		hover.gameObject.SendMessage("OnMouseOver");
		Assert.Same(hover.HoverTexture, hover.renderer.material.mainTexture);
		hover.gameObject.SendMessage("OnMouseExit");
		Assert.Same(hover.NormalTexxture, hover.renderer.material.mainTexture);
	}

	[Fact]
	public void HoverWithoutTexturesLeavesTheTexture()
	{
		Host.Play("Game");
		var hover = Find("HoverBtn").GetComponent<HoverEffect>();
		// With both textures null, hovering in and out leaves whatever texture the material
		// already has.
		hover.HoverTexture = hover.NormalTexxture = null;
		var texture = hover.renderer.material.mainTexture = new Texture();
		hover.gameObject.SendMessage("OnMouseOver");
		hover.gameObject.SendMessage("OnMouseExit");
		Assert.Same(texture, hover.renderer.material.mainTexture);
	}

	[Fact]
	public void GameOverShowsTheScoresThenTheAd()
	{
		Host.Start("GameOver");
		// The score values are set before any frame runs, so the scene reads 7 and 9.
		PlayerCollision.Score = 7;
		PlayerPrefs.SetInt("BestScore", 9);
		GUI_Menu.myScript.BestScore = 9;
		// At 1.45 the music has switched to BGSounds[2] but the score is still blank and
		// transparent; by 1.65 both numbers show, and the LEVELFAIL ad waits until 3.65.
		Host.Frames(1.45f);
		Assert.Same(AllSounds.Instance.BGSounds[2], BGSoundManager.Instance.GetComponent<AudioSource>().clip);
		Assert.Equal(0, Alpha("Score"));
		Assert.Null(Text("Score"));
		Host.Frames(0.2f);
		Assert.Equal("7", Text("Score"));
		Assert.Equal("9", Text("BestScore"));
		Assert.DoesNotContain("LEVELFAIL", Printed);
		Host.Frames(2);
		Assert.Contains("Ads: the LEVELFAIL page's ad shows", Printed);
		Assert.Equal(1, Alpha("BestScore"));
		Assert.Equal(-5.6f, Position("twitterBtn").y);
		Assert.Contains("Banner shows", Printed);
		Host.Steps("LeaderBT", "LeaderBT");
		Assert.Contains("Leaderboard " + GSConfig.LB_1 + ": 9", Printed);
		// A fresh play starts without the stored best score, so it shows 0.
		Host.Play("GameOver");
		Assert.Equal("0", Text("BestScore"));
	}

	[Fact]
	public void LobbyButtonsWork()
	{
		Host.Play("MultiplayerDemoScene", "Profile");
		Assert.Equal(1.08f, Position("Board").y);
		Assert.Equal(1.47f, Position("Home").x);
		Assert.Equal(0, Position("ProfileObj").y);
		// Closing the profile moves ProfileObj to y 15; the two lobby buttons print the player
		// selector and the invitation inbox.
		Host.Steps("Close_Profile", "PlayWithFriends", "Invitation");
		Assert.Equal(15, Position("ProfileObj").y);
		Assert.Contains("player selector", Printed);
		Assert.Contains("invitation inbox", Printed);
		Host.Steps("Home");
		Assert.Equal("Menu", Level);
	}

	[Fact]
	public void QuickRunSignsInAsksForAMatchAndTimesOut()
	{
		Host.Play("MultiplayerDemoScene", "QuickRun");
		Assert.True(PlayGameServices.isSignedIn());
		Assert.Null(GPGMultiplayer.getRoom());
		// The second QuickRun opens a room and shows the wait text. At 26.5 the room is dropped
		// and the failure text shows, at 28 the indicator hides, and at 29 the Menu loads.
		Host.Steps("QuickRun");
		Assert.True(Shown("ProgressIndicator"));
		Assert.Equal("Wating for Player", Text("LoadingTxt"));
		Assert.NotNull(GPGMultiplayer.getRoom());
		Host.Frames(26.5f);
		Assert.Equal("Unable to Connect \n Please Try again", Text("LoadingTxt"));
		Assert.Null(GPGMultiplayer.getRoom());
		Host.Frames(1.5f);
		Assert.False(Shown("ProgressIndicator"));
		Host.Frames(1);
		Assert.Equal("Menu", Level);
	}

	[Fact]
	public void QuickRunOfflineAsksForNothing()
	{
		// Offline, QuickRun prints the connection message and does not sign in, yet the indicator
		// still shows.
		Host.Play("MultiplayerDemoScene", "offline", "QuickRun");
		Assert.Contains("No internet connection", Printed);
		Assert.False(PlayGameServices.isSignedIn());
		Assert.True(Shown("ProgressIndicator"));
	}

	[Fact]
	public void SplashSpinsCountsDotsAndGoesToTheMenu()
	{
		Host.Start("Logo");
		// The dot count steps at 0.9, 1.5 and 2.0 and wraps back to one dot at 2.5; at 4.0 the
		// config scene is loaded.
		Host.Frames(0.9f);
		Assert.Equal("Loading.", Text("loadingTxt"));
		Assert.True(Find("loadRotater").transform.localRotation.eulerAngles.z < 0);
		Host.Frames(0.6f);
		Assert.Equal("Loading..", Text("loadingTxt"));
		Host.Frames(0.5f);
		Assert.Equal("Loading...", Text("loadingTxt"));
		Host.Frames(0.5f);
		Assert.Equal("Loading.", Text("loadingTxt"));
		Host.Frames(1.5f);
		Assert.Contains("LoadLevel gameConfigsDllJar", Printed);
		Assert.NotNull(Find("ProfilePopup"));
		Host.Steps("wait:2");
		Assert.Equal("Menu", Level);
		Assert.True(Shown("SinglePlayBT") && Shown("noadsbtn"));
	}

	[Fact]
	public void TestMenuButtons()
	{
		// Each gui: step presses the Menu1 button with the caption after the colon. Go Store sets
		// the level to store even though no such scene exists.
		Host.Play("Menu1", "gui:Whatsapp", "gui:Twitter", "gui:FB Messenger", "gui:PromoCode", "gui:FB Share", "gui:Go Store");
		Assert.Contains("Share by WhatsApp: I am Playing this game", Printed);
		Assert.Contains("Share by Twitter: I am Playing this game", Printed);
		Assert.Contains("Share by Messenger: I am Playing this game", Printed);
		Assert.Contains("AndroidJavaClass com.example.passmsg.MainActivity.showPromoCode(Enter Promo code to Unlock All Levels.., 2015)", Printed);
		Assert.Contains("Share on Facebook", Printed);
		Assert.Equal("store", Level);
		Assert.Contains("no scene named store", Printed);

		// Opened without the ads and sharing configuration, the share buttons do nothing.
		Host.Start("Menu1");
		// With mee null the share steps must not throw, and Go Store still works.
		gameConfigs.mee = null;
		Host.Steps("gui:Whatsapp", "gui:Twitter", "gui:FB Messenger", "gui:Go Store");
		Assert.Equal("store", Level);
	}
}
