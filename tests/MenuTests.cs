/*
 * Covers the menu levels: main, player select, missions and difficulty. Each test starts a fresh
 * Play with chosen prefs, opens a level, taps named buttons and checks the printed level loads,
 * shown GUI textures, kit materials and the prefs or MenuMenu statics left behind.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void MainMenuShowsThePlayerAndOpensEachLevel ()
	{
		Play play = new Play("FirstUse=1", "Difficulty=1", "PlayerName=Ricky", "TopScore=42", "CountryID=3", "mission6Complete=1");
		play.Open("MenuMain");
		string show = play.Show();
		Assert.Contains("TitleName: EASY", show);
		Assert.Contains("MenuTopScore: Batter: Ricky     Top Score: 42", show);
		Assert.Contains("Batsman material Batsman_Ind", show);
		// A trophy shows for each completed mission, here the sixth only.
		Assert.True(play.Shown("Trophy6"));
		Assert.False(play.Shown("Trophy7"));
		Assert.Contains("level Main", play.Do("tap PlayHit2"));
		play.Open("MenuMain");
		Assert.Contains("level Training", play.Do("tap TrainButton"));
		Assert.False(TutorialA.TutorialMode);
		// Training leaves tutorial mode off with TutLevel 100, and the tutorial button sets
		// TutLevel 0.
		Assert.Equal(100, TutorialA.TutLevel);
		play.Open("MenuMain");
		Assert.Contains("level TutorialA", play.Do("tap ButtonTutorial"));
		Assert.Equal(0, TutorialA.TutLevel);
		play.Open("MenuMain");
		Assert.Contains("quit", play.Do("key escape"));
	}

	[Fact]
	public void SettingsToggleAndSurviveARestart ()
	{
		string file = Path.GetTempFileName();
		File.WriteAllText(file, "FirstUse=1\n");
		Play play = new Play();
		// The host is restarted on a temporary prefs file, and the two toggles must still be set
		// after a second restart from it. The 6.1 s waits pass the start screen to the main menu.
		Program.Start(file);
		play.Do("wait 6.1", "tap ControlsButton", "tap GraphicsButton");
		Program.Start(file);
		string show = play.Do("wait 6.1", "show");
		// The file is deleted before any assert can fail, so it is not left behind.
		File.Delete(file);
		Assert.Contains("ControlsButtonText: BUTTON", show);
		Assert.Contains("GraphicsText: LOW GRAPHICS", show);
		Assert.Equal(1, MenuMenu.controlTypeInt);
		Assert.Equal(1, MenuMenu.graphicsInt);
		play.Do("tap ControlsButton", "tap GraphicsButton");
		Assert.Contains("ControlsButtonText: SWIPE", play.Show());
		Assert.Equal(0, PlayerPrefs.GetInt("ControlType"));
		Assert.Equal(0, MenuMenu.graphicsInt);
	}

	[Fact]
	public void PlayerSelectStepsThroughCountriesAndWraps ()
	{
		Play play = new Play("FirstUse=1");
		play.Open("MenuPlayer");
		// From country 0, up steps to 1 and picks a random name from that country's list.
		play.Do("tap ButtonUp");
		Assert.True(play.Shown("FlagBan"));
		Assert.Equal(1, PlayerPrefs.GetInt("CountryID"));
		Assert.Contains("RandomName: " + PlayerPrefs.GetString("PlayerName"), play.Show());
		Assert.Contains(PlayerPrefs.GetString("PlayerName"), "Sumon Shakib Abdur Hasan Maruf Seaam Arif Mishkat Nasir Tamim");
		// Two steps down from 1 go past 0 and wrap to the last country.
		play.Do("tap ButtonDown", "tap ButtonDown");
		Assert.True(play.Shown("FlagWI"));
		Assert.Contains("Batsman material Batsman_WI", play.Show());
		// Choose New draws another name from the current country's list.
		play.Do("tap ButtonChooseNew");
		Assert.Contains(PlayerPrefs.GetString("PlayerName"), "Chris Darren Dwayne Fidel Devon Nikita Lendi Chathura Ajay Brian");
		Assert.Contains("level MenuMain", play.Do("tap ButtonBack"));
		play.Open("MenuPlayer");
		Assert.Contains("level Main", play.Do("tap ButtonPlay"));
	}

	[Fact]
	public void CountriesStayLockedUntilTheirMission ()
	{
		int[] countries = { 2, 4, 5, 6, 7 };
		// Countries 2, 4, 5, 6 and 7 unlock with missions 4, 5, 3, 1 and 2. While locked, Play and
		// Back load nothing.
		int[] missions = { 4, 5, 3, 1, 2 };
		for (int i = 0; i < countries.Length; i++)
		{
			Play play = new Play("FirstUse=1", "CountryID=" + countries[i]);
			play.Open("MenuPlayer");
			string show = play.Show();
			Assert.Contains("RandomName: LOCKED", show);
			Assert.Contains("Batsman material Batsman_Null", show);
			Assert.True(play.Shown("PadlockSetup"));
			Assert.DoesNotContain("level", play.Do("tap ButtonPlay", "tap ButtonBack"));
			play = new Play("FirstUse=1", "CountryID=" + countries[i], "mission" + missions[i] + "Complete=1");
			play.Open("MenuPlayer");
			Assert.False(play.Shown("PadlockSetup"));
			Assert.DoesNotContain("LOCKED", play.Show());
		}
	}

	[Fact]
	public void FirstTimePlayerGoesToTheTutorialAndCannotGoBack ()
	{
		Play play = new Play();
		play.Open("MenuPlayer");
		// A new player can neither go back nor open Test, and Play leads to the tutorial.
		Assert.DoesNotContain("level", play.Do("tap ButtonBack", "tap Test"));
		Assert.Contains("level TutorialA", play.Do("tap ButtonPlay"));
	}

	[Fact]
	public void TestKitSwitchesOnceUnlockedElseOpensMissions ()
	{
		Play play = new Play("FirstUse=1", "TestActive=1", "CountryID=1");
		play.Open("MenuPlayer");
		play.Do("tap Test");
		Assert.Equal(1, PlayerPrefs.GetInt("TestMode"));
		Assert.True(play.Shown("TestA"));
		Assert.Contains("Batsman material Batsman_TestBrown", play.Show());
		// With the test kit on, country 1 down to 0 shows the white kit, and eight steps up reach
		// 8 and the black kit.
		play.Do("tap ButtonDown");
		Assert.Contains("Batsman material Batsman_TestWhite", play.Show());
		play.Do("tap ButtonUp", "tap ButtonUp", "tap ButtonUp", "tap ButtonUp", "tap ButtonUp", "tap ButtonUp", "tap ButtonUp", "tap ButtonUp");
		Assert.Contains("Batsman material Batsman_TestBlack", play.Show());
		play.Do("tap Test");
		Assert.Equal(0, PlayerPrefs.GetInt("TestMode"));
		Assert.False(play.Shown("TestA"));
		play = new Play("FirstUse=1");
		play.Open("MenuPlayer");
		// Without TestActive, Test opens the missions menu instead of switching kits.
		Assert.Contains("level MenuMissions", play.Do("tap Test"));
	}

	[Fact]
	public void MissionsMenuPagesTicksAndButtons ()
	{
		Play play = new Play("FirstUse=1", "mission2Complete=1", "mission7Complete=1");
		play.Open("MenuMissions");
		Assert.True(play.Shown("MenuMission1") && play.Shown("MenuMission5") && play.Shown("MenuTick2"));
		// The first page shows missions 1 to 5 with ticks for those complete; Down shows 6 to 10.
		Assert.False(play.Shown("MenuMission6") || play.Shown("MenuTick1") || play.Shown("MenuTick7"));
		play.Do("tap ButtonDown");
		Assert.True(play.Shown("MenuMission6") && play.Shown("MenuMission10") && play.Shown("MenuTick7"));
		Assert.False(play.Shown("MenuMission1") || play.Shown("MenuTick2"));
		play.Do("tap ButtonUp");
		Assert.True(play.Shown("MenuMission1"));
		Assert.Contains("url http://www.facebook.com/ExampleGamePage", play.Do("tap FacebookButton"));
		// The Facebook button opens the page and sets TestActive.
		Assert.Equal(1, PlayerPrefs.GetInt("TestActive"));
		Assert.Contains("level Main", play.Do("tap ButtonPlay"));
		play.Open("MenuMissions");
		Assert.Contains("level MenuMain", play.Do("tap ButtonBack"));
	}

	[Fact]
	public void DifficultyChangeResetsProgressAndSameKeepsIt ()
	{
		Play play = new Play("FirstUse=1", "Difficulty=2", "TopScore=80", "mission1Complete=1", "mission10Complete=1");
		play.Open("Difficulty");
		// Only the last choice counts: Easy then Hard, the same difficulty as before, keeps the
		// top score and goes back to the main menu.
		Assert.Contains("level MenuMain", play.Do("tap ButtonEasy", "tap ButtonHard", "tap ButtonConfirm"));
		Assert.Equal(80, PlayerPrefs.GetInt("TopScore"));
		play.Open("Difficulty");
		// A real change resets the top score and the missions and goes to player select.
		Assert.Contains("level MenuPlayer", play.Do("tap ButtonEasy", "tap ButtonConfirm"));
		Assert.Equal(1, PlayerPrefs.GetInt("Difficulty"));
		Assert.Equal(0, PlayerPrefs.GetInt("TopScore"));
		Assert.Equal(0, PlayerPrefs.GetInt("mission1Complete"));
		Assert.Equal(0, PlayerPrefs.GetInt("mission10Complete"));
		play.Open("Difficulty");
		Assert.Contains("level MenuMain", play.Do("tap GUIQuit"));
	}
}
