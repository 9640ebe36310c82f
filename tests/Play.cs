using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the game through the host's own command function and keeps what it printed.
public class Play
{
	public StringWriter output = new StringWriter();

	// Starts the host afresh, its prefs in memory; each "key=value" pref is set before Loading starts.
	public Play (params string[] prefs)
	{
		Console.SetOut(output);
		Program.Start(null);
		foreach (string pref in prefs)
		{
			string[] kv = pref.Split('=');
			int number;
			if (int.TryParse(kv[1], out number)) PlayerPrefs.SetInt(kv[0], number);
			else PlayerPrefs.SetString(kv[0], kv[1]);
		}
	}

	// Runs the commands and gives what they printed.
	public string Do (params string[] commands)
	{
		output.GetStringBuilder().Clear();
		foreach (string command in commands) Program.Command(command);
		return output.ToString();
	}

	public string Show () { return Do("show"); }
}
