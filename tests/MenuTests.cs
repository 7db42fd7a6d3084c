using System;
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// One test a job of the menu, through the example's scene. The tests share the engine and
/// PlayerPrefs, so each starts from a clean engine and empty PlayerPrefs; xunit runs the tests of
/// one class one after another.
/// </summary>
public class MenuTests
{
	UIManager ui;
	StringWriter log = new StringWriter();

	public MenuTests()
	{
		Engine.Reset();
		PlayerPrefs.DeleteAll();
		Console.SetOut(log);
		ui = MenuScene.Build();
	}

	[Fact]
	public void MenuOpens()
	{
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
		Assert.Equal(new[] { false, false, true }, Array.ConvertAll(ui.charSel.playersInMenu, model => model.activeSelf));
		Assert.Same(ui.totalPlayerToBuy[2].GetComponent<UICharSelectionPortrait>().PlayerPrefab, CharSelection.selectedPlayerPrefab);
		Assert.Contains("Sound: MenuMusic", log.ToString());
		Assert.Contains("Ad: interstitial shown", log.ToString());
		Assert.Contains("Analytics event: ", log.ToString());
	}
}
