/*
 * The tests drive one LiveMenu scene per test through Host frames and check the results:
 * PlayerPrefs, the static stats and counters, which objects are active, and lines in Host.Log. The
 * constructor wipes the saved state before each test, so every test starts as a first run unless
 * it writes values itself. Open builds the scene and runs the frame in which Start runs. Tap and
 * Escape each act and then run exactly one frame. Host.Wait advances game time in 0.1 s frames, so
 * waits such as 0.3 or 1 second become 3 or 10 frames.
 */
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
		// PlayerPrefs keeps its values in a static dictionary, and DeleteAll also saves, so
		// PlayerPrefs.txt is overwritten empty; without this, values from an earlier test would
		// carry over.
		PlayerPrefs.DeleteAll();
		// This field is static, so a value set by one test would otherwise still hold in the next
		// test's menu.
		LiveMenu.isLevelSelect = false;
	}

	// Loads the menu scene and runs its first frame, where Start runs.
	static LiveMenu Open()
	{
		// Build calls Host.Reset, which drops the log, pending Invokes, coroutines and loads of
		// any earlier menu, so log assertions see only this menu.
		LiveMenu menu = MenuScene.Build();
		// In a behaviour's first frame as enabled and active, Host calls its Start, before loads,
		// Invokes and Update.
		Host.Frame();
		return menu;
	}

	static void Tap(LiveMenu menu, string method)
	{
		// The method runs at once through reflection, and one that returns IEnumerator runs to its
		// first yield. An unknown name only logs "has no receiver!", so a misspelt method fails
		// through the assertions, not here.
		menu.gameObject.SendMessage(method);
		Host.Frame();
	}

	static void Escape()
	{
		// Frame copies the pressed key into keyDown for that frame only and then clears it, so
		// GetKeyDown sees Escape in exactly one frame.
		Host.Press(KeyCode.Escape);
		Host.Frame();
	}

	[Fact]
	public void FirstRunSavesDefaultsAndFillsStats()
	{
		// This is set nonzero so the assertion below shows that opening the menu brought it back
		// to 0.
		GameController.gemCounter = 3;
		LiveMenu menu = Open();
		// Range(2, 7) yields the levels 2 through 8.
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
	public void StartRewritesOddSavedValuesAndKeepsTheRest()
	{
		// Here "yes" and "off" are expected to be rewritten, while the well-formed "False" is
		// expected to be kept.
		PlayerPrefs.SetString("LEVEL3", "yes");
		PlayerPrefs.SetString("MusicOn", "off");
		PlayerPrefs.SetString("SoundOn", "False");
		PlayerPrefs.SetString("gem2", "true");
		PlayerPrefs.SetInt("noOfArrowss", 30);
		PlayerPrefs.SetInt("noOfSwords", 2);
		PlayerPrefs.SetInt("noOfHealthKit", 3);
		PlayerPrefs.SetInt("totalCoins", 40);
		LiveMenu.isLevelSelect = true;
		LiveMenu menu = Open();
		Assert.Equal("false", PlayerPrefs.GetString("LEVEL3"));
		Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
		Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
		Assert.Equal("false", PlayerPrefs.GetString("gem2"));
		Assert.True(menu.MusicButtonoff.activeSelf && menu.SoundButton.activeSelf);
		Assert.False(menu.MusicButton.activeSelf);
		Assert.Equal((30, 2, 3, 40), (StatsControl.noOfArrows, StatsControl.noOfSwords, StatsControl.noOfHealthkit, StatsControl.noOfCoins));
		Assert.True(menu.selectionIMG.activeSelf);
	}

	[Fact]
	public void LevelMapLocksClearsAndBlinksTheHighestOpenLevel()
	{
		PlayerPrefs.SetString("LEVEL2", "true");
		PlayerPrefs.SetString("LEVEL3", "true");
		PlayerPrefs.SetString("LEVEL4", "true");
		LiveMenu menu = Open();
		Assert.True(menu.level1clear.activeSelf && menu.level2clear.activeSelf && menu.level3clear.activeSelf);
		Assert.True(menu.level5lock.activeSelf && menu.level6lock.activeSelf && menu.level7lock.activeSelf);
		Assert.False(menu.level4lock.activeSelf || menu.level4clear.activeSelf || menu.level4hover.activeSelf);
		Assert.True(menu.level4.activeSelf);
		// A wait of 0.3 s is three frames at timeScale 1, and by then the highest open level is
		// expected to show its hover image.
		Host.Wait(0.3f);
		Assert.True(menu.level4hover.activeSelf);
		Assert.False(menu.level4.activeSelf);

		PlayerPrefs.DeleteAll();
		menu = Open();
		Assert.True(menu.practice.activeSelf);
		// With nothing saved no level is open, so practice is the one expected to blink.
		Host.Wait(0.4f);
		Assert.True(menu.practiceHover.activeSelf);
		Assert.False(menu.practice.activeSelf);
	}

	[Fact]
	public void SettingsFanPlaysForwardThenBack()
	{
		string[] clips = { "SettingButton plays SettingAnim", "MoreButton plays MoreAnim", "ShareButton plays ShareAnim", "SoundButton plays SoundAnim", "SoundButtonoff plays SoundAnim", "MusicButton plays MusicAnim", "MusicButtonoff plays MusicAnim" };
		LiveMenu menu = Open();
		Tap(menu, "levelLoad");
		Assert.All(clips, clip => Assert.Contains(clip + " forward", Host.Log));
		// Ten frames let each forward clip finish. Advance raises normalizedTime by 0.1 a frame to
		// 1 and then stops playing it.
		Host.Wait(1f);
		Tap(menu, "levelLoad");
		Assert.All(clips, clip => Assert.Contains(clip + " backward", Host.Log));
	}

	[Fact]
	public void SoundTapFlipsMusicOnAndSwapsItsButtons()
	{
		LiveMenu menu = Open();
		Tap(menu, "sound");
		Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
		// The volume is logged with invariant formatting, so 0.1 prints as "0.1" in any locale.
		Assert.Contains("sound buttonClick at 0.1", Host.Log);
		// Reopening clears the log, which is why the DoesNotContain below sees only the second
		// tap.
		menu = Open();
		Assert.True(menu.SoundButtonoff.activeSelf);
		Assert.False(menu.SoundButton.activeSelf);
		Tap(menu, "sound");
		Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
		Assert.DoesNotContain("sound buttonClick at 0.1", Host.Log);
		Assert.True(menu.SoundButton.activeSelf);
		Assert.False(menu.SoundButtonoff.activeSelf);
	}

	[Fact]
	public void MusicTapFlipsSoundOnAndSwapsItsButtons()
	{
		LiveMenu menu = Open();
		Tap(menu, "music");
		Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
		menu = Open();
		Assert.True(menu.MusicButtonoff.activeSelf);
		Assert.False(menu.MusicButton.activeSelf);
		Tap(menu, "music");
		Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
		Assert.True(menu.MusicButton.activeSelf);
		Assert.False(menu.MusicButtonoff.activeSelf);
	}

	[Fact]
	public void StoryPagesLeadToLevelOneAndAreShownOnce()
	{
		LiveMenu menu = Open();
		Tap(menu, "StoryFunc");
		Assert.True(menu.oneImg.activeSelf && menu.TwoImg.activeSelf && menu.ThreeImg.activeSelf && menu.nextbtn.activeSelf);
		Tap(menu, "next");
		Assert.Contains("TwoImg plays 11Anim1 forward", Host.Log);
		Assert.True(menu.previousbtn.activeSelf);
		Tap(menu, "next");
		Assert.Contains("ThreeImg plays 11Anim1 forward", Host.Log);
		Assert.True(menu.letsAttackAnim.activeSelf);
		Assert.False(menu.nextbtn.activeSelf);
		Tap(menu, "previous");
		Assert.Contains("ThreeImg plays 11Anim1 backward", Host.Log);
		Assert.True(menu.nextbtn.activeSelf);
		Assert.False(menu.letsAttackAnim.activeSelf);
		Tap(menu, "levelLoad1");
		Assert.Equal("han", PlayerPrefs.GetString("pehliBar"));
		Assert.Contains("load scene 1", Host.Log);

		menu = Open();
		Tap(menu, "StoryFunc");
		Assert.Contains("load scene 1", Host.Log);
		Assert.False(menu.oneImg.activeSelf);
	}

	[Fact]
	public void LevelButtonsLoadTheirScenesWithTheBar()
	{
		// Each button name is paired with the scene index it is expected to load.
		foreach (var (method, scene) in new[] { ("levelLoad2", 2), ("levelLoad3", 4), ("levelLoad4", 5), ("levelLoad5", 7), ("levelLoad6", 10), ("levelLoad7", 11), ("goToPractice", 9) })
		{
			LiveMenu menu = Open();
			Store.weaponCount = 3;
			Tap(menu, method);
			Host.Wait(0.4f);
			if (method != "goToPractice")
			{
				Assert.True(menu.loadingImg.activeSelf);
				Assert.Equal(0.51f, menu.LoadingBarFG.transform.localScale.x, 3);
			}
			// A load gains 0.1 progress a frame and is done at 1, so one more second finishes any
			// load started by the tap.
			Host.Wait(1f);
			Assert.Equal(scene, Host.LoadedScene);
			// The count is set to 3 before each tap, and only levelLoad3 is expected to zero it.
			Assert.Equal(method == "levelLoad3" ? 0 : 3, Store.weaponCount);
		}
	}

	[Fact]
	public void StorePausesTheMenuAndLeadsToARunningLevelSelect()
	{
		LiveMenu menu = Open();
		Tap(menu, "playbutton");
		Assert.True(menu.storeGrafix.activeSelf && menu.storeCam.activeSelf);
		// A disabled behaviour is skipped by Host, so it gets no Update or OnGUI until it is
		// enabled again.
		Assert.False(menu.enabled || menu.play.activeSelf);
		Tap(menu, "StoreBtnFunc");
		Assert.True(menu.selectionIMG.activeSelf && menu.enabled && LiveMenu.isLevelSelect);
		Assert.False(menu.storeGrafix.activeSelf || menu.storeCam.activeSelf);
		Escape();
		Assert.False(menu.selectionIMG.activeSelf);
	}

	[Fact]
	public void BackAndEscapeReturnToTheMainMenuButNotFromTheStory()
	{
		LiveMenu.isLevelSelect = true;
		LiveMenu menu = Open();
		Tap(menu, "back");
		Assert.False(menu.selectionIMG.activeSelf || LiveMenu.isLevelSelect);
		LiveMenu.isLevelSelect = true;
		menu = Open();
		Escape();
		Assert.False(menu.selectionIMG.activeSelf || LiveMenu.isLevelSelect);
		// The button is hidden by hand to see whether Escape shows the main menu again.
		menu.MoreButton.SetActive(false);
		Escape();
		Assert.True(menu.MoreButton.activeSelf);
		Tap(menu, "StoryFunc");
		menu.MoreButton.SetActive(false);
		Escape();
		Assert.False(menu.MoreButton.activeSelf);
	}

	[Fact]
	public void QuitPanelHidesTheMenuUntilNoAndYesQuits()
	{
		LiveMenu menu = Open();
		// These are expected to be hidden while the quit panel is open and shown again after "no".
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
	public void MoreGamesOpensTheStorePage()
	{
		Tap(Open(), "moregames");
		// Only the scheme is checked, not the full address.
		Assert.Contains(Host.Log, line => line.StartsWith("open https://"));
	}

	[Fact]
	public void LoadStartsTheActivityIndicator()
	{
		Tap(Open(), "Load");
		// The log line carries the style's enum name, set before the indicator starts.
		Assert.Contains("activity indicator started (Large)", Host.Log);
	}
}
