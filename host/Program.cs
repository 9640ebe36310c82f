// The console host: starts the engine stand-in afresh, loads the first level, and plays the game from
// typed commands, one a line, until the input ends or the game quits (see README.md).
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public class Program
{
	/// <summary>
	/// A point no GUITexture reaches: cell centres lie at x = 10 + 20k and y = 710 - 20k, each
	/// matched within 8, so 640 and 40 both fall in a gap. Bare taps and every swipe start here.
	/// </summary>
	static Vector2 emptyScreen = new Vector2(640, 40);

	public static void Main (string[] args)
	{
		Start(args.Length > 0 ? args[0] : "playerprefs.txt");
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null)
		{
			Command(line);
		}
	}

	// prefsFile keeps the PlayerPrefs; null keeps them in memory only.
	public static void Start (string prefsFile)
	{
		PlayerPrefs.Open(prefsFile);
		Engine.Start("Loading", Levels.Load);
	}

	public static void Command (string line)
	{
		string[] words = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		string verb = words[0];
		string arg = words.Length > 1 ? words[1] : null;
		double seconds;
		// A wait turns seconds into whole 0.02 s steps, so wait 1.5 runs 75 steps; a wait whose
		// argument is not a number falls through to the unknown-command message.
		if (verb == "wait" && double.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
		{
			Steps((int)Math.Round(seconds / 0.02));
		}
		else if (verb == "tap")
		{
			// An unknown tag yields a placeholder whose GUITexture is made on the spot in the next
			// free cell, so the tap lands on that new element; the tap takes three steps, one per
			// phase.
			Vector2 p = arg == null ? emptyScreen : GameObject.FindWithTag(arg).guiTexture.center;
			Finger(p, new Vector2(0, 0), TouchPhase.Began);
			Finger(p, new Vector2(0, 0), TouchPhase.Stationary);
			Finger(p, new Vector2(0, 0), TouchPhase.Ended);
		}
		else if (verb == "swipe" && (arg == "up" || arg == "down" || arg == "left" || arg == "right"))
		{
			Vector2 move = new Vector2(0, 0);
			// The move is a tenth of the screen: 72 pixels up or down, 128 left or right.
			if (arg == "up") move.y = Screen.height / 10f;
			if (arg == "down") move.y = -Screen.height / 10f;
			if (arg == "left") move.x = -Screen.width / 10f;
			if (arg == "right") move.x = Screen.width / 10f;
			Vector2 end = new Vector2(emptyScreen.x + move.x, emptyScreen.y + move.y);
			Finger(emptyScreen, new Vector2(0, 0), TouchPhase.Began);
			Finger(end, move, TouchPhase.Moved);
			Finger(end, new Vector2(0, 0), TouchPhase.Ended);
		}
		else if (verb == "key" && arg == "escape")
		{
			// The key is down for exactly one step, so GetKeyDown is true in one round of Update
			// only.
			Engine.keyDown = KeyCode.Escape;
			Steps(1);
			Engine.keyDown = KeyCode.None;
		}
		else if ((verb == "trigger" || verb == "collide") && arg != null)
		{
			GameObject other = GameObject.FindWithTag(arg);
			// Each script on each Ball-tagged object gets the message directly, active or not; the
			// array copies let a handler create objects during the loop.
			foreach (GameObject ball in Engine.objects.ToArray())
			{
				if (ball.tag != "Ball") continue;
				foreach (Component c in ball.components.ToArray())
				{
					MonoBehaviour b = c as MonoBehaviour;
					if (b == null) continue;
					if (verb == "trigger") Engine.Send(b, "OnTriggerEnter", other.GetComponent<Collider>());
					else Engine.Send(b, "OnCollisionEnter", new Collision { gameObject = other });
				}
			}
		}
		else if (verb == "show")
		{
			Show();
		}
		else
		{
			Engine.Log("unknown command: " + line);
		}
	}

	static void Steps (int count)
	{
		for (int i = 0; i < count && !Engine.quit; i++)
		{
			Engine.Step();
		}
	}

	static void Finger (Vector2 position, Vector2 delta, TouchPhase phase)
	{
		Touch touch = new Touch();
		touch.position = position;
		touch.deltaPosition = delta;
		touch.deltaTime = 0.02f;
		touch.phase = phase;
		// The touch is visible for one step only; clearing it afterwards keeps the next Update
		// from seeing the same phase twice.
		Engine.touches = new Touch[] { touch };
		Steps(1);
		Engine.touches = new Touch[0];
	}

	static void Show ()
	{
		// Lines are gathered by kind and printed grouped: the level, visible texts, shown
		// textures, materials, positions of tagged objects off the origin, then each pref.
		List<string> texts = new List<string>();
		List<string> shown = new List<string>();
		List<string> materials = new List<string>();
		List<string> positions = new List<string>();
		foreach (GameObject go in Engine.objects)
		{
			Vector3 p = go.transform.position;
			if (go.tag != "" && (p.x != 0 || p.y != 0 || p.z != 0))
			{
				positions.Add(go.tag + " position " + Number(p.x) + " " + Number(p.y) + " " + Number(p.z));
			}
			foreach (Component c in go.components)
			{
				GUIText text = c as GUIText;
				GUITexture texture = c as GUITexture;
				Renderer renderer = c as Renderer;
				if (text != null && text.enabled && go.active) texts.Add(go.label + ": " + text.text.Replace("\n", "\\n"));
				if (texture != null && texture.enabled && go.active) shown.Add(go.label);
				if (renderer != null && renderer.material != null) materials.Add(go.label + " material " + renderer.material.name);
			}
		}
		Engine.Log("level " + Engine.level);
		foreach (string line in texts) Engine.Log(line);
		Engine.Log("shown: " + string.Join(" ", shown));
		foreach (string line in materials) Engine.Log(line);
		foreach (string line in positions) Engine.Log(line);
		foreach (KeyValuePair<string, object> pref in PlayerPrefs.prefs) Engine.Log(pref.Key + "=" + pref.Value);
	}

	/// <summary>
	/// Up to three decimals with trailing zeros dropped: 1.5f prints 1.5, 2f prints 2, 0.12345f
	/// prints 0.123.
	/// </summary>
	static string Number (float f) { return f.ToString("0.###", CultureInfo.InvariantCulture); }
}
