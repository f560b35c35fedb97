// The engine's part that the player's hands and eyes do: touches aimed at named objects, frames, and a
// line of what the screen shows. It holds no game logic.
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Game
{
	/// <summary>Registers the build list and opens a scene, as the editor's Play does.</summary>
	public static void Open(string scene)
	{
		Engine.SetLevels(Scenes.BuildList);
		Engine.Open(scene);
	}

	static int Frames(float seconds) { return System.Math.Max(1, (int)System.Math.Round(seconds / Engine.step)); }

	/// <summary>Frames pass with no touch.</summary>
	public static void Wait(float seconds)
	{
		for (int i = Frames(seconds); i > 0 && !Engine.quit; i--) Engine.Frame();
	}

	/// <summary>A touch begins on the named object, stays for that long, then ends; false when there is no such object in view.</summary>
	public static bool Hold(string name, float seconds)
	{
		var target = GameObject.Find(name);
		if (target == null || Camera.main == null) return false;
		Vector2 at = Camera.main.WorldToScreenPoint(target.transform.position);
		for (int i = 0; i < Frames(seconds) && !Engine.quit; i++)
			Engine.Frame(false, new Touch { position = at, phase = i == 0 ? TouchPhase.Began : TouchPhase.Stationary });
		if (!Engine.quit) Engine.Frame(false, new Touch { position = at, phase = TouchPhase.Ended });
		return true;
	}

	/// <summary>A touch begins on the named object and ends the next frame.</summary>
	public static bool Tap(string name) { return Hold(name, Engine.step); }

	public static void Escape() { Engine.Frame(true); }

	/// <summary>The texts of the labels the last frame drew.</summary>
	public static string[] Labels() { return Engine.drawn.Where(d => d.text != null).Select(d => d.text).ToArray(); }

	public static string Status()
	{
		var manager = GameObject.FindWithTag("gameManager").GetComponent<gameManager>();
		var player = GameObject.FindWithTag("Player");
		var labels = string.Join(" ", Labels());
		return string.Format(CultureInfo.InvariantCulture,
			"{0} | labels: {1} | money {2} | score {3} | ammo {4} {5} {6} | weapon {7} | health {8} | zombies {9}",
			Scenes.BuildList[Application.loadedLevel].name, labels, manager.playerMoney, manager.playerScore,
			gameManager.bulletsrem, gameManager.sgbulletsrem, gameManager.rgbulletsrem, manager.weaponSelected,
			player == null ? "-" : player.GetComponent<playerlifebar>().health.ToString("0.00", CultureInfo.InvariantCulture),
			GameObject.FindGameObjectsWithTag("enemy").Length);
	}

	/// <summary>Carries out one command line and answers with the status line, or one line saying what was not understood.</summary>
	public static string Run(string line)
	{
		var words = line.Split((char[])null, System.StringSplitOptions.RemoveEmptyEntries);
		float seconds = 0;
		bool timed = words.Length == 3 && words[0] == "hold" || words.Length == 2 && words[0] == "wait";
		if (timed && (!float.TryParse(words[words.Length - 1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds) || seconds <= 0))
			return "not a number of seconds: " + words[words.Length - 1];
		if (words.Length == 2 && words[0] == "tap") { if (!Tap(words[1])) return "unknown name: " + words[1]; }
		else if (words.Length == 3 && words[0] == "hold") { if (!Hold(words[1], seconds)) return "unknown name: " + words[1]; }
		else if (words.Length == 2 && words[0] == "wait") Wait(seconds);
		else if (words.Length == 2 && words[0] == "key" && words[1] == "escape") Escape();
		else return "unknown command: " + line;
		return Status();
	}
}
