/*
 * Drives UIManager through the scene that MenuScene.Build sets up, calling its public methods
 * directly and stepping the engine with Frame and Wait. Console output is captured in a
 * StringWriter, so the tests check logged sounds, ads, analytics events, scene loads and URLs by
 * text and by count. Each test relies on the constructor resetting engine objects, timers, the
 * clock and PlayerPrefs. Static fields such as LevelController.SelectedLevel and those of
 * CharSelection are not touched by that reset.
 */
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// Tests of the menu, through the example's scene. The tests share the engine and
/// PlayerPrefs, so each starts from a clean engine and empty PlayerPrefs; xunit runs the tests of
/// one class one after another.
/// </summary>
public class MenuTests
{
	/// <summary>
	/// xunit creates a new MenuTests instance for each Fact, so this is a fresh scene in every
	/// test.
	/// </summary>
	UIManager ui;
	/// <summary>
	/// Collects Console.WriteLine output, which includes every Debug.Log, once the constructor
	/// redirects Console.
	/// </summary>
	StringWriter log = new StringWriter();

	public MenuTests()
	{
		// Reset comes before Build because it clears Engine.objects; reversing the order would
		// drop the scene just built.
		Engine.Reset();
		PlayerPrefs.DeleteAll();
		// Console stays redirected to this writer after the test ends, until the next test's
		// constructor sets its own.
		Console.SetOut(log);
		ui = MenuScene.Build();
	}

	static bool[] Shown(GameObject[] objects)
	{
		return Array.ConvertAll(objects, obj => obj.activeSelf);
	}

	/// <summary>
	/// Splitting on the text gives one more piece than there are occurrences, so a log holding
	/// "Sound: ButtonClick" twice splits into three pieces and returns 2.
	/// </summary>
	int Count(string text)
	{
		return log.ToString().Split(text).Length - 1;
	}

	[Fact]
	public void MenuOpens()
	{
		// Stars and the last fighter are saved before the first Frame, so the menu's start-up
		// already reads them.
		PlayerPrefs.SetInt("TotalStars", 250);
		PlayerPrefs.SetInt("LastSelectedPlayer", 2);
		Engine.Frame();

		Assert.Equal("250", ui.totalRewardTxt.text);
		Assert.False(ui.timerTxtEnable.activeSelf);
		Assert.False(ui.imgOnstart[0].activeSelf || ui.imgOnstart[1].activeSelf);
		Assert.False(ui.enable_Env_In_Menu.activeSelf);
		Assert.False(ui.fadeImgObj.activeSelf);
		Assert.Equal(0, ui.fadeImg.canvasRenderer.GetAlpha());
		foreach (GameObject[] objects in new[] { ui.enablePlayer_1_anim, ui.enablePlayer_2_anim, ui.player_1_img, ui.player_2_img })
		{
			Assert.All(objects, obj => Assert.False(obj.activeSelf));
		}
		Assert.True(ui.uperBArEnable.activeSelf);
		Assert.Equal(new[] { false, false, true }, Shown(ui.charSel.playersInMenu));
		// Character 2, saved as LastSelectedPlayer, is both the only model shown and the selected
		// prefab.
		Assert.Same(ui.totalPlayerToBuy[2].GetComponent<UICharSelectionPortrait>().PlayerPrefab, CharSelection.selectedPlayerPrefab);
		Assert.Contains("Sound: MenuMusic", log.ToString());
		Assert.Contains("Ad: interstitial shown", log.ToString());
		Assert.Contains("Analytics event: ", log.ToString());

		// Back in the menu after a match: the kept manager gives way to the new scene's.
		UIManager first = ui;
		// Build adds a second Menu without Reset, so both managers stay in Engine.objects and both
		// run on each Frame.
		ui = MenuScene.Build();
		Engine.Frame();
		PlayerPrefs.SetInt("TotalStars", 42);
		Engine.Frame();
		Assert.Equal("42", ui.totalcashtxt.text);
		Assert.Equal("250", first.totalcashtxt.text);
	}

	[Fact]
	public void StarCounterFollowsSavedStars()
	{
		Engine.Frame();
		PlayerPrefs.SetInt("TotalStars", 42);
		Engine.Frame();

		Assert.Equal("42", ui.totalcashtxt.text);
	}

	[Fact]
	public void BuyingWithEnoughAndTooFewStars()
	{
		// 400 stars buy character 1 at 300, leaving 100, which then falls short of character 2's
		// price of 500.
		PlayerPrefs.SetInt("TotalStars", 400);
		Engine.Frame();

		ui.buyPlayerNum(1);
		Assert.True(ui.totalPlayerToBuy[1].GetComponent<UICharSelectionPortrait>().enabled);
		Assert.False(ui.buyplayerBtns[1].activeSelf);
		Assert.Equal(100, PlayerPrefs.GetInt("TotalStars"));
		Assert.Equal("100", ui.totalRewardTxt.text);
		Assert.Equal(1, PlayerPrefs.GetInt("PlayerPurchasedNo_1"));
		Assert.True(ui.succesFulPurchased.activeSelf);
		ui.Purchased_Off();
		Assert.False(ui.succesFulPurchased.activeSelf);

		ui.buyPlayerNum(2);
		Assert.True(ui.noCashPanel.activeSelf);
		Assert.Equal(100, PlayerPrefs.GetInt("TotalStars"));
		Assert.False(ui.totalPlayerToBuy[2].GetComponent<UICharSelectionPortrait>().enabled);
		Assert.True(ui.buyplayerBtns[2].activeSelf);
		ui.NoCashPanel_Off();
		Assert.False(ui.noCashPanel.activeSelf);
		Assert.Equal(4, Count("Sound: ButtonClick"));
	}

	[Fact]
	public void RestoringABoughtCharacterAfterARestart()
	{
		PlayerPrefs.SetInt("TotalStars", 300);
		Engine.Frame();
		ui.buyPlayerNum(1);
		// Reset drops the scene objects but not PlayerPrefs, so only the saved purchase carries
		// over into the rebuilt scene.
		Engine.Reset();
		ui = MenuScene.Build();
		Engine.Frame();

		ui.PurchasedPlayerActive();
		Assert.True(ui.totalPlayerToBuy[1].GetComponent<UICharSelectionPortrait>().enabled);
		Assert.False(ui.buyplayerBtns[1].activeSelf);
	}

	[Fact]
	public void RestoringWithNothingSavedUnlocksOnlyTheFirst()
	{
		Engine.Frame();

		ui.PurchasedPlayerActive();
		// With nothing saved, character 0, priced 0, is expected to be unlocked with its buy
		// button hidden, and the other two locked with their buttons shown.
		Assert.Equal(new[] { true, false, false }, Array.ConvertAll(ui.totalPlayerToBuy, portrait => portrait.GetComponent<UICharSelectionPortrait>().enabled));
		Assert.Equal(new[] { false, true, true }, Shown(ui.buyplayerBtns));
	}

	[Fact]
	public void RewardedVideoAddsStarsEachTime()
	{
		Engine.Frame();

		// Starting from 0 stars, two finished videos reaching 200 means 100 stars per video; the
		// Frame lets the counter text catch up.
		ui.watchVideo();
		ui.watchVideo();
		Engine.Frame();
		Assert.Equal("200", ui.totalcashtxt.text);
		ui.AdsNotLoaded();
		Assert.True(ui.adsNotLoaded.activeSelf);
		ui.AdsNotLoaded_Off();
		Assert.False(ui.adsNotLoaded.activeSelf);
	}

	[Fact]
	public void CharacterPanelSwapsWithMainMenu()
	{
		Engine.Frame();
		GameObject mainMenu = ui.charSel.mainMenuPanel;

		ui.CharPanel();
		Assert.True(ui.charSel_panel.activeSelf);
		Assert.False(mainMenu.activeSelf);
		ui.CharPanel_Off();
		Assert.False(ui.charSel_panel.activeSelf);
		Assert.True(mainMenu.activeSelf);
		Assert.Equal(2, Count("Sound: ButtonClick"));
	}

	[Fact]
	public void VersusIntroShowsBothFightersThenLoadsGame()
	{
		PlayerPrefs.SetInt("LastSelectedPlayer", 1);
		// Level 3 selects index 2 of player two's animations and images, and LastSelectedPlayer 1
		// selects index 1 of player one's.
		LevelController.SelectedLevel = 3;
		Engine.Frame();

		ui.Animation_Handler();
		Assert.True(ui.fadeImgObj.activeSelf);
		Assert.Equal(1, ui.fadeImg.canvasRenderer.GetAlpha());
		// Counted from the call, the waits add up to 1.1 s for the environment and player one, 1.6
		// s for the fade to clear, 7.2 s for player two to replace player one, and a Game load
		// that falls between 12.2 and 12.7 s.
		Engine.Wait(1.1f);
		Assert.True(ui.enable_Env_In_Menu.activeSelf);
		Assert.Equal(new[] { false, true, false }, Shown(ui.enablePlayer_1_anim));
		Engine.Wait(0.5f);
		Assert.Equal(0, ui.fadeImg.canvasRenderer.GetAlpha());
		Engine.Wait(5.6f);
		Assert.Equal(new[] { false, false, false }, Shown(ui.enablePlayer_1_anim));
		Assert.Equal(new[] { false, false, true, false }, Shown(ui.enablePlayer_2_anim));
		Engine.Wait(5);
		Assert.Null(Application.loadedLevelName);
		Engine.Wait(0.5f);
		Assert.Equal(new[] { false, false, false, false }, Shown(ui.enablePlayer_2_anim));
		Assert.Equal(new[] { false, true, false }, Shown(ui.player_1_img));
		Assert.Equal(new[] { false, false, true, false }, Shown(ui.player_2_img));
		Assert.Equal("Game", Application.loadedLevelName);
		Assert.False(ui.charSel.mainMenuPanel.activeSelf);
		Assert.False(ui.enable_Env_In_Menu.activeSelf);
	}

	[Fact]
	public void RumbleIntroShowsPlayerOneThenLoadsRumble()
	{
		Engine.Frame();

		ui.Rumble_Start_Anim();
		// Rumble loads between 7.3 and 7.7 seconds after the call, and player two stays hidden
		// throughout.
		Engine.Wait(7.3f);
		Assert.Null(Application.loadedLevelName);
		Assert.Equal(new[] { false, false, false, false }, Shown(ui.enablePlayer_2_anim));
		Engine.Wait(0.4f);
		// With nothing saved, LastSelectedPlayer reads 0, which matches the first image being
		// shown.
		Assert.Equal(new[] { true, false, false }, Shown(ui.player_1_img));
		Assert.Equal(new[] { false, false, false, false }, Shown(ui.player_2_img));
		Assert.Equal("Rumble", Application.loadedLevelName);
		Assert.False(ui.charSel.mainMenuPanel.activeSelf);
		Assert.False(ui.enable_Env_In_Menu.activeSelf);
	}

	[Fact]
	public void FadeInOutAndDisable()
	{
		Engine.Frame();

		// No frames are needed between the fade calls, because the alpha changes as soon as each
		// call is made.
		ui.FadeIn();
		Assert.True(ui.fadeImgObj.activeSelf);
		Assert.Equal(1, ui.fadeImg.canvasRenderer.GetAlpha());
		ui.FadeOut();
		Assert.Equal(0, ui.fadeImg.canvasRenderer.GetAlpha());
		ui.FadeImgDisable();
		Assert.False(ui.fadeImgObj.activeSelf);
	}

	[Fact]
	public void BackToLevelSelection()
	{
		Engine.Frame();

		ui.MainMenu_();
		Assert.Equal("CharacterSelection", Application.loadedLevelName);
		// Two interstitials are expected: one from the menu's start-up, also checked in MenuOpens,
		// and one from MainMenu_.
		Assert.Equal(2, Count("Ad: interstitial shown"));
		Assert.Contains("Analytics event: hit level selection button", log.ToString());
		Assert.Equal(1, Count("Sound: ButtonClick"));
	}

	[Fact]
	public void ScreensShowCloseAndDisable()
	{
		Engine.Frame();
		GameObject[] screens = Array.ConvertAll(ui.UIMenus, screen => screen.UI_Gameobject);

		ui.ShowMenu("Shop");
		Assert.Equal(new[] { false, true, false }, Shown(screens));
		// Passing false leaves the other screens as they are, while the one-argument call hides
		// them.
		ui.ShowMenu("Settings", false);
		Assert.Equal(new[] { false, true, true }, Shown(screens));
		ui.CloseMenu("Shop");
		Assert.Equal(new[] { false, false, true }, Shown(screens));
		ui.ShowMenu("Nope", false);
		Assert.Contains("no menu found with name: Nope", log.ToString());
		Assert.Equal(new[] { false, false, true }, Shown(screens));
		// Clearing one screen's object checks that DisableAllScreens logs the null and still hides
		// the other screens.
		ui.UIMenus[1].UI_Gameobject = null;
		ui.DisableAllScreens();
		Assert.Contains("Null ref found in UI with name: Shop", log.ToString());
		Assert.False(screens[2].activeSelf);
	}

	[Fact]
	public void CrossPromotionRotatesIconsAndOpensStorePages()
	{
		Engine.Frame();
		GameObject[] newGameButtons = (GameObject[])typeof(UIManager).GetField("NewGameButtons", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(ui);

		// At 5.1 s the second new-game button has replaced the first, and after 15.1 s the
		// rotation has gone through all three and is back to the first.
		Engine.Wait(5.1f);
		Assert.Equal(new[] { false, true, false }, Shown(newGameButtons));
		Engine.Wait(10);
		Assert.Equal(new[] { true, false, false }, Shown(newGameButtons));
		ui.Game_1_Link();
		ui.Game_2_Link();
		ui.Game_3_Link();
		ui.Game_4_Link();
		// Each of the four link methods is expected to log its own store page.
		for (int i = 1; i <= 4; i++)
		{
			Assert.Contains("Open URL: https://play.google.com/store/apps/details?id=com.example.game" + i, log.ToString());
		}
	}
}
