using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
	[Fact]
	public void MenuStartGivesCoinsPlaysMusicAndBringsTheButtonsUp()
	{
		// A first Menu start grants 100 coins, puts BGSounds[0] on the background source and shows
		// the banner, because NoAdsDone is not yet "true".
		Host.Play("Menu");
		Assert.Equal(100, PlayerPrefs.GetInt("availableCoins"));
		Assert.Same(AllSounds.Instance.BGSounds[0], BGSoundManager.Instance.GetComponent<AudioSource>().clip);
		Assert.Contains("Banner shows", Printed);
		Assert.Equal(1, Alpha("titleN"));
		Assert.Equal(5.87f, Position("titleN").y);
		Assert.InRange(Position("character1").y, -1.86f, -1.79f);
		foreach (string button in new[] { "SinglePlayBT", "PlayBtn", "lbBtn", "Soundon", "noadsbtn" })
			Assert.True(Shown(button), button);
		Assert.False(Shown("Soundoff"));
	}

	[Fact]
	public void SoundIconsMuteAndUnmuteBothManagers()
	{
		// Pressing the Sound_On icon mutes both managers and swaps it for Soundoff; Sound_Off
		// reverses that.
		Host.Play("Menu", "Sound_On");
		Assert.True(SoundManager.Instance.IsMute && BGSoundManager.Instance.IsMute);
		Assert.True(Shown("Soundoff") && !Shown("Soundon"));
		// A muted SoundManager prints nothing for the clip, so the absence of OtherSound1 proves
		// the mute.
		SoundManager.Instance.PlayAudioClip(AllSounds.Instance.OtherSounds[1]);
		Assert.DoesNotContain("OtherSound1", Printed);
		Host.Steps("Sound_Off");
		Assert.False(SoundManager.Instance.IsMute || BGSoundManager.Instance.IsMute);
		Assert.True(Shown("Soundon") && !Shown("Soundoff"));
	}

	[Fact]
	public void SettingsOpenAndClose()
	{
		Host.Play("Menu", "SettingsBT");
		Assert.True(Shown("Settings_PopUp") && !Shown("Menu_AllBtns"));
		Host.Steps("Close_Setting");
		Assert.True(!Shown("Settings_PopUp") && Shown("Menu_AllBtns"));
	}

	[Fact]
	public void ArrowsStepThroughTheCharacters()
	{
		// PlayBT leaves the multiplayer mode (IsSinglePlayer false) and SinglePlayBT sets single
		// play.
		Host.Play("Menu", "PlayBT");
		Assert.False(Menu.IsSinglePlayer);
		// leftArrow moves forward through the list: index 0 to 1 gives Brock at 500 coins, then
		// index 2 gives Pixie Charlie, and two RightArrow presses return to index 0, Luigi.
		Host.Steps("SinglePlayBT", "leftArrow");
		Assert.True(Menu.IsSinglePlayer);
		Assert.False(Shown("Menu_AllBtns"));
		Assert.Equal("Brock", Text("CharName"));
		Assert.Equal("500", Text("buyAmount"));
		Assert.Equal(1, PlayerPrefs.GetInt("charIndex"));
		Host.Steps("leftArrow");
		Assert.Equal("Pixie Charlie", Text("CharName"));
		Assert.Equal(2, PlayerPrefs.GetInt("playerIndex"));
		Host.Steps("RightArrow", "RightArrow");
		Assert.Equal("Luigi", Text("CharName"));
		Host.Steps("backArrow");
		Assert.True(Shown("Menu_AllBtns"));
		Assert.Equal(0, Position("CharList").x);
	}

	[Fact]
	public void ArrowsStopAtBothEnds()
	{
		// RightArrow at index 0 stays at 0, and five leftArrow presses stop at index 3, Bruce Wui,
		// so both ends clamp.
		Host.Play("Menu", "SinglePlayBT", "RightArrow");
		Assert.Equal(0, PlayerPrefs.GetInt("charIndex"));
		Host.Steps("leftArrow", "leftArrow", "leftArrow", "leftArrow", "leftArrow");
		Assert.Equal("Bruce Wui", Text("CharName"));
		Assert.Equal(3, PlayerPrefs.GetInt("charIndex"));
		Assert.Equal(3, PlayerPrefs.GetInt("playerIndex"));
	}

	[Fact]
	public void BuyingACharacterSpendsItsPrice()
	{
		// Trace: 600 coins minus Brock's 500 leaves 100; the unlock count becomes 2 and the coin
		// shop stays closed.
		Host.Play("Menu", "availableCoins=600", "HomeBtn", "SinglePlayBT", "leftArrow", "buyBtn");
		Assert.Equal(100, PlayerPrefs.GetInt("availableCoins"));
		Assert.Equal(2, PlayerPrefs.GetInt("unlockedCharacters"));
		Assert.Equal(1, Find("gamePlayBtn").transform.localScale.x);
		Assert.False(Shown("buyTransBG"));
	}

	[Fact]
	public void BuyingWithoutEnoughCoinsOpensTheCoinShop()
	{
		// With 100 coins against a price of 500, nothing is spent, unlockedCharacters is never
		// written and the coin shop opens instead.
		Host.Play("Menu", "SinglePlayBT", "leftArrow", "buyBtn");
		Assert.Equal(100, PlayerPrefs.GetInt("availableCoins"));
		Assert.False(PlayerPrefs.HasKey("unlockedCharacters"));
		Assert.True(Shown("buyTransBG"));
		Host.Steps("menuBuyCose");
		Assert.False(Shown("buyTransBG"));
	}

	[Fact]
	public void GamePlayButtonLoadsTheSceneOfTheMode()
	{
		Host.Play("Menu", "SinglePlayBT", "gamePlayBtn");
		Assert.Equal("Game", Level);
		Host.Play("Menu", "PlayBT", "gamePlayBtn");
		Assert.Equal("MultiplayerDemoScene", Level);
	}

	[Fact]
	public void UnpaidPurchaseFailsAndQueriesTheInventory()
	{
		// Without payment, Buy2 fails for allSkus[1] and noadsbtn for allSkus[0]; the inventory
		// query still fills four store products, and neither coins nor NoAdsDone change.
		Host.Play("Menu", "Buy2", "noadsbtn");
		Assert.Contains("purchaseFailedEvent: not paid for " + InAppPurchaseManager.allSkus[1], Printed);
		Assert.Contains("purchaseFailedEvent: not paid for " + InAppPurchaseManager.allSkus[0], Printed);
		Assert.Equal(4, InAppPurchaseManager.storeProducts.Count);
		Assert.Equal(100, PlayerPrefs.GetInt("availableCoins"));
		Assert.False(PlayerPrefs.HasKey(gameConfigs.NoAdsDone));
	}

	[Fact]
	public void PaidPacksCreditCoinsAndNoAdsEndsTheAds()
	{
		Host.Play("Menu");
		GoogleIAB.paidForTests = true;
		Host.Steps("Buy2", "Buy3", "Buy4");
		// Starting coins plus the three packs: 100 + 500 + 1200 + 2500 = 4300.
		Assert.Equal(100 + 500 + 1200 + 2500, PlayerPrefs.GetInt("availableCoins"));
		Host.Steps("noadsbtn");
		Assert.Equal("true", PlayerPrefs.GetString(gameConfigs.NoAdsDone));
		// Only the output printed after this mark is checked, so the banner line from the first
		// Menu start is not counted.
		int before = Printed.Length;
		Host.Steps("HomeBtn");
		Assert.False(Shown("noadsbtn"));
		Assert.DoesNotContain("Banner shows", Printed.Substring(before));
		Assert.DoesNotContain("Ads:", Printed.Substring(before));
	}

	[Fact]
	public void LeaderboardSignsInFirstThenShows()
	{
		// The first LeaderBT press only signs in; the leaderboard shows on the second press.
		Host.Play("Menu", "LeaderBT");
		Assert.True(GSConfig.isSignedIn);
		Assert.DoesNotContain("Leaderboard", Printed);
		Host.Steps("LeaderBT");
		Assert.Contains("Leaderboard " + GSConfig.LB_1, Printed);
	}

	[Fact]
	public void AchievementsUnlockOnExactBestScores()
	{
		Host.Play("Game");
		// Bests of 5, 20, 30 and 50 each unlock one achievement, and 21 unlocks none. Splitting on
		// the phrase gives one more piece than there are matches, so the count is 4.
		foreach (int best in new[] { 5, 20, 30, 50, 21 })
		{
			GUI_Menu.myScript.BestScore = best;
			GSConfig.checkAchievments();
		}
		foreach (string id in new[] { GSConfig.ACH_1, GSConfig.ACH_2, GSConfig.ACH_3, GSConfig.ACH_4 })
			Assert.Contains("Achievement unlocked " + id, Printed);
		Assert.Equal(4, Printed.Split("Achievement unlocked").Length - 1);
	}

	[Fact]
	public void SharingLinksAndTheMoreGamesGuard()
	{
		Host.Play("Menu", "FbBtn", "TwitterBtn", "WhtsupBtn", "FBMessaner", "Mr_multi1", "Mr_multi2", "Mr_multi3");
		Assert.Contains("Share on Facebook", Printed);
		Assert.Contains("Share by Twitter: I am Playing", Printed);
		Assert.Contains("Share by WhatsApp: I am Playing", Printed);
		Assert.Contains("Share by Messenger: I am Playing", Printed);
		Assert.Contains("OpenURL market://details?id=com.example.multiplayerthree", Printed);
		// While the more-games view is open, SettingsBT and Sound_On are ignored.
		Host.Steps("MoreGames", "SettingsBT", "Sound_On");
		Assert.True(WebViewTest.ismoreGamesShowing);
		Assert.False(Shown("Settings_PopUp"));
		Assert.False(SoundManager.Instance.IsMute);

		// Without the ads and sharing configuration, the share buttons do nothing.
		Host.Start("Menu");
		// With mee null the share steps must run without throwing, and Settings still opens.
		gameConfigs.mee = null;
		Host.Steps("TwitterBtn", "WhtsupBtn", "FBMessaner", "SettingsBT");
		Assert.True(Shown("Settings_PopUp"));
	}

	[Fact]
	public void ExitPopupStaysHiddenAcrossLoadsAndAnswers()
	{
		// After noBtn the exit popup stays hidden and the more-games flag is cleared; yesBtn
		// quits.
		Host.Play("Menu", "MoreGames", "noBtn");
		Assert.False(Shown("exitPop"));
		Assert.False(WebViewTest.ismoreGamesShowing);
		Host.Steps("yesBtn");
		Assert.Contains("Application.Quit", Printed);
	}

	[Fact]
	public void NavigationButtonsLoadTheirScenes()
	{
		Host.Play("Game", "HomeBtn");
		Assert.Equal("Menu", Level);
		Host.Play("GameOver", "HomeBT");
		Assert.Equal("Menu", Level);
		// ReplayBtn follows the mode: after SinglePlayBT it loads Game, otherwise
		// MultiplayerDemoScene, while ReplayMulti always loads the multiplayer scene.
		Host.Play("Menu", "SinglePlayBT", "ReplayBtn");
		Assert.Equal("Game", Level);
		Assert.Contains("AudioSource plays OtherSound0 once", Printed);
		Assert.Contains("Banner hides", Printed);
		Host.Play("Menu", "ReplayBtn");
		Assert.Equal("MultiplayerDemoScene", Level);
		Host.Play("Menu", "ReplayMulti");
		Assert.Equal("MultiplayerDemoScene", Level);
	}
}
