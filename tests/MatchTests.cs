/*
 * Exercises the match scene and the Out screen through Play, which drives the game by text
 * commands and returns what it printed. Most tests begin with Play.Match at the first release.
 * Deliver then overwrites Bowler's static fields, and Shot times a gesture at a chosen delta after
 * GameControl.releaseTime. The tests assert on printed animations, sounds, levels and GUI text,
 * and on static counters such as Timing.scoreCurrent, Mistakes.mistakes and GameControl fields.
 * Several tests skip play and set these statics directly, then let one short wait or one Show run
 * the scripts that read them.
 */
using UnityEngine;
using Xunit;

public class MatchTests
{
	// Fixes the delivery just released: its length and line (with the shots that suit them, as Bowler's
	// table has it) and speed 20, so that Timing's windows fall at delta 0.4, 0.45, 0.5, 0.55, 0.6, 0.7, 0.8 s.
	static void Deliver (int length, int line)
	{
		Bowler.lengthIndex = length;
		Bowler.lineIndex = line;
		Bowler.ballSpeed = 20;
		Bowler.straightDriveOn = length < 2 && line == 0;
		Bowler.defendOnStraight = length < 2 && line == 0;
		Bowler.coverDriveOn = length < 2 && line == 1;
		Bowler.defendOnCover = length < 2 && line == 1;
		Bowler.pullOn = length == 2 && line == 0;
		Bowler.cutOn = length == 2 && line > 0;
		Bowler.evadeOn = length == 2;
	}

	static string Shot (Play play, int length, int line, string command, float delta)
	{
		// Deliver runs after the release has already been printed, so it changes the ball in
		// flight before the shot is judged against it.
		Deliver(length, line);
		return play.Shot(command, GameControl.releaseTime, delta);
	}

	static void NextBall (Play play)
	{
		// Each release prints a "Line Index" line, so waiting for it (at most 7 s, or the assert
		// in Until fails) lands just after the next ball is bowled.
		play.Until("Line Index", 7);
	}

	[Fact]
	public void ReadyScreenThenTheOverStartsAndTheBallIsReleased ()
	{
		Play play = new Play("FirstUse=1", "PlayerName=Ricky");
		play.Open("Main");
		string show = play.Show();
		Assert.Contains("GUIReadyScreenBowlerName: Chuck Eager", show);
		Assert.Contains("GUIReadyScreenBowlerType: Medium Pace", show);
		Assert.Contains("GUIReadyScreenOver: Over 0.0", show);
		Assert.Contains("GUIReadyScreenStrike: 0.0%", show);
		Assert.Contains("MistakesValue: 0.0%", show);
		Assert.Contains("GUIReadyScreenTotal: 0", show);
		// A tap straight after the level opens does not bowl; only the tap after another second
		// does.
		Assert.DoesNotContain("anim Bowler Bowl", play.Do("tap GUIReadyScreen"));
		Assert.Contains("anim Bowler Bowl", play.Do("wait 1", "tap GUIReadyScreen"));
		float tapped = Time.time;
		string run = play.Until("Line Index", 4);
		// The release comes about 3 s after the bowling tap, within ±0.05 s, which spans a few
		// 0.02 s steps either way.
		Assert.InRange(GameControl.releaseTime - tapped, 2.95f, 3.05f);
		Assert.Contains("sound AudioBowl", run);
		Assert.Contains("Line Index: " + Bowler.lineIndex + "\t\tLength Index: " + Bowler.lengthIndex + "\t\tSpeed Index: " + Bowler.speedIndex, run);
		// The speed readout is not up at the release, only a second later.
		Assert.DoesNotContain("GUISpeed", play.Do("show"));
		show = play.Do("wait 1", "show");
		int kph = int.Parse(System.Text.RegularExpressions.Regex.Match(show, "GUISpeed: ([0-9]+)kph").Groups[1].Value);
		// For ballSpeed 20 the readout must lie between 110 and 119 kph.
		Assert.InRange(kph, 3 * Bowler.ballSpeed + 50, 3 * Bowler.ballSpeed + 59);
		Assert.Contains("GUIScore: Over 0.0      Ricky   0*", show);
	}

	[Fact]
	public void MarkerKitMaterialsAndCrowdFollowThePrefs ()
	{
		// Graphics=1 is expected to hide the crowd, and TestMode=1 with CountryID=8 selects the
		// black test kit.
		Play play = Play.Match("Difficulty=1", "TestMode=1", "CountryID=8", "Graphics=1");
		string[] markers = { "marker_full", "marker_good", "marker_short" };
		string show = play.Show();
		Assert.Contains("Batsman material Batsman_TestBlack", show);
		Assert.Contains("BowlerRenderer material Bowler1Test", show);
		Assert.Contains("SightScreen material matScreenTest", show);
		Assert.Contains("Ball material matBallTest", show);
		Assert.False(GameObject.FindWithTag("Crowd").active);
		string run = play.Until("Line Index", 7);
		// The marker animation is named by lengthIndex, so this indexes 0 to 2 only. It is seen on
		// Difficulty 1 and not on Difficulty 2.
		Assert.Contains("anim Marker " + markers[Bowler.lengthIndex], run);
		play = Play.Match("Difficulty=2", "CountryID=3");
		Assert.DoesNotContain("anim Marker", play.Until("Line Index", 7));
		show = play.Show();
		Assert.Contains("Batsman material Batsman_Ind", show);
		Assert.Contains("Ball material matBallODI", show);
		Assert.True(GameObject.FindWithTag("Crowd").active);
	}

	[Fact]
	public void WellTimedPullOfABouncerScoresSix ()
	{
		Play play = Play.Match();
		string run = Shot(play, 2, 0, "swipe left", 0.52f);
		Assert.Contains("anim Batter Pull", run);
		run = play.Do("wait 0.6");
		Assert.Contains("sound AudioBatPerfectTiming", run);
		Assert.Contains("anim GUISix zoom_text", run);
		Assert.Contains("GUITiming: Excellent", play.Show());
		Assert.True(play.Shown("GUISix"));
		Assert.Equal(6, Timing.scoreCurrent);
		// After the six, the first bowler's aggression reads 3.
		Assert.Equal(3, Bowler.bowlerAggressA);
		NextBall(play);
		// At 0.48 s, in the Early Good window, the pull still goes for six but plays the
		// good-timing sound instead of the perfect one.
		Shot(play, 2, 0, "swipe left", 0.48f);
		run = play.Do("wait 0.6");
		Assert.Contains("sound AudioBatGoodTiming", run);
		Assert.Contains("anim GUISix zoom_text", run);
	}

	[Fact]
	public void GetTimingWindows ()
	{
		Play.Match();
		float[] deltas = { 0.3f, 0.42f, 0.48f, 0.52f, 0.58f, 0.66f, 0.74f };
		string[] texts = { "Very Early", "Early", "Early Good", "Excellent", "Good Late", "Late", "Very Late" };
		// The timing index skips 1: the Very Early delta 0.3 gives 0, and Early at 0.42 gives 2.
		// The defend timing matches it window for window.
		int[] timings = { 0, 2, 3, 4, 5, 6, 7 };
		int[] defendTimings = { 0, 2, 3, 4, 5, 6, 7 };
		Bowler.ballSpeed = 20;
		for (int i = 0; i < deltas.Length; i++)
		{
			Timing.delta = deltas[i];
			Timing.GetTiming();
			Assert.Equal(texts[i], Timing.GUITiming.text);
			Assert.Equal(timings[i], Timing.timing);
			Assert.Equal(defendTimings[i], Timing.defendTiming);
		}
		// A delta past the last window (0.8 s at speed 20) makes GetTiming return 0 and reset the
		// timing to 0.
		Timing.delta = 0.9f;
		Assert.Equal(0f, Timing.GetTiming());
		Assert.Equal(0, Timing.timing);
		// A faster ball moves the windows earlier: at speed 25 the delta 0.42, Early at speed 20,
		// reads Excellent.
		Bowler.ballSpeed = 25;
		Timing.delta = 0.42f;
		Timing.GetTiming();
		Assert.Equal("Excellent", Timing.GUITiming.text);
	}

	[Fact]
	public void ShotsFollowTheGestureTheLineAndTheLength ()
	{
		Play play = Play.Match();
		Assert.Contains("anim Batter DriveStraight", Shot(play, 0, 0, "swipe up", 0.52f));
		// Once a shot is played, a further tap in the same delivery starts no batter animation.
		Assert.DoesNotContain("anim Batter", play.Do("tap"));
		Assert.Equal(3, Bowler.bowlerAggressA);
		NextBall(play);
		Assert.Contains("anim Batter DriveCover", Shot(play, 1, 1, "swipe up", 0.58f));
		// The cover drive at 0.58 s is Good Late, and the aggression then reads 4, one more than
		// after the straight drive.
		Assert.Equal(4, Bowler.bowlerAggressA);
		NextBall(play);
		Assert.Contains("anim Batter Leave", Shot(play, 1, 1, "swipe down", 0.52f));
		NextBall(play);
		// A down swipe leaves a pitched-up wide ball but evades a bouncer.
		Assert.Contains("anim Batter Evade", Shot(play, 2, 1, "swipe down", 0.52f));
		NextBall(play);
		Assert.Contains("anim Batter Defend", Shot(play, 0, 0, "tap", 0.52f));
		play.Do("wait 0.3");
		// After a defended ball and 0.3 s, the aggression is back to 3.
		Assert.Equal(3, Bowler.bowlerAggressA);
		NextBall(play);
		Assert.Contains("anim Batter DefendCover", Shot(play, 0, 1, "tap", 0.52f));
	}

	[Fact]
	public void CutScoresFourWhenExcellentTwoWhenGoodLateOrLate ()
	{
		Play play = Play.Match();
		float[] deltas = { 0.52f, 0.58f, 0.66f, 0.42f };
		int[] runs = { 4, 2, 2, 0 };
		for (int i = 0; i < deltas.Length; i++)
		{
			if (i > 0) NextBall(play);
			// Runs are measured as a difference, so each ball's score is checked apart from those
			// before it.
			int before = Timing.scoreCurrent;
			Assert.Contains("anim Batter Cut", Shot(play, 2, 1, "swipe right", deltas[i]));
			// The 1.1 s wait lets the runs from the cut reach the score before the next ball is
			// awaited. Early at 0.42 s scores nothing.
			play.Do("wait 1.1");
			Assert.Equal(runs[i], Timing.scoreCurrent - before);
		}
	}

	[Fact]
	public void ButtonControlsPlayTheShotsAndSwipesDoNot ()
	{
		Play play = Play.Match("ControlType=1");
		Assert.True(play.Shown("ControlUp") && play.Shown("ControlDefend"));
		// With button controls a swipe plays no shot, even on a bouncer timed for the pull.
		Assert.DoesNotContain("anim Batter", Shot(play, 2, 0, "swipe left", 0.5f));
		// The button tap comes with no further wait, still inside the same delivery, and plays the
		// pull.
		Assert.Contains("anim Batter Pull", play.Do("tap ControlLeft"));
		NextBall(play);
		Assert.Contains("anim Batter DriveStraight", Shot(play, 0, 0, "tap ControlUp", 0.52f));
		NextBall(play);
		Assert.Contains("anim Batter Cut", Shot(play, 2, 1, "tap ControlRight", 0.52f));
		NextBall(play);
		Assert.Contains("anim Batter Leave", Shot(play, 0, 1, "tap ControlDown", 0.52f));
		NextBall(play);
		Assert.Contains("anim Batter DefendCover", Shot(play, 0, 1, "tap ControlDefend", 0.52f));
		play = Play.Match();
		// With the default control type the buttons are hidden.
		Assert.False(play.Shown("ControlUp") || play.Shown("ControlDefend"));
	}

	[Fact]
	public void RunZonesJoinTheScoreAtTheEndOfTheDelivery ()
	{
		Play play = Play.Match();
		// Four run zones are triggered in one delivery, but the score only changes when the next
		// ball is bowled. It then grows by 4, the highest zone, not by 1+2+3+4.
		play.Do("trigger OneRun", "trigger TwoRuns", "trigger ThreeRuns", "trigger FourRuns");
		Assert.Equal(0, Timing.scoreCurrent);
		string run = play.Until("anim Bowler Bowl", 7);
		Assert.Contains("anim GUIFour zoom_text", run);
		Assert.Contains("sound AudioApplauseMedium", run);
		Assert.True(play.Shown("GUIFour"));
		Assert.Equal(4, Timing.scoreCurrent);
		Assert.Equal(4, GameControl.overScore);
	}

	[Fact]
	public void ZoneCountsPickTheGraphicAndSixesCount ()
	{
		Play play = Play.Match();
		string[] zones = { "OneRun", "TwoRuns", "ThreeRuns", "FourRuns", "FiveRuns", "SixRuns" };
		// Each ball triggers the first one, two or six zones, and the graphic follows the highest
		// zone. The totals are 1 + 2 + 6 = 9 runs and one six counted towards the missions.
		int[] counts = { 1, 2, 6 };
		string[] graphics = { "GUIOne", "GUITwo", "GUISix" };
		// The empty first entry puts no sound check on a single, since any text contains the empty
		// string.
		string[] sounds = { "", "sound AudioApplauseSmall", "sound AudioApplauseLarge" };
		for (int i = 0; i < counts.Length; i++)
		{
			if (i > 0) NextBall(play);
			for (int z = 0; z < counts[i]; z++) play.Do("trigger " + zones[z]);
			string run = play.Until("anim Bowler Bowl", 7);
			Assert.Contains("anim " + graphics[i] + " zoom_text", run);
			Assert.Contains(sounds[i], run);
		}
		Assert.Equal(9, Timing.scoreCurrent);
		Assert.Equal(1, GameControl.missionSixes);
	}

	[Fact]
	public void BowledOpensOutHalfASecondLater ()
	{
		Play play = Play.Match();
		// Hitting the stumps plays the stumps sound at once and counts one mistake.
		Assert.Contains("sound AudioStumps", play.Do("collide Stumps"));
		Assert.Equal(1, Mistakes.mistakes);
		// Out loads between 0.46 and 0.52 s after the stumps are hit.
		Assert.DoesNotContain("level Out", play.Do("wait 0.46"));
		Assert.Contains("level Out", play.Do("wait 0.06"));
	}

	[Fact]
	public void LatePullAndNickedCoverDriveAreOut ()
	{
		Play play = Play.Match();
		// A pull in the Late window, 0.66 s, is out within the 0.6 s wait.
		Shot(play, 2, 0, "swipe left", 0.66f);
		Assert.Contains("level Out", play.Do("wait 0.6"));
		play = Play.Match();
		string run = "";
		// Late cover drives are repeated, for up to 20 balls, until one ends in Out. Timing.nick
		// reads 1 on that ball.
		for (int i = 0; i < 20 && !run.Contains("level Out"); i++)
		{
			if (i > 0) NextBall(play);
			Shot(play, 0, 1, "swipe up", 0.66f);
			run = play.Do("wait 0.6");
		}
		Assert.Contains("level Out", run);
		Assert.Equal(1, Timing.nick);
	}

	[Fact]
	public void UnevadedBouncersHitTheHelmetAndTheFourthRetiresHim ()
	{
		Play play = Play.Match();
		// A bouncer that reaches the batter with no evade plays the helmet hit and counts it in
		// GameControl.batterHit.
		Deliver(2, 0);
		string run = play.Do("trigger Batter");
		Assert.Contains("anim Batter HitHead", run);
		Assert.Contains("sound AudioHelmetHit", run);
		Assert.Equal(1, GameControl.batterHit);
		NextBall(play);
		Shot(play, 2, 0, "swipe down", 0.4f);
		// An evade swipe at 0.4 s, before the ball arrives, stops the helmet hit.
		Assert.DoesNotContain("HitHead", play.Do("trigger Batter"));
		NextBall(play);
		Deliver(1, 0);
		// A length-1 ball reaching the batter is no helmet hit.
		Assert.DoesNotContain("HitHead", play.Do("trigger Batter"));
		// Three earlier hits are set directly, so the next unevaded bouncer is the fourth. It
		// retires the batter, loads Out and sets the Retired Hurt tip.
		GameControl.batterHit = 3;
		NextBall(play);
		Deliver(2, 0);
		play.Do("trigger Batter");
		Assert.Contains("level Out", play.Do("wait 0.6"));
		Assert.Contains("Tips: Retired Hurt.", play.Show());
	}

	[Fact]
	public void MistakesAndStrikeRateShowOnTheReadyScreen ()
	{
		Play play = Play.Match();
		// A left swipe on a straight pitched-up ball, with pullOn off, counts as a mistake.
		Shot(play, 0, 0, "swipe left", 0.52f);
		Assert.Equal(1, Mistakes.mistakes);
		NextBall(play);
		Deliver(2, 0);
		// A bouncer hitting the helmet counts as the second mistake.
		play.Do("trigger Batter");
		Assert.Equal(2, Mistakes.mistakes);
		NextBall(play);
		Shot(play, 2, 0, "swipe left", 0.52f);
		play.Do("wait 1");
		string show = play.Show();
		// The ready screen shows both rates to one decimal place, after a pulled six on the third
		// ball.
		Assert.Contains("GUIReadyScreenStrike: 200.0%", show);
		Assert.Contains("MistakesValue: 50.0%", show);
	}

	[Fact]
	public void AfterSixBallsTheNextBowlerComesOnAndAnAdShows ()
	{
		Play play = Play.Match();
		// Ten runs are set into the over score before the over runs out; the next ready screen
		// must show it back at 0.
		GameControl.overScore = 10;
		string run = play.Until("anim ReadyGameObject ready_in", 40);
		Assert.Matches(Play.AnAd, run);
		string show = play.Show();
		Assert.Contains("GUIReadyScreenBowlerName: Dayle Swift", show);
		Assert.Contains("GUIReadyScreenOver: Over 1.0", show);
		// Each bowler has his own photo and speed indicator; only the incoming bowler's are shown.
		Assert.True(play.Shown("PhotoBowler2") && play.Shown("BowlerSpeedIndicator2"));
		Assert.False(play.Shown("PhotoBowler1") || play.Shown("BowlerSpeedIndicator"));
		Assert.Equal(0, GameControl.overScore);
		// Two more overs bring on the third bowler and then the first again, so the bowlers rotate
		// in threes.
		string[] next = { "Bruce Clever", "Chuck Eager" };
		for (int i = 0; i < next.Length; i++)
		{
			play.Do("tap GUIReadyScreen");
			play.Until("anim ReadyGameObject ready_in", 40);
			Assert.Contains("GUIReadyScreenBowlerName: " + next[i], play.Show());
		}
		Assert.True(play.Shown("PhotoBowler1"));
	}

	[Fact]
	public void APullForSixCompletesMissionTwo ()
	{
		Play play = Play.Match();
		string run = Shot(play, 2, 0, "swipe left", 0.52f);
		Assert.Contains("anim Missions", run);
		Assert.Contains("sound AudioMission", run);
		// The pulled six completes mission 2 during the shot itself, with its sound and animation,
		// and shows that mission's graphic and no other.
		Assert.Equal(1, PlayerPrefs.GetInt("mission2Complete"));
		Assert.True(play.Shown("Mission2"));
		Assert.False(play.Shown("Mission3"));
	}

	[Fact]
	public void TheTenMissionConditions ()
	{
		Play play = new Play("FirstUse=1");
		play.Open("Main");
		// mission, count of balls, mistakes, sixes, over's score, score, pull played well; then whether it passes
		int[,] cases = {
			{ 1, 20, 0, 0, 0, 0, 0, 1 }, { 1, 20, 1, 0, 0, 0, 0, 0 }, { 2, 1, 0, 0, 0, 0, 1, 1 },
			{ 3, 1, 0, 2, 0, 0, 0, 1 }, { 4, 19, 0, 0, 0, 30, 0, 1 }, { 4, 20, 0, 0, 0, 30, 0, 0 },
			{ 5, 1, 0, 0, 25, 0, 0, 1 }, { 6, 40, 0, 0, 0, 50, 0, 1 }, { 7, 25, 0, 0, 0, 50, 0, 1 },
			{ 7, 26, 0, 0, 0, 50, 0, 0 }, { 8, 60, 0, 0, 0, 100, 0, 1 }, { 9, 49, 0, 0, 0, 100, 0, 1 },
			{ 9, 50, 0, 0, 0, 100, 0, 0 }, { 10, 60, 0, 0, 0, 100, 0, 1 }, { 10, 60, 0, 0, 0, 101, 0, 1 },
		};
		for (int i = 0; i < cases.GetLength(0); i++)
		{
			int n = cases[i, 0];
			// Every mission except the one under test is marked complete, so only that one can
			// pass and play its animation.
			for (int m = 1; m <= 10; m++) PlayerPrefs.SetInt("mission" + m + "Complete", m == n ? 0 : 1);
			// missionPassed is cleared for each case, so a pass in the previous row cannot count
			// for this one.
			Missions.missionPassed = false;
			GameControl.countTotal = cases[i, 1];
			Mistakes.mistakes = cases[i, 2];
			GameControl.missionSixes = cases[i, 3];
			GameControl.overScore = cases[i, 4];
			Timing.scoreCurrent = cases[i, 5];
			Bowler.pullOn = cases[i, 6] == 1;
			BasicTap.pullPlayed = cases[i, 6] == 1;
			// Timing 4 is the Excellent index, which together with pullOn and pullPlayed makes the
			// pull count as well played for mission 2.
			Timing.timing = 4;
			// One 0.02 s step lets the mission check run on the values just set.
			string run = play.Do("wait 0.02");
			Assert.Equal(cases[i, 7], PlayerPrefs.GetInt("mission" + n + "Complete"));
			Assert.Equal(cases[i, 7] == 1, run.Contains("anim Missions"));
			Assert.Equal(cases[i, 7] == 1, run.Contains("sound AudioMission"));
			if (cases[i, 7] == 1) Assert.True(play.Shown("Mission" + n));
		}
		// The last row completes mission 10 with all the others already set complete, so the Norms
		// text is absent until ResetMissions is tapped.
		Assert.DoesNotContain("Norms:", play.Show());
		play.Do("tap ResetMissions");
		Assert.Contains("Norms:", play.Show());
	}

	[Fact]
	public void ResetPausesAndResumesRepeatRestartsQuitLeaves ()
	{
		Play play = Play.Match();
		// The first Reset tap pauses: game time stands still through a 1 s wait, and Repeat and
		// Quit appear.
		play.Do("tap Reset");
		float paused = Time.time;
		play.Do("wait 1");
		Assert.Equal(paused, Time.time);
		Assert.True(play.Shown("GUIRepeat") && play.Shown("GUIQuit"));
		// A second Reset resumes play and hides both buttons again.
		play.Do("tap Reset", "wait 1");
		Assert.True(Time.time > paused);
		Assert.False(play.Shown("GUIRepeat") || play.Shown("GUIQuit"));
		// Repeat and Quit both reload a level with the time scale back at 1, so the next level
		// does not start paused.
		Assert.Contains("level Main", play.Do("tap Reset", "tap GUIRepeat"));
		Assert.Equal(1f, Time.timeScale);
		play.Do("tap Reset");
		Assert.Equal(0f, Time.timeScale);
		Assert.Contains("level MenuMain", play.Do("tap GUIQuit"));
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void InningsSummaryShowsTheFiguresAndSavesATopScore ()
	{
		Play play = new Play("FirstUse=1", "TopScore=30");
		// Two overs and three balls show as "Over 2.3".
		GameControl.countOvers = 2;
		GameControl.countBalls = 3;
		GameControl.strikeRateValue = 120;
		// A mistakes value of 130 is shown as 100%.
		GameControl.mistakesValue = 130;
		GameControl.batterHit = 0;
		Timing.scoreCurrent = 45;
		// Opening Out shows an ad.
		Assert.Matches(Play.AnAd, play.Open("Out"));
		string show = play.Show();
		Assert.Contains("GUIReadyScreenOver: Over 2.3", show);
		Assert.Contains("GUIReadyScreenStrike: 120.0%", show);
		Assert.Contains("MistakesValue: 100%", show);
		Assert.Contains("GUIReadyScreenTotal: 45", show);
		Assert.Contains("Tips: The tutorial can help you", show);
		// The 45 runs beat the stored top score of 30 and replace it.
		Assert.Equal(45, PlayerPrefs.GetInt("TopScore"));
		Assert.Contains("level Main", play.Do("tap GUIRepeat"));
		play.Open("Out");
		Assert.Contains("level MenuMain", play.Do("tap GUIQuit"));
	}

	[Fact]
	public void OutTipsFollowScoreStrikeRateMistakesAndRetirement ()
	{
		// The stored top score of 500 stays above every score in the table.
		Play play = new Play("FirstUse=1", "TopScore=500");
		play.Open("Out");
		// score, strike rate, mistakes %, head hits; then the tip's start
		object[,] cases = {
			{ 0, 0f, 0f, 4, "Retired Hurt." }, { 0, 0f, 0f, 0, "Gone for a Duck!" }, { 50, 0f, 0f, 0, "Unlucky!" },
			{ 99, 0f, 0f, 0, "Unlucky!" }, { 30, 0f, 50f, 0, "The tutorial can help" }, { 95, 0f, 0f, 0, "Stay positive" },
			{ 200, 0f, 0f, 0, "Double century!" }, { 100, 100f, 25f, 0, "Century! Amazing" }, { 100, 100f, 30f, 0, "An edge of your seat 100!" },
			{ 100, 90f, 25f, 0, "A very patient century!" }, { 100, 90f, 30f, 0, "100 Runs!" }, { 60, 150f, 10f, 0, "Blistering 50." },
			{ 60, 150f, 30f, 0, "Quick 50" }, { 60, 140f, 10f, 0, "Solid 50" }, { 60, 140f, 30f, 0, "50 Runs." },
			{ 20, 150f, 10f, 0, "Excellent start." }, { 20, 150f, 30f, 0, "Always safer" }, { 20, 140f, 10f, 0, "Solid start." },
			{ 20, 140f, 30f, 0, "Watch the ball" }, { 15, 0f, 0f, 0, "Tip: Duck under bouncers" }, { 5, 0f, 0f, 0, "Keep at it" },
		};
		// Each row sets the statics and reads the tip on the next Show. Four head hits give
		// Retired Hurt even at 0 runs. A century with a 100 strike rate reads Amazing at 25%
		// mistakes and edge-of-your-seat at 30%, and patient at a 90 strike rate.
		for (int i = 0; i < cases.GetLength(0); i++)
		{
			Timing.scoreCurrent = (int)cases[i, 0];
			GameControl.strikeRateValue = (float)cases[i, 1];
			GameControl.mistakesValue = (float)cases[i, 2];
			GameControl.batterHit = (int)cases[i, 3];
			Assert.Contains("Tips: " + cases[i, 4], play.Show());
		}
	}

	[Fact]
	public void BowlerLengthsAndSpeedsByBowlerAndAggression ()
	{
		// bowler (0 A, 1 B, 2 C), aggression, ball speed, length asked; speeds, lengths, length given
		object[,] cases = {
			{ 0, 0, 22f, 2, new int[] { 22, 22, 22 }, new float[] { 0.045f, 0.06f, 0.3f }, 1 },
			{ 0, 6, 22f, 2, new int[] { 22, 23, 24 }, new float[] { 0.05f, 0.07f, 0.3f }, 2 },
			{ 1, 5, 22f, 1, new int[] { 23, 23, 23 }, new float[] { 0.06f, 0.07f, 0.3f }, 1 },
			{ 1, 6, 22f, 1, new int[] { 23, 24, 25 }, new float[] { 0.09f, 0.1f, 0.3f }, 2 },
			{ 2, 0, 22f, 2, new int[] { 23, 24, 24 }, new float[] { 0.08f, 0.09f, 0.3f }, 1 },
			{ 2, 6, 24f, 1, new int[] { 19, 24, 24 }, new float[] { 0.13f, 0.14f, 0.3f }, 2 },
			{ 2, 6, 19f, 2, new int[] { 19, 24, 24 }, new float[] { 0.02f, 0.03f, 0.3f }, 0 },
		};
		for (int i = 0; i < cases.GetLength(0); i++)
		{
			int bowler = (int)cases[i, 0];
			GameControl.bowlerActiveA = bowler == 0;
			GameControl.bowlerActiveB = bowler == 1;
			GameControl.bowlerActiveC = bowler == 2;
			// All three aggressions are set alike, so the bowler flags alone decide which table
			// applies.
			Bowler.bowlerAggressA = Bowler.bowlerAggressB = Bowler.bowlerAggressC = (int)cases[i, 1];
			Bowler.ballSpeed = (float)cases[i, 2];
			Bowler.lengthIndex = (int)cases[i, 3];
			// GetBallSpeeds gives three speeds and GetBallLengths three lengths, and the call may
			// change lengthIndex. For example, the first bowler at aggression 0 turns an asked
			// bouncer (2) into length 1, while at 6 he keeps it. The third bowler at speed 19
			// pitches the ball up to 0.
			Assert.Equal((int[])cases[i, 4], Bowler.GetBallSpeeds());
			Assert.Equal((float[])cases[i, 5], Bowler.GetBallLengths());
			Assert.Equal((int)cases[i, 6], Bowler.lengthIndex);
		}
		GameControl.bowlerActiveA = true;
		GameControl.bowlerActiveB = GameControl.bowlerActiveC = false;
		Bowler.bowlerAggressA = 0;
		bool[] lines = new bool[3];
		// Over 200 random balls the first bowler at aggression 0 bowls at 22 and never a bouncer,
		// and all three lines come up. Each ball's drive and defend flags agree with its line.
		for (int i = 0; i < 200; i++)
		{
			Bowler.chooseLength();
			lines[Bowler.lineIndex] = true;
			Assert.NotEqual(2, Bowler.lengthIndex);
			Assert.Equal(22f, Bowler.ballSpeed);
			Assert.Equal(Bowler.lineIndex == 0, Bowler.straightDriveOn && Bowler.defendOnStraight);
			Assert.Equal(Bowler.lineIndex == 1, Bowler.coverDriveOn && Bowler.defendOnCover);
		}
		Assert.Equal(new bool[] { true, true, true }, lines);
		// the third bowler's slow ball, and only it, is pitched up
		GameControl.bowlerActiveA = false;
		GameControl.bowlerActiveC = true;
		Bowler.bowlerAggressC = 6;
		for (int i = 0; i < 50; i++)
		{
			Bowler.chooseLength();
			// lengths are compared exactly with 0.02f, so the float must equal it and not merely
			// come close.
			Assert.Equal(Bowler.ballSpeed == 19, Bowler.length == 0.02f);
		}
	}
}
