using System.Linq;
using UnityEngine;
using Xunit;

// PlayerPrefs, game time and LiveMenu.isLevelSelect are shared by all tests.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One test a job of ../shared/JOBS.md, through the example's scene layout and the stand-in's frames.
public class MenuTests
{
	public MenuTests()
	{
		PlayerPrefs.DeleteAll();
		LiveMenu.isLevelSelect = false;
	}

	// Loads the menu scene and runs its first frame, where Start runs.
	static LiveMenu Open()
	{
		LiveMenu menu = MenuScene.Build();
		Host.Frame();
		return menu;
	}

	static void Tap(LiveMenu menu, string method)
	{
		menu.gameObject.SendMessage(method);
		Host.Frame();
	}

	static void Escape()
	{
		Host.Press(KeyCode.Escape);
		Host.Frame();
	}

	[Fact]
	public void FirstRunSavesDefaultsAndFillsStats()
	{
		GameController.gemCounter = 3;
		LiveMenu menu = Open();
		Assert.All(Enumerable.Range(2, 7), level => Assert.Equal("false", PlayerPrefs.GetString("LEVEL" + level)));
		Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
		Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
		Assert.Equal(24, PlayerPrefs.GetInt("noOfArrowss"));
		Assert.Equal(24, StatsControl.noOfArrows);
		Assert.All(Enumerable.Range(1, 4), gem => Assert.Equal("false", PlayerPrefs.GetString("gem" + gem)));
		Assert.Equal(0, GameController.gemCounter);
		Assert.True(menu.SoundButton.activeSelf && menu.MusicButton.activeSelf);
		Assert.False(menu.SoundButtonoff.activeSelf || menu.MusicButtonoff.activeSelf || menu.selectionIMG.activeSelf);
	}

	[Fact]
	public void QuitPanelHidesTheMenuUntilNoAndYesQuits()
	{
		LiveMenu menu = Open();
		GameObject[] controls = { menu.generalButton, menu.MoreButton, menu.ShareButton, menu.playbuttn, menu.SoundButton, menu.MusicButton };
		Tap(menu, "Quitbutton");
		Assert.True(menu.QuitPanel.activeSelf);
		Assert.All(controls, control => Assert.False(control.activeSelf));
		Tap(menu, "no");
		Assert.False(menu.QuitPanel.activeSelf);
		Assert.All(controls, control => Assert.True(control.activeSelf));
		Tap(menu, "yes");
		Assert.True(Host.HasQuit);
	}

	[Fact]
	public void StorePausesTheMenuAndLeadsToARunningLevelSelect()
	{
		LiveMenu menu = Open();
		Tap(menu, "playbutton");
		Assert.True(menu.storeGrafix.activeSelf && menu.storeCam.activeSelf);
		Assert.False(menu.enabled || menu.play.activeSelf);
		Tap(menu, "StoreBtnFunc");
		Assert.True(menu.selectionIMG.activeSelf && menu.enabled && LiveMenu.isLevelSelect);
		Assert.False(menu.storeGrafix.activeSelf || menu.storeCam.activeSelf);
		Escape();
		Assert.False(menu.selectionIMG.activeSelf);
	}
}
