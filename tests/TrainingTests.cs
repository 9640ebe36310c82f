/*
 * Tests for a cricket batting tutorial and its free-training nets, run through the Play harness,
 * which opens scenes, performs taps, swipes, keys and waits, and returns a text log of level
 * changes, sounds and animations. Nets and Release are the shared steps: Nets sets the tutorial
 * statics before opening Training, and Release waits for the bowling machine's next ball. Static
 * fields on TutorialA, TrainGameControl, TrainSetUp, TrainBowlingMachine, TrainTiming and
 * TrainMarker persist between tests. So each test sets the fields it relies on before it opens a
 * scene or calls a method.
 */
using UnityEngine;
using Xunit;

public class TrainingTests
{
	// The nets at a tutorial lesson (or, at lesson 100, free training), for a returning player.
	static Play Nets (int lesson)
	{
		Play play = new Play("FirstUse=1");
		// Lesson 100 is the only value that turns tutorial mode off.
		TutorialA.TutorialMode = lesson != 100;
		TutorialA.TutLevel = lesson;
		// The good-shot count is static, so it is cleared here; otherwise a lesson would start
		// with shots left over from an earlier test.
		TrainTiming.goodTutorialShots = 0;
		play.Open("Training");
		return play;
	}

	// Plays on to the machine's next release; the ball is then chosen and may be fixed.
	static string Release (Play play)
	{
		string run = "";
		// The loop is capped at 300 ticks of 0.02 s, about six seconds of play. If no ball is
		// released in that time, the loop ends without failing.
		for (int i = 0; i < 300; i++)
		{
			int was = TrainGameControl.BowledFlag;
			run += play.Do("wait 0.02");
			// The loop breaks only when the flag changes from 0 to 1, so a flag still at 1 from
			// the previous ball does not end the wait early.
			if (was == 0 && TrainGameControl.BowledFlag == 1) break;
		}
		return run + play.Do("wait 0.02");
	}

	[Fact]
	public void LessonShowsItsTextsAndOpensTheNets ()
	{
		Play play = new Play();
		TutorialA.TutLevel = 0;
		string run = play.Open("TutorialA");
		Assert.Matches(Play.AnAd, run);
		string show = play.Show();
		Assert.Contains("TutDesc1: Welcome to the Cricket Batting", show);
		Assert.Contains("TutDesc2: Play a defensive shot", show);
		Assert.True(play.Shown("HandTouch"));
		Assert.False(play.Shown("GUIQuit"));
		// Tapping the background leaves the lesson screen for the nets, with tutorial mode still
		// on.
		Assert.Contains("level Training", play.Do("tap BGTap"));
		Assert.True(TutorialA.TutorialMode);
	}

	[Fact]
	public void LessonsHandsTheEndAndTheWaysOut ()
	{
		// The icons are indexed by lesson. Lessons 0 to 5 show a gesture hand, and tapping leads
		// to Training. Lesson 6 shows Tick, and tapping leads to MenuMain instead.
		string[] hands = { "HandTouch", "HandDown", "HandUp", "HandDown", "HandLeft", "HandRight", "Tick" };
		for (int lesson = 0; lesson <= 6; lesson++)
		{
			// CountryID=5 is paired in the assert below with the Batsman_Pak material.
			Play play = new Play("CountryID=5");
			TutorialA.TutLevel = lesson;
			play.Open("TutorialA");
			Assert.True(play.Shown(hands[lesson]));
			Assert.Contains("Batsman material Batsman_Pak", play.Show());
			Assert.Contains(lesson <= 5 ? "level Training" : "level MenuMain", play.Do("tap BGTap"));
		}
		// FirstUse reads 1 after the loop, although none of its plays set it.
		Assert.Equal(1, PlayerPrefs.GetInt("FirstUse"));
		Play first = new Play();
		first.Open("TutorialA");
		// Without FirstUse, escape quits. With FirstUse=1, GUIQuit shows, and both escape and the
		// quit button lead to MenuMain.
		Assert.Contains("quit", first.Do("key escape"));
		Play again = new Play("FirstUse=1");
		again.Open("TutorialA");
		Assert.True(again.Shown("GUIQuit"));
		Assert.Contains("level MenuMain", again.Do("key escape"));
		again.Open("TutorialA");
		Assert.Contains("level MenuMain", again.Do("tap GUIQuit"));
	}

	[Fact]
	public void ThreeGoodDefencesPassLessonZero ()
	{
		Play play = Nets(0);
		Assert.Contains("GUIInstruct: Play 3 defensive shots", play.Show());
		Assert.False(play.Shown("Reset") || play.Shown("ControlButton"));
		Assert.Contains("ReadyBoard material ReadyBoardIdle", play.Show());
		// The ready board counts down: Idle at the start, ReadyBoard2 after 1.1 s, then
		// ReadyBoard1 after one more second.
		Assert.Contains("ReadyBoard material ReadyBoard2", play.Do("wait 1.1", "show"));
		string run = play.Do("wait 1", "show");
		Assert.Contains("ReadyBoard material ReadyBoard1", run);
		run += Release(play);
		Assert.Contains("sound AudioBatTap", run);
		Assert.Contains("sound AudioBowlingMachine", run);
		for (int shot = 0; shot < 3; shot++)
		{
			// The first ball was already released above, so a release is needed only before the
			// second and third shots.
			if (shot > 0) Release(play);
			play.Shot("tap", TrainGameControl.releaseTime, 0.5f);
			run = play.Do("wait 0.6");
			Assert.Contains("anim GUIGood zoom_text", run);
			Assert.Contains("sound AudioMission", run);
			Assert.NotEqual(0.5f, TrainMarker.markerPosition.x);
		}
		// The third good defence ends the lesson and returns to the lesson screen, with the level
		// moved from 0 to 1.
		Assert.Contains("level TutorialA", play.Do("wait 1"));
		Assert.Equal(1, TutorialA.TutLevel);
	}

	[Fact]
	public void EachLessonTakesOnlyItsGesture ()
	{
		// Gestures are indexed by lesson. Lessons 1 and 3 both use a downward swipe.
		string[] gestures = { "tap", "swipe down", "swipe up", "swipe down", "swipe left", "swipe right" };
		string[] all = { "tap", "swipe up", "swipe down", "swipe left", "swipe right" };
		for (int lesson = 0; lesson <= 5; lesson++)
		{
			Play play = Nets(lesson);
			Release(play);
			play.Do("wait 0.2");
			foreach (string gesture in all)
			{
				// Every other gesture must leave the batter still; only the lesson's own gesture
				// animates him.
				if (gesture != gestures[lesson]) Assert.DoesNotContain("anim Batter", play.Do(gesture));
			}
			Assert.Contains("anim Batter", play.Do(gestures[lesson]));
		}
	}

	[Fact]
	public void SkipShowsFromTheFourthBallAndEscapeReturns ()
	{
		Play play = Nets(2);
		// After three balls the skip button is still hidden. It appears with the fourth, and
		// skipping lesson 2 moves on to lesson 3.
		for (int ball = 0; ball < 3; ball++) Release(play);
		Assert.False(play.Shown("GUISkip"));
		Release(play);
		Assert.True(play.Shown("GUISkip"));
		play.Do("tap GUISkip");
		Assert.Contains("level TutorialA", play.Do("wait 1"));
		Assert.Equal(3, TutorialA.TutLevel);
		play = Nets(4);
		Assert.Contains("level TutorialA", play.Do("key escape"));
		play = Nets(100);
		// In free training, escape changes no level, whereas in a lesson it returns to the lesson
		// screen.
		Assert.DoesNotContain("level", play.Do("key escape"));
	}

	[Fact]
	public void TimingWindowsAndMarkerPositions ()
	{
		Play play = Nets(100);
		Release(play);
		TrainBowlingMachine.ballSpeed = 20;
		play.Shot("swipe up", TrainGameControl.releaseTime, 0.48f);
		Assert.Contains("sound AudioBatGoodTiming", play.Do("wait 0.3"));
		// The rows are read across. A delta of 0.3 gives timing 0, defend timing 1 and a marker at
		// 0.07. A delta of 0.52 gives timing 4 and a marker between 0.5 and 0.55. A delta of 0.9
		// gives 0, 0 and 0.93. The two timings differ only in the first row.
		float[] deltas = { 0.3f, 0.42f, 0.48f, 0.52f, 0.58f, 0.66f, 0.74f, 0.9f };
		int[] timings = { 0, 2, 3, 4, 5, 6, 7, 0 };
		int[] defendTimings = { 1, 2, 3, 4, 5, 6, 7, 0 };
		float[] markers = { 0.07f, 0.07f, 0.2f, 0.5f, 0.7f, 0.8f, 0.93f, 0.93f };
		float[] offsets = { 0, 0, 0.1f, 0.05f, 0.1f, 0.1f, 0, 0 };
		TrainBowlingMachine.ballSpeed = 20;
		for (int i = 0; i < deltas.Length; i++)
		{
			TrainTiming.delta = deltas[i];
			TrainTiming.GetTiming();
			Assert.Equal(timings[i], TrainTiming.timing);
			Assert.Equal(defendTimings[i], TrainTiming.defendTiming);
			Assert.InRange(TrainMarker.markerPosition.x, markers[i], markers[i] + offsets[i]);
		}
		// Timing 3 at delta 0.48 puts the marker in 0.2–0.3. SetMarker(3, 0) instead gives
		// 0.3–0.4.
		TrainMarker.SetMarker(3, 0);
		Assert.InRange(TrainMarker.markerPosition.x, 0.3f, 0.4f);
		TrainMarker.SetMarker(2, 0);
		Assert.InRange(TrainMarker.markerPosition.x, 0.2f, 0.3f);
	}

	[Fact]
	public void MachineSpeedsLengthsAndTheLessonsBalls ()
	{
		float[] speeds = { 115, 120, 130, 140 };
		float[,] lengths = { { 0.04f, 0.07f, 0.30f }, { 0.07f, 0.09f, 0.32f }, { 0.12f, 0.15f, 0.35f }, { 0.13f, 0.15f, 0.35f } };
		for (int i = 0; i < speeds.Length; i++)
		{
			TrainSetUp.machineSpeed = speeds[i];
			Assert.Equal(new float[] { lengths[i, 0], lengths[i, 1], lengths[i, 2] }, TrainBowlingMachine.GetBallLengths());
			// Each of the three ball speeds is (machine speed − 50) / 3. At 115 that is 65/3,
			// about 21.67.
			Assert.Equal((speeds[i] - 50) / 3, TrainBowlingMachine.GetBallSpeeds()[Random.Range(0, 3)]);
		}
		// lesson: machine speed, line, length
		int[,] balls = { { 115, 0, 1 }, { 115, 1, 1 }, { 115, 1, 0 }, { 120, 0, 2 }, { 120, 0, 2 }, { 120, 1, 2 } };
		TutorialA.TutorialMode = true;
		TrainSetUp.randomEnabled = false;
		for (int lesson = 0; lesson <= 5; lesson++)
		{
			TutorialA.TutLevel = lesson;
			TrainBowlingMachine.chooseLength();
			Assert.Equal(balls[lesson, 0], TrainSetUp.machineSpeed);
			Assert.Equal(balls[lesson, 1], TrainBowlingMachine.lineIndex);
			Assert.Equal(balls[lesson, 2], TrainBowlingMachine.lengthIndex);
		}
		Assert.True(TrainBowlingMachine.cutOn && TrainBowlingMachine.evadeOn);
		TutorialA.TutorialMode = false;
		TrainSetUp.machineSpeed = 125;
		TrainBowlingMachine.lengthIndex = 1;
		TrainBowlingMachine.lineIndex = 1;
		TrainBowlingMachine.chooseLength();
		// At 125, length index 1 gives 0.09, the same middle length as the 120 row.
		Assert.Equal(0.09f, TrainBowlingMachine.length);
		Assert.Equal(-0.005f, TrainBowlingMachine.line);
		Assert.True(TrainBowlingMachine.coverDriveOn && TrainBowlingMachine.defendOnCover);
	}

	[Fact]
	public void MachinePanelSetsTheNextBall ()
	{
		Play play = new Play("FirstUse=1");
		play.Open("MenuMain");
		string run = play.Do("tap TrainButton", "wait 0.1");
		Assert.Contains("level Training", run);
		Assert.Contains("anim Batter Idle\n", run);
		Assert.False(play.Shown("ControlSet"));
		play.Do("tap ControlButton");
		Assert.True(play.Shown("ControlSet") && play.Shown("ControlL2L0"));
		play.Do("tap ControlUpArrow", "tap ControlUpArrow");
		// Two up taps show 130, which later gives a ball speed of (130 − 50) / 3 = 80/3.
		Assert.Contains("SpeedFieldText: 130", play.Show());
		// ControlL2L0 makes length index 2 and line index 0, as the asserts after the release
		// confirm.
		play.Do("tap ControlL2L0", "tap ControlSet");
		Assert.False(play.Shown("ControlSet"));
		Assert.Contains("ReadyBoard material ReadyBoardIdle", play.Show());
		Release(play);
		Assert.Equal(2, TrainBowlingMachine.lengthIndex);
		Assert.Equal(0, TrainBowlingMachine.lineIndex);
		Assert.Equal(80f / 3, TrainBowlingMachine.ballSpeed);
		play.Shot("swipe left", TrainGameControl.releaseTime, 0.4f);
		Assert.Equal(4, TrainTiming.timing);
		Assert.InRange(TrainMarker.markerPosition.x, 0.5f, 0.55f);
		// The shown marker position is formatted with "0.###" in the invariant culture, so the
		// test builds the same string.
		Assert.Contains("TimingMarker position " + TrainMarker.markerPosition.x.ToString("0.###", System.Globalization.CultureInfo.InvariantCulture), play.Show());
	}

	[Fact]
	public void SpeedStaysBetween115And140AndRandomiseChoosesEachBall ()
	{
		Play play = Nets(100);
		play.Do("tap ControlButton");
		// Six taps each way stop at 140 and 115, the ends of the speed range.
		for (int i = 0; i < 6; i++) play.Do("tap ControlUpArrow");
		Assert.Equal(140f, TrainSetUp.machineSpeed);
		for (int i = 0; i < 6; i++) play.Do("tap ControlDownArrow");
		Assert.Equal(115f, TrainSetUp.machineSpeed);
		// Choosing a specific ball turns random off. Randomise followed by Set turns it back on.
		play.Do("tap ControlL0L1");
		Assert.False(TrainSetUp.randomEnabled);
		play.Do("tap ControlRandomise", "tap ControlSet");
		Assert.True(TrainSetUp.randomEnabled);
		bool[] lengths = new bool[3];
		for (int ball = 0; ball < 30; ball++)
		{
			Release(play);
			// Over 30 released balls, each of the three length indexes must come up at least once.
			lengths[TrainBowlingMachine.lengthIndex] = true;
		}
		Assert.Equal(new bool[] { true, true, true }, lengths);
	}

	[Fact]
	public void StumpsAreSetUpAgainAndPauseRepeatQuit ()
	{
		Play play = Nets(100);
		Release(play);
		GameObject stumps = GameObject.FindWithTag("Stumps");
		string hit = play.Do("collide Stumps");
		Assert.Contains("Stump Hit", hit);
		Assert.Contains("sound AudioStumps", hit);
		play.Do("wait 2");
		// After 2 s the hit stumps object reads as destroyed, and a new object tagged Stumps has
		// taken its place.
		Assert.False(stumps);
		Assert.NotSame(stumps, GameObject.FindWithTag("Stumps"));
		Release(play);
		// The next release clears the stumps-hit flag.
		Assert.False(TrainGameControl.stumpsHit);
		play.Do("tap Reset");
		float paused = Time.time;
		play.Do("wait 1");
		// Reset pauses play: Time.time does not move during a one-second wait.
		Assert.Equal(paused, Time.time);
		Assert.True(play.Shown("GUIRepeat") && play.Shown("GUIQuit"));
		Assert.Contains("level Training", play.Do("tap GUIRepeat"));
		play.Do("tap Reset");
		Assert.Contains("level MenuMain", play.Do("tap GUIQuit"));
		// Quitting from the pause restores the time scale to 1.
		Assert.Equal(1f, Time.timeScale);
	}
}
