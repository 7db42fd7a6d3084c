/*
 * Drives the main menu as one persistent object: it shows the star balance, sells characters for
 * stars, plays the intro animations before loading a match scene, and switches named UI screens.
 * Purchases are saved to PlayerPrefs as one key per character index, and PurchasedPlayerActive
 * reads them back to unlock portraits and hide buy buttons. Update refreshes the cached balance
 * getTotalCash every frame, and buyPlayerNum checks prices against that cache. Start hides every
 * portrait and animation object, restores the last selected player through CharSelection, and
 * after five seconds starts a repeating cycle of cross-promotion buttons.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Pairs a lookup name with the GameObject that ShowMenu, CloseMenu and DisableAllScreens switch on
/// and off.
/// </summary>
[System.Serializable]
public class UI_Screen
{
    public string UI_Name;
    public GameObject UI_Gameobject;
}
public class UIManager : MonoBehaviour {

	public UI_Screen[] UIMenus;

	public Text totalRewardTxt;
	public GameObject charSel_panel;

	/// <summary>
	/// totalPlayerToBuy, buyplayerBtns and totalPrizesOfPlyrs are parallel by character index, so
	/// entry i of each must describe the same character. buyPlayerNum and PurchasedPlayerActive
	/// index all three with the same number.
	/// </summary>
	public GameObject[] totalPlayerToBuy;//All CharPrefabs in Menu
	public GameObject[] buyplayerBtns;//Prefab btns images
	[SerializeField]
	public int[] totalPrizesOfPlyrs;//character Prizes
	public GameObject noCashPanel;

	/// <summary>
	/// Cached star balance. Update overwrites it every frame, and buyPlayerNum lowers it and then
	/// saves it as TotalStars.
	/// </summary>
	int getTotalCash;
	public CharSelection charSel;
	/// <summary>
	/// Holds one object per index. Entries for player 1 are chosen by the saved LastSelectedPlayer,
	/// and entries for player 2 by LevelController.SelectedLevel - 1.
	/// </summary>
	public GameObject[] enablePlayer_1_anim;
	public GameObject[] enablePlayer_2_anim;
	public GameObject enable_Env_In_Menu;

	public GameObject[] player_1_img;
	public GameObject[] player_2_img;
	public GameObject fadeImgObj;
	public Image fadeImg;
	public GameObject succesFulPurchased;
	public GameObject adsNotLoaded;
	[SerializeField]
	private GameObject[] NewGameButtons;

	/// <summary>
	/// Activates only the image whose index equals the saved LastSelectedPlayer. If the saved value
	/// is outside the array, every image ends up hidden.
	/// </summary>
	public void Player_1_Img_InGame()
	{
		for (int i = 0; i < player_1_img.Length; i++)
		{
			if (i == PlayerPrefs.GetInt("LastSelectedPlayer"))
			{
				player_1_img[i].SetActive(true);
			}
			else
			{
				player_1_img[i].SetActive(false);
			}
		}
	}
	/// <summary>
	/// The index is the level minus one, so level 1 shows image 0. Level 0, or a level beyond the
	/// array, hides every image.
	/// </summary>
	public void Player_2_Img_InGame()
	{
		for (int i = 0; i < player_2_img.Length; i++)
		{
			if (i == LevelController.SelectedLevel - 1)
			{
				player_2_img[i].SetActive(true);
			}
			else
			{
				player_2_img[i].SetActive(false);
			}
		}
	}

	public void AdsNotLoaded()
	{
		adsNotLoaded.SetActive(true);
	}
	public void AdsNotLoaded_Off()
	{
		adsNotLoaded.SetActive(false);
	}
	/// <summary>
	/// Reads the balance again each frame, so the label and the next purchase check both follow the
	/// current stored total.
	/// </summary>
	private void Update()
	{
		getTotalCash = Constant.GetTotalStars();
		totalcashtxt.text = getTotalCash.ToString();
	}
	// Use this for initialization
	void Start () {
		totalRewardTxt.text = Constant.GetTotalStars().ToString();
		print(Constant.GetTotalStars());
		getTotalCash = Constant.GetTotalStars();
		timerTxtEnable.SetActive(false);
		for (int i = 0; i < imgOnstart.Length; i++)
		{
			imgOnstart[i].SetActive(false);
		}
		uperBArEnable.SetActive(true);

		enable_Env_In_Menu.SetActive(false);
		soundController = FindObjectOfType<SoundController>();
		if (soundController != null)
		{
			soundController.MenuMusicPlay();
		}
       
		// Alpha is forced to 0 before the object is hidden, so the first FadeIn fades up from
		// fully transparent.
		fadeImg.canvasRenderer.SetAlpha(0);
		fadeImgObj.SetActive(false);
		for (int i = 0; i < player_1_img.Length; i++)
		{
			player_1_img[i].SetActive(false);
		}
		for (int i = 0; i < player_2_img.Length; i++)
		{
			player_2_img[i].SetActive(false);
		}
		charSel = FindObjectOfType<CharSelection>();
		for (int i = 0; i < enablePlayer_1_anim.Length; i++)
		{
			enablePlayer_1_anim[i].SetActive(false);
		}
		for (int i = 0; i < enablePlayer_2_anim.Length; i++)
		{
			enablePlayer_2_anim[i].SetActive(false);
		}

		// Restores the last chosen character. Only the matching index runs the selection calls,
		// and a saved index outside totalPlayerToBuy selects nothing.
		for (int i = 0; i < totalPlayerToBuy.Length; i++)
		{
			if (i == PlayerPrefs.GetInt("LastSelectedPlayer"))
			{
				CharSelection.selectedPlayerforMenu = i;
				charSel.SelectedPlayerForMenu();

				charSel.SelectedPlayerForKnockOut();
				CharSelection charsel = FindObjectOfType<CharSelection> ();
				if (charsel) {
					charsel.SelectPlayer (totalPlayerToBuy [i].GetComponent<UICharSelectionPortrait> ().PlayerPrefab);
				}
			}
		}
		if (GVAdsManager.instance)
		{
			GVAdsManager.instance.ShowInterstitial();
		}
		if (GVAnalyticsManager.instance)
			GVAnalyticsManager.instance.LogEvent("");
		// The first icon switch happens after 5 seconds, and ChangeNewGameIcons then schedules its
		// own next call.
		Invoke("ChangeNewGameIcons", 5);
	}

	public void FadeIn()
	{
		fadeImgObj.SetActive(true);
		// The true argument makes the 0.5-second fade ignore Time.timeScale, so it still runs when
		// the game is paused.
		fadeImg.CrossFadeAlpha(1, 0.5f, true);
	}

	public void FadeOut()
	{
		fadeImg.CrossFadeAlpha(0, 0.5f, true);
	}

	/// <summary>
	/// FadeOut only animates alpha, so this call is what actually deactivates the fade overlay.
	/// </summary>
	public void FadeImgDisable()
	{
		fadeImgObj.SetActive(false);
	}

	/// <summary>
	/// Timeline, measured from the start: 0 s fade in, 1 s environment and player 1 animation
	/// shown, 1.5 s fade out, 6.5 s fade in, 7 s player 1 hidden and player 2 shown, 7.5 s fade
	/// out, 12.5 s fade in, player 2 hidden, in-game images set, and "Game" loaded.
	/// </summary>
	IEnumerator waitForAnim()
	{
		FadeIn();

		yield return new WaitForSeconds(1f);

		enable_Env_In_Menu.SetActive(true);
		Player_1_anim();

		yield return new WaitForSeconds(0.5f);
		FadeOut();

		yield return new WaitForSeconds(5f);
		FadeIn();
		yield return new WaitForSeconds(0.5f);
		for (int i = 0; i < enablePlayer_1_anim.Length; i++)
		{
			enablePlayer_1_anim[i].SetActive(false);
		}
		Player_2_anim();
		yield return new WaitForSeconds(0.5f);
		FadeOut();
		yield return new WaitForSeconds(5f);
		FadeIn();
		for (int i = 0; i < enablePlayer_2_anim.Length; i++)
		{
			enablePlayer_2_anim[i].SetActive(false);
		}
		Player_1_Img_InGame();
		Player_2_Img_InGame();
		// Execution continues after the async load begins. This object itself survives the scene
		// change because of DontDestroyOnLoad in Awake.
		Application.LoadLevelAsync("Game");
		CharSelection charsel = FindObjectOfType<CharSelection>();
		charsel.MainMenuPanel_Off();
		enable_Env_In_Menu.SetActive(false);
	}
	public void Animation_Handler()
	{
		StartCoroutine(waitForAnim());
	}

	public void Rumble_Start_Anim()
	{
		StartCoroutine(waitForRumbleAnim());
	}

	/// <summary>
	/// Single-player version of waitForAnim with no player 2 step. It fades in at 0 s, shows player
	/// 1 at 1 s, fades in again at 6.5 s, hides player 1 at 7 s, and fades out and loads "Rumble"
	/// at 7.5 s.
	/// </summary>
	IEnumerator waitForRumbleAnim()
	{
		FadeIn();

		yield return new WaitForSeconds(1f);

		enable_Env_In_Menu.SetActive(true);
		Player_1_anim();

		yield return new WaitForSeconds(0.5f);
		FadeOut();

		yield return new WaitForSeconds(5f);
		FadeIn();
		yield return new WaitForSeconds(0.5f);
		for (int i = 0; i < enablePlayer_1_anim.Length; i++)
		{
			enablePlayer_1_anim[i].SetActive(false);
		}
		yield return new WaitForSeconds(0.5f);
		FadeOut();

		Player_1_Img_InGame();

		Application.LoadLevelAsync("Rumble");
		CharSelection charsel = FindObjectOfType<CharSelection>();
		charsel.MainMenuPanel_Off();
		enable_Env_In_Menu.SetActive(false);
	}

	public void Player_1_anim()
	{
		for (int i = 0; i < enablePlayer_1_anim.Length; i++)
		{
			if (i == PlayerPrefs.GetInt("LastSelectedPlayer"))
			{
				enablePlayer_1_anim[i].SetActive(true);
			}
			else
			{
				enablePlayer_1_anim[i].SetActive(false);
			}
		}
	}

	/// <summary>
	/// Uses the same SelectedLevel - 1 mapping as Player_2_Img_InGame, so the animation and the
	/// in-game image always pick the same index.
	/// </summary>
	public void Player_2_anim()
	{
		for (int i = 0; i < enablePlayer_2_anim.Length; i++)
		{
			if (i == LevelController.SelectedLevel-1)
			{
				enablePlayer_2_anim[i].SetActive(true);
			}
			else
			{
				enablePlayer_2_anim[i].SetActive(false);
			}
		}
	}
	public void Purchased()
	{
		succesFulPurchased.SetActive(true);

	}
	public void Purchased_Off()
	{
		succesFulPurchased.SetActive(false);
		if (soundController != null)
		{
			soundController.ButtonClickPlay();
		}

	}

	/// <summary>
	/// The ad callback adds 100 straight to the saved TotalStars rather than to getTotalCash, which
	/// picks up the new total through Update.
	/// </summary>
	public void watchVideo()
	{
		GVAdsManager.instance.ShowRewardedVideo(delegate (string adState, string adTag)
		{
			PlayerPrefs.SetInt("TotalStars", PlayerPrefs.GetInt("TotalStars") + 100);
        });
	}
	/// <summary>
	/// Example: a balance of 500 and a price of 300 at index 2 unlock portrait 2 and hide its buy
	/// button. It saves 200 as TotalStars and writes PlayerPurchasedNo_2 = 2. The index must be
	/// valid in all three parallel arrays.
	/// </summary>
	public void buyPlayerNum(int indexClickd)
	{
		if (soundController != null)
		{
			soundController.ButtonClickPlay();
		}
		if (getTotalCash >= totalPrizesOfPlyrs[indexClickd])
		{
			totalPlayerToBuy[indexClickd].GetComponent<UICharSelectionPortrait>().enabled = true;

			buyplayerBtns[indexClickd].SetActive(false);

			getTotalCash -= totalPrizesOfPlyrs[indexClickd];
			PlayerPrefs.SetInt("TotalStars",getTotalCash);
			totalRewardTxt.text = getTotalCash.ToString();
			// Each purchase writes its own index as the value, which is the match
			// PurchasedPlayerActive looks for. Only indices 0 to 18 have a key, so any other index
			// changes cash and the UI but records no purchase.
			if (indexClickd == 0)
			{
				PlayerPrefs.SetInt("PlayerPurchasedNo_0", indexClickd);
			}
			if (indexClickd == 1)
			{
				PlayerPrefs.SetInt("PlayerPurchasedNo_1", indexClickd);
			}
			if (indexClickd == 2)
			{
				PlayerPrefs.SetInt("PlayerPurchasedNo_2", indexClickd);
			}
			if (indexClickd == 3)
			{
				PlayerPrefs.SetInt("PlayerPurchasedNo_3", indexClickd);
			}
			if (indexClickd == 4)
			{
				PlayerPrefs.SetInt("PlayerPurchasedNo_4", indexClickd);
			}
			if (indexClickd == 5)
			{
				PlayerPrefs.SetInt("PlayerPurchasedNo_5", indexClickd);
			}
			if (indexClickd == 6)
			{
				PlayerPrefs.SetInt("PlayerPurchasedNo_6", indexClickd);
			}

			if (indexClickd == 7)
			{
				PlayerPrefs.SetInt("PlayerPurchasedNo_7", indexClickd);
			}
			if (indexClickd == 8)
			{
				PlayerPrefs.SetInt("PlayerPurchasedNo_8", indexClickd);
			}

			if (indexClickd == 9)
			{
				PlayerPrefs.SetInt("PlayerPurchasedNo_9", indexClickd);
			}

			if (indexClickd == 10)
			{
				PlayerPrefs.SetInt("PlayerPurchasedNo_10", indexClickd);
			}
			if (indexClickd == 11)
			{
				PlayerPrefs.SetInt("PlayerPurchasedNo_11", indexClickd);
			}

			if (indexClickd == 12)
			{
				PlayerPrefs.SetInt("PlayerPurchasedNo_12", indexClickd);
			}

			if (indexClickd == 13)
			{
				PlayerPrefs.SetInt("PlayerPurchasedNo_13", indexClickd);
			}
			if (indexClickd == 14)
			{
				PlayerPrefs.SetInt("PlayerPurchasedNo_14", indexClickd);
			}
			if (indexClickd == 15)
			{
				PlayerPrefs.SetInt("PlayerPurchasedNo_15", indexClickd);
			}
			if (indexClickd == 16)
			{
				PlayerPrefs.SetInt("PlayerPurchasedNo_16", indexClickd);
			}
			if (indexClickd == 17)
			{
				PlayerPrefs.SetInt("PlayerPurchasedNo_17", indexClickd);
			}
			if (indexClickd == 18)
			{
				PlayerPrefs.SetInt("PlayerPurchasedNo_18", indexClickd);
			}
			// Shows the success panel only after the balance and purchase key are saved, and
			// Purchased_Off closes it again.
			Purchased();
		}
		else
		{
			NoCashPanel();
		}
	}
	public Text totalcashtxt;
	public void NoCashPanel()
	{
		noCashPanel.SetActive(true);
	}

	public void NoCashPanel_Off()
	{
		noCashPanel.SetActive(false);

		if (soundController != null)
		{
			soundController.ButtonClickPlay();
		}
	}

	/// <summary>
	/// Static reference used only by Awake, to keep a single surviving UIManager.
	/// </summary>
	static UIManager instance;

	void Awake()
	{
		// The newest UIManager wins. Any earlier instance's GameObject is destroyed, and this one
		// is kept across scene loads.
		if (instance)
			Destroy(instance.gameObject);
		instance = this;
		DontDestroyOnLoad(this.gameObject);
	}

	public void CharPanel()
	{
		charSel_panel.SetActive(true);

		CharSelection charsel = FindObjectOfType<CharSelection>();
		charsel.MainMenuPanel_Off();

		if (soundController != null)
		{
			soundController.ButtonClickPlay();
		}

	}
	public void CharPanel_Off()
	{
		charSel_panel.SetActive(false);
		CharSelection charsel = FindObjectOfType<CharSelection>();

		charsel.MainMenuPanel();
		if (soundController != null)
		{
			soundController.ButtonClickPlay();
		}


	}

	/// <summary>
	/// Loads the "CharacterSelection" scene, then shows an interstitial and logs an analytics
	/// event. These calls assume both manager instances exist, since neither is null-checked here.
	/// </summary>
	public void MainMenu_()
	{
		Application.LoadLevel("CharacterSelection");
		GVAdsManager.instance.ShowInterstitial();
		GVAnalyticsManager.instance.LogEvent("hit level selection button");


		if (soundController != null)
		{
			soundController.ButtonClickPlay();
		}

	}

	/// <summary>
	/// The loop does not stop at the first match, so with duplicate names the last matching entry
	/// is the one activated. If that entry's object is null, the "no menu found" message is logged.
	/// </summary>
	public void ShowMenu(string name, bool disableAllScreens)
	{
		if (disableAllScreens)
			DisableAllScreens();
		GameObject menu = null;
		foreach (UI_Screen item in UIMenus)
		{
			if (item.UI_Name == name)
				menu = item.UI_Gameobject;
		}
		if (menu != null)
			menu.SetActive(true);
		else
			Debug.Log("no menu found with name: " + name);
	}

	public void ShowMenu(string name)
	{
		ShowMenu(name, true);
	}

	/// <summary>
	/// Deactivates every entry with that name, not just the first one.
	/// </summary>
	public void CloseMenu(string name)
	{
		foreach (UI_Screen item in UIMenus)
		{
			if (item.UI_Name == name)
				item.UI_Gameobject.SetActive(false);
		}
	}

	/// <summary>
	/// Null entries are logged and skipped, so one missing object does not stop the other screens
	/// from closing.
	/// </summary>
	public void DisableAllScreens()
	{
		foreach (UI_Screen item in UIMenus)
		{
			if (item.UI_Gameobject != null)
				item.UI_Gameobject.SetActive(false);
			else
				Debug.Log("Null ref found in UI with name: " + item.UI_Name);
		}
	}

	/// <summary>
	/// Unlocks each character whose saved key equals its own index. GetInt returns 0 for a missing
	/// key, so the check for index 0 also passes when nothing was ever saved, and character 0 is
	/// always unlocked.
	/// </summary>
	public void PurchasedPlayerActive()
	{
		if (PlayerPrefs.GetInt("PlayerPurchasedNo_0") == 0)
		{
			totalPlayerToBuy[PlayerPrefs.GetInt("PlayerPurchasedNo_0")].GetComponent<UICharSelectionPortrait>().enabled = true;
			buyplayerBtns[PlayerPrefs.GetInt("PlayerPurchasedNo_0")].SetActive(false);
		}
		if (PlayerPrefs.GetInt("PlayerPurchasedNo_1") == 1)
		{
			totalPlayerToBuy[PlayerPrefs.GetInt("PlayerPurchasedNo_1")].GetComponent<UICharSelectionPortrait>().enabled = true;
			buyplayerBtns[PlayerPrefs.GetInt("PlayerPurchasedNo_1")].SetActive(false);
		}

		if (PlayerPrefs.GetInt("PlayerPurchasedNo_2") == 2)
		{
			totalPlayerToBuy[PlayerPrefs.GetInt("PlayerPurchasedNo_2")].GetComponent<UICharSelectionPortrait>().enabled = true;
			buyplayerBtns[PlayerPrefs.GetInt("PlayerPurchasedNo_2")].SetActive(false);
		}
		if (PlayerPrefs.GetInt("PlayerPurchasedNo_3") == 3)
		{
			totalPlayerToBuy[PlayerPrefs.GetInt("PlayerPurchasedNo_3")].GetComponent<UICharSelectionPortrait>().enabled = true;
			buyplayerBtns[PlayerPrefs.GetInt("PlayerPurchasedNo_3")].SetActive(false);
		}
		if (PlayerPrefs.GetInt("PlayerPurchasedNo_4") == 4)
		{
			totalPlayerToBuy[PlayerPrefs.GetInt("PlayerPurchasedNo_4")].GetComponent<UICharSelectionPortrait>().enabled = true;
			buyplayerBtns[PlayerPrefs.GetInt("PlayerPurchasedNo_4")].SetActive(false);
		}
		if (PlayerPrefs.GetInt("PlayerPurchasedNo_5") == 5)
		{
			totalPlayerToBuy[PlayerPrefs.GetInt("PlayerPurchasedNo_5")].GetComponent<UICharSelectionPortrait>().enabled = true;
			buyplayerBtns[PlayerPrefs.GetInt("PlayerPurchasedNo_5")].SetActive(false);
		}
		if (PlayerPrefs.GetInt("PlayerPurchasedNo_6") == 6)
		{
			totalPlayerToBuy[PlayerPrefs.GetInt("PlayerPurchasedNo_6")].GetComponent<UICharSelectionPortrait>().enabled = true;
			buyplayerBtns[PlayerPrefs.GetInt("PlayerPurchasedNo_6")].SetActive(false);
		}
		if (PlayerPrefs.GetInt("PlayerPurchasedNo_7") == 7)
		{
			totalPlayerToBuy[PlayerPrefs.GetInt("PlayerPurchasedNo_7")].GetComponent<UICharSelectionPortrait>().enabled = true;
			buyplayerBtns[PlayerPrefs.GetInt("PlayerPurchasedNo_7")].SetActive(false);
		}
		if (PlayerPrefs.GetInt("PlayerPurchasedNo_8") == 8)
		{
			totalPlayerToBuy[PlayerPrefs.GetInt("PlayerPurchasedNo_8")].GetComponent<UICharSelectionPortrait>().enabled = true;
			buyplayerBtns[PlayerPrefs.GetInt("PlayerPurchasedNo_8")].SetActive(false);
		}
		if (PlayerPrefs.GetInt("PlayerPurchasedNo_9") == 9)
		{
			totalPlayerToBuy[PlayerPrefs.GetInt("PlayerPurchasedNo_9")].GetComponent<UICharSelectionPortrait>().enabled = true;
			buyplayerBtns[PlayerPrefs.GetInt("PlayerPurchasedNo_9")].SetActive(false);
		}
		if (PlayerPrefs.GetInt("PlayerPurchasedNo_10") == 10)
		{
			totalPlayerToBuy[PlayerPrefs.GetInt("PlayerPurchasedNo_10")].GetComponent<UICharSelectionPortrait>().enabled = true;
			buyplayerBtns[PlayerPrefs.GetInt("PlayerPurchasedNo_10")].SetActive(false);
		}
		if (PlayerPrefs.GetInt("PlayerPurchasedNo_11") == 11)
		{
			totalPlayerToBuy[PlayerPrefs.GetInt("PlayerPurchasedNo_11")].GetComponent<UICharSelectionPortrait>().enabled = true;
			buyplayerBtns[PlayerPrefs.GetInt("PlayerPurchasedNo_11")].SetActive(false);
		}
		if (PlayerPrefs.GetInt("PlayerPurchasedNo_12") == 12)
		{
			totalPlayerToBuy[PlayerPrefs.GetInt("PlayerPurchasedNo_12")].GetComponent<UICharSelectionPortrait>().enabled = true;
			buyplayerBtns[PlayerPrefs.GetInt("PlayerPurchasedNo_12")].SetActive(false);
		}
		if (PlayerPrefs.GetInt("PlayerPurchasedNo_13") == 13)
		{
			totalPlayerToBuy[PlayerPrefs.GetInt("PlayerPurchasedNo_13")].GetComponent<UICharSelectionPortrait>().enabled = true;
			buyplayerBtns[PlayerPrefs.GetInt("PlayerPurchasedNo_13")].SetActive(false);
		}
		if (PlayerPrefs.GetInt("PlayerPurchasedNo_14") == 14)
		{
			totalPlayerToBuy[PlayerPrefs.GetInt("PlayerPurchasedNo_14")].GetComponent<UICharSelectionPortrait>().enabled = true;
			buyplayerBtns[PlayerPrefs.GetInt("PlayerPurchasedNo_14")].SetActive(false);
		}
		if (PlayerPrefs.GetInt("PlayerPurchasedNo_15") == 15)
		{
			totalPlayerToBuy[PlayerPrefs.GetInt("PlayerPurchasedNo_15")].GetComponent<UICharSelectionPortrait>().enabled = true;
			buyplayerBtns[PlayerPrefs.GetInt("PlayerPurchasedNo_15")].SetActive(false);
		}
		if (PlayerPrefs.GetInt("PlayerPurchasedNo_16") == 16)
		{
			totalPlayerToBuy[PlayerPrefs.GetInt("PlayerPurchasedNo_16")].GetComponent<UICharSelectionPortrait>().enabled = true;
			buyplayerBtns[PlayerPrefs.GetInt("PlayerPurchasedNo_16")].SetActive(false);
		}
		if (PlayerPrefs.GetInt("PlayerPurchasedNo_17") == 17)
		{
			totalPlayerToBuy[PlayerPrefs.GetInt("PlayerPurchasedNo_17")].GetComponent<UICharSelectionPortrait>().enabled = true;
			buyplayerBtns[PlayerPrefs.GetInt("PlayerPurchasedNo_17")].SetActive(false);
		}
		if (PlayerPrefs.GetInt("PlayerPurchasedNo_18") == 18)
		{
			totalPlayerToBuy[PlayerPrefs.GetInt("PlayerPurchasedNo_18")].GetComponent<UICharSelectionPortrait>().enabled = true;
			buyplayerBtns[PlayerPrefs.GetInt("PlayerPurchasedNo_18")].SetActive(false);
		}

	}

	/// <summary>
	/// Found in Start. Every use checks it for null, so the menu still works without a
	/// SoundController in the scene.
	/// </summary>
	private SoundController soundController;
	public GameObject uperBArEnable;
	public GameObject[] imgOnstart;
	public Text playerComeTimerTxt;
	public GameObject timerTxtEnable;

	// ---  NEW GAMES CROSS Promotion.

	private void ChangeNewGameIcons()
	{
		// Hides the current button and shows the next one, wrapping to 0. With three buttons the
		// index goes 0, 1, 2, 0, and one switch happens every 5 seconds.
		NewGameButtons[NewGameIconIndex].SetActive(false);
		NewGameIconIndex++;
		if(NewGameIconIndex >= NewGameButtons.Length)
			NewGameIconIndex=0;
		NewGameButtons[NewGameIconIndex].SetActive(true);

		if(NewGameIconIndex == 0)
			Invoke("ChangeNewGameIcons", 5);
		else
			Invoke("ChangeNewGameIcons", 5);
	}

	/// <summary>
	/// Index of the promotion button currently shown. It starts at 0 and stays within
	/// NewGameButtons through the wrap in ChangeNewGameIcons.
	/// </summary>
	private int NewGameIconIndex=0;


	/// <summary>
	/// Each Game_N_Link opens a fixed store page through Application.OpenURL, which hands the
	/// address to the platform's browser or store app.
	/// </summary>
	public void Game_1_Link()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game1");
	}

	public void Game_2_Link()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game2");
	}

	public void Game_3_Link()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game3");
	}

	public void Game_4_Link()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.game4");
	}

}
