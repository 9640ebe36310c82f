/*
 * Runs the start screen and then each menu level. The tests check that a new player sees an ad
 * before player select arrives at about 6 s, that a returning player reaches the main menu with a
 * difficulty kept, and that every level opens from its button without printing an exception.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void NewPlayerGetsAnAdThenPlayerSelect ()
	{
		Play play = new Play();
		string run = play.Do("wait 5.9");
		Assert.Matches(Play.AnAd, run);
		Assert.DoesNotContain("level MenuPlayer", run);
		// Player select arrives between 5.9 and 6.1 s, after the ad.
		Assert.Contains("level MenuPlayer", play.Do("wait 0.2"));
		string show = play.Show();
		Assert.Contains("Difficulty=1", show);
		Assert.Contains("FlagAus", show);
		Assert.Contains("Batsman material Batsman_Aus", show);
	}

	[Fact]
	public void ReturningPlayerGetsMainMenuKeepingADifficulty ()
	{
		Play play = new Play("FirstUse=1");
		Assert.Contains("level MenuMain", play.Do("wait 6.1"));
		// With no stored difficulty the returning player gets 2; a stored 1 is kept.
		Assert.Equal(2, PlayerPrefs.GetInt("Difficulty"));
		play = new Play("FirstUse=1", "Difficulty=1");
		Assert.Contains("level MenuMain", play.Do("wait 6.1"));
		Assert.Equal(1, PlayerPrefs.GetInt("Difficulty"));
	}

	[Fact]
	public void EachLevelOpensFromItsButtonAndPlays ()
	{
		string[] buttons = { "PlayHit", "ButtonPlayer", "TrainButton", "ButtonMissions", "ButtonTutorial", "ButtonDifficult" };
		string[] levels = { "Main", "MenuPlayer", "Training", "MenuMissions", "TutorialA", "Difficulty" };
		for (int i = 0; i < buttons.Length; i++)
		{
			Play play = new Play("FirstUse=1");
			string run = play.Do("wait 6.1", "tap " + buttons[i], "wait 10");
			Assert.Contains("level " + levels[i], run);
			// Ten seconds of play in each level must print no exception.
			Assert.DoesNotContain("exception", run);
		}
		Play match = Play.Match();
		string outRun = match.Do("collide Stumps", "wait 0.6", "wait 10");
		Assert.Contains("level Out", outRun);
		Assert.DoesNotContain("exception", outRun);
	}
}
