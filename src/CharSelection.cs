using UnityEngine;

public class CharSelection : MonoBehaviour
{
	public static int selectedPlayerforMenu;
	// Static so the fighter is still known once the next scene has loaded.
	public static GameObject selectedPlayerPrefab;

	public GameObject[] playersInMenu;//Character models shown in the menu
	public GameObject mainMenuPanel;

	public void SelectedPlayerForMenu()
	{
		for (int i = 0; i < playersInMenu.Length; i++)
		{
			playersInMenu[i].SetActive(i == selectedPlayerforMenu);
		}
	}

	/// <summary>
	/// The fight intros read "LastSelectedPlayer" to show this character.
	/// </summary>
	public void SelectedPlayerForKnockOut()
	{
		PlayerPrefs.SetInt("LastSelectedPlayer", selectedPlayerforMenu);
	}

	public void SelectPlayer(GameObject playerPrefab)
	{
		selectedPlayerPrefab = playerPrefab;
	}

	public void MainMenuPanel()
	{
		mainMenuPanel.SetActive(true);
	}

	public void MainMenuPanel_Off()
	{
		mainMenuPanel.SetActive(false);
	}
}
