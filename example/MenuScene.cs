// The start: it does the engine's part for the menu scene. It creates the scene's objects, fills
// UIManager's Inspector fields, runs the frames and hands each typed line to UIManager as a button
// click, then prints which objects are shown and both star texts.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class MenuScene
{
	/// <summary>
	/// Appends the index to the name, so Objects("BuyBtn", 3) gives BuyBtn0, BuyBtn1 and BuyBtn2;
	/// the GameObject constructor registers each in Engine.objects, and each starts shown.
	/// </summary>
	static GameObject[] Objects(string name, int count)
	{
		GameObject[] objects = new GameObject[count];
		for (int i = 0; i < count; i++)
		{
			objects[i] = new GameObject(name + i);
		}
		return objects;
	}

	/// <summary>
	/// The object starts inactive, so Frame skips any MonoBehaviour on it and Print leaves it out
	/// until something shows it.
	/// </summary>
	static GameObject Hidden(string name)
	{
		GameObject obj = new GameObject(name);
		obj.SetActive(false);
		return obj;
	}

	/// <summary>
	/// 3 characters priced 0, 300 and 500, 4 levels, 3 new-game buttons and the screens MainMenu,
	/// Shop and Settings. Awake and Start run on the first Engine.Frame.
	/// </summary>
	public static UIManager Build()
	{
		// UIManager, CharSelection and SoundController share the Menu object, which is created
		// first, so Frame calls their Awake, and then their Start, in the order they are added
		// here.
		GameObject menu = new GameObject("Menu");
		UIManager ui = menu.AddComponent<UIManager>();
		CharSelection charSel = menu.AddComponent<CharSelection>();
		SoundController sound = menu.AddComponent<SoundController>();
		// Both AudioSources sit on Menu, and AddComponent names them after it; renaming them makes
		// Play log "Sound: MenuMusic" or "Sound: ButtonClick" so the two can be told apart.
		sound.menuMusic = menu.AddComponent<AudioSource>();
		sound.menuMusic.name = "MenuMusic";
		sound.buttonClick = menu.AddComponent<AudioSource>();
		sound.buttonClick.name = "ButtonClick";
		// The ad and analytics managers set their static instance in Awake, so that happens only
		// on the first Frame.
		GameObject services = new GameObject("Services");
		services.AddComponent<GVAdsManager>();
		services.AddComponent<GVAnalyticsManager>();

		ui.charSel = charSel;
		ui.totalRewardTxt = new GameObject("TotalRewardTxt").AddComponent<Text>();
		ui.totalcashtxt = new GameObject("TotalCashTxt").AddComponent<Text>();
		ui.timerTxtEnable = new GameObject("TimerTxt");
		ui.playerComeTimerTxt = ui.timerTxtEnable.AddComponent<Text>();
		ui.uperBArEnable = Hidden("UpperBar");
		ui.imgOnstart = Objects("StartImg", 2);
		ui.enable_Env_In_Menu = new GameObject("Environment");
		ui.fadeImgObj = new GameObject("Fade");
		ui.fadeImg = ui.fadeImgObj.AddComponent<Image>();
		ui.charSel_panel = Hidden("CharSelPanel");
		ui.noCashPanel = Hidden("NoCashPanel");
		ui.succesFulPurchased = Hidden("PurchasedPanel");
		ui.adsNotLoaded = Hidden("AdsNotLoadedPanel");

		// Index i of the prices, portraits, buy buttons and models refers to the same character,
		// so all four arrays are built with 3 entries.
		ui.totalPrizesOfPlyrs = new int[] { 0, 300, 500 };
		ui.totalPlayerToBuy = Objects("Portrait", 3);
		ui.buyplayerBtns = Objects("BuyBtn", 3);
		charSel.playersInMenu = Objects("Model", 3);
		for (int i = 0; i < ui.totalPlayerToBuy.Length; i++)
		{
			UICharSelectionPortrait portrait = ui.totalPlayerToBuy[i].AddComponent<UICharSelectionPortrait>();
			// The portrait's enabled flag marks a character as unlocked, and Print reports it;
			// while it is false, Frame also skips that portrait.
			portrait.enabled = false;
			portrait.PlayerPrefab = Hidden("Fighter" + i);
		}
		// Player one's animations and images come in 3, like the characters, and player two's come
		// in 4, like the levels.
		ui.enablePlayer_1_anim = Objects("P1Anim", 3);
		ui.player_1_img = Objects("P1Img", 3);
		ui.enablePlayer_2_anim = Objects("P2Anim", 4);
		ui.player_2_img = Objects("P2Img", 4);

		GameObject[] newGameButtons = Objects("NewGame", 3);
		newGameButtons[1].SetActive(false);
		newGameButtons[2].SetActive(false);
		// NewGameButtons is a private field, so it is set by reflection; if that field is renamed,
		// GetField returns null and this line throws a NullReferenceException.
		typeof(UIManager).GetField("NewGameButtons", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(ui, newGameButtons);

		string[] screens = { "MainMenu", "Shop", "Settings" };
		ui.UIMenus = new UI_Screen[screens.Length];
		for (int i = 0; i < screens.Length; i++)
		{
			ui.UIMenus[i] = new UI_Screen();
			ui.UIMenus[i].UI_Name = screens[i];
			ui.UIMenus[i].UI_Gameobject = new GameObject(screens[i]);
			// Only MainMenu starts shown, and its object also serves as CharSelection's main menu
			// panel.
			ui.UIMenus[i].UI_Gameobject.SetActive(i == 0);
		}
		charSel.mainMenuPanel = ui.UIMenus[0].UI_Gameobject;
		return ui;
	}

	/// <summary>
	/// Calls the public method of UIManager that has this name and as many parameters as the words
	/// that follow it, as a button click would.
	/// </summary>
	static void Click(UIManager ui, string[] words)
	{
		// GetMethods includes inherited public methods, and the first one it lists with a matching
		// name and parameter count is called, so overloads with the same count are not told apart.
		foreach (MethodInfo method in typeof(UIManager).GetMethods())
		{
			ParameterInfo[] parameters = method.GetParameters();
			if (method.Name == words[0] && parameters.Length == words.Length - 1)
			{
				object[] arguments = new object[parameters.Length];
				for (int i = 0; i < parameters.Length; i++)
				{
					// Each word is converted to the parameter's type, so "buyPlayerNum 1" passes
					// the int 1; a word that cannot be converted throws, and nothing catches it.
					arguments[i] = Convert.ChangeType(words[i + 1], parameters[i].ParameterType);
				}
				method.Invoke(ui, arguments);
				return;
			}
		}
		// Reached for an unknown name or a wrong number of words after it.
		Console.WriteLine("No button calls " + string.Join(" ", words));
	}

	static void Print(UIManager ui)
	{
		List<string> shown = new List<string>();
		// Lists every active object in creation order, whether or not it has components.
		foreach (GameObject obj in Engine.objects)
		{
			if (obj.activeSelf)
				shown.Add(obj.name);
		}
		List<string> unlocked = new List<string>();
		foreach (GameObject portrait in ui.totalPlayerToBuy)
		{
			if (portrait.GetComponent<UICharSelectionPortrait>().enabled)
				unlocked.Add(portrait.name);
		}
		Console.WriteLine("Shown: " + string.Join(", ", shown));
		Console.WriteLine("Unlocked: " + string.Join(", ", unlocked));
		Console.WriteLine("Stars: totalRewardTxt " + ui.totalRewardTxt.text + ", totalcashtxt " + ui.totalcashtxt.text);
	}

	static void Main()
	{
		UIManager ui = Build();
		// The first Frame runs every Awake and Start before the menu is printed.
		Engine.Frame();
		Print(ui);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// RemoveEmptyEntries absorbs repeated spaces, and blank lines are skipped.
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0)
				continue;
			if (words[0] == "wait")
			{
				// Runs round(seconds / 0.02) frames, so "wait 1" runs 50; a missing or non-numeric
				// number throws.
				Engine.Wait(float.Parse(words[1]));
			}
			else
			{
				Click(ui, words);
				// One Frame after each click lets Update and any due timers react before printing.
				Engine.Frame();
			}
			Print(ui);
		}
	}
}
