using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the game through the host's own command function and keeps what it printed.
public class Play
{
	// What either ad stand-in prints when it shows an ad.
	public const string AnAd = "Chartboost: interstitial at Default|AdColony: video ad in zone YOUR_ADCOLONY_ZONE_ID";

	/// <summary>
	/// The host writes everything it does to the console, and this writer collects it for Do to
	/// return.
	/// </summary>
	public StringWriter output = new StringWriter();

	// Starts the host afresh, its prefs in memory; each "key=value" pref is set before the first step.
	public Play (params string[] prefs)
	{
		// The writer is set before the host starts, so output from the start itself is caught too.
		Console.SetOut(output);
		Program.Start(null);
		foreach (string pref in prefs)
		{
			// Each pref needs an '='; only the text between the first and second '=' becomes the
			// value.
			string[] kv = pref.Split('=');
			int number;
			// A value made only of digits becomes an int pref, so "TopScore=42" is read with
			// GetInt, not GetString.
			if (int.TryParse(kv[1], out number)) PlayerPrefs.SetInt(kv[0], number);
			else PlayerPrefs.SetString(kv[0], kv[1]);
		}
	}

	// Runs the commands and gives what they printed.
	public string Do (params string[] commands)
	{
		// Each Do returns only what its own commands printed.
		output.GetStringBuilder().Clear();
		foreach (string command in commands) Program.Command(command);
		return output.ToString();
	}

	public string Open (string level)
	{
		Application.LoadLevel(level);
		return Do("wait 0.1");
	}

	// What is shown a step later (the scripts draw before they handle a touch).
	public string Show () { return Do("wait 0.02", "show"); }

	// Whether the GUITexture tagged tag is shown.
	public bool Shown (string tag)
	{
		foreach (string line in Show().Split('\n'))
		{
			// Element 0 is the "shown:" label itself, so a match must be at index 1 or later. Tags
			// match whole words only, and only the first "shown:" line is read.
			if (line.StartsWith("shown:")) return Array.IndexOf(line.Trim().Split(' '), tag) > 0;
		}
		return false;
	}

	// Plays on, a step at a time, until text is printed (at most seconds); gives all that was printed.
	public string Until (string text, double seconds)
	{
		string all = "";
		// Steps are 0.02 s long, so 4 seconds allows at most 200 steps.
		for (int i = 0; i < seconds / 0.02 && !all.Contains(text); i++) all += Do("wait 0.02");
		Assert.Contains(text, all);
		return all;
	}

	// The match, a returning player, at its first release (after the ready screen is tapped).
	public static Play Match (params string[] prefs)
	{
		Play play = new Play(prefs);
		// FirstUse is set after the caller's prefs, so the match always starts as a returning
		// player. Main is opened directly, so the menu statics are filled from the prefs here.
		PlayerPrefs.SetInt("FirstUse", 1);
		MenuMenu.controlTypeInt = PlayerPrefs.GetInt("ControlType");
		MenuMenu.graphicsInt = PlayerPrefs.GetInt("Graphics");
		play.Open("Main");
		play.Do("wait 1", "tap GUIReadyScreen");
		play.Until("Line Index", 4);
		return play;
	}

	// Plays command (a tap or a swipe) so that the shot falls delta seconds after the release at releaseTime.
	public string Shot (string command, float releaseTime, float delta)
	{
		// A tap takes 3 steps to act and a swipe takes 2. For example, with a release at 10, a
		// delta of 0.5, Time.time 8 and a tap, the wait is 10 + 0.5 - 8 - 0.06 = 2.44.
		int steps = command.StartsWith("tap") ? 3 : 2;
		double wait = releaseTime + delta - Time.time - steps * 0.02;
		// The invariant culture keeps the decimal point a '.' on any machine.
		return Do("wait " + wait.ToString(CultureInfo.InvariantCulture), command);
	}
}
