// The start: a console host that plays the engine's part for the game's scripts, on the stand-ins in stubs/.
// It builds each scene's objects as the scene would (scene 0 boot, 1 game, 2 back to the game), runs frames,
// and plays a level won and a level lost, printing what a player would see.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program
{
	static readonly string[] keys = { "Count", "Current", "BEST", "AdCount", "adds", "dst", "Clear", "GameOver", "UpdateScore", "RemoveAds" };
	static readonly Dictionary<string, int> seen = new Dictionary<string, int>();
	static GameObject[] levels, panels;
	static GameObject floor, ball;
	static MasterController master;
	static Text best, time;

	static GameObject Make(string name, string tag = "Untagged")
	{
		var g = new GameObject(name) { tag = tag };
		g.SetActive(false);
		return g;
	}

	static void Build(int level)
	{
		Console.WriteLine("-- scene " + level + " loaded");
		if (level == 0)
		{
			var boot = Make("Boot");
			boot.AddComponent<googleads>().AddInterstitial = "example-interstitial";
			boot.AddComponent<CheckScript>().leaderboard = "example-leaderboard";
			boot.AddComponent<Purchase>();
			boot.SetActive(true);
			return;
		}
		if (level == 2)
		{
			Make("Starter").AddComponent<Starter>().gameObject.SetActive(true);
			return;
		}
		levels = Enumerable.Range(1, 60).Select(i => Make("Level" + i)).ToArray();
		master = Make("MasterController").AddComponent<MasterController>();
		master.Levels = levels;
		master.SoundOn = Make("SoundOn");
		master.gameObject.SetActive(true);

		panels = new[] { Make("ClearedLevel"), Make("GameOver"), Make("Win"), Make("Loose") };
		var slave = Make("SlaveClass");
		var sc = slave.AddComponent<SlaveClass>();
		(sc.ClearedLevel, sc.GameOver, sc.Win, sc.Loose) = (panels[0], panels[1], panels[2], panels[3]);
		slave.SetActive(true);

		var score = Make("BestScore");
		best = score.AddComponent<Text>();
		score.AddComponent<BestScore>();
		score.SetActive(true);
		var timer = Make("TimeCtrls");
		time = timer.AddComponent<Text>();
		timer.AddComponent<TimeCtrls>().timeLeft = 30;
		timer.SetActive(true);

		floor = Make("Floor");
		floor.AddComponent<AudioSource>();
		floor.AddComponent<DestroyObject>();
		floor.SetActive(true);
		// The level shown holds one ball: a balloon to bring down on odd levels, a ball that must not fall on even ones.
		ball = Make("Ball", PlayerPrefs.GetInt("Count") % 2 == 0 ? "Baloon" : "DownTag");
		ball.SetActive(true);
	}

	static void Frames(int n)
	{
		for (int i = 0; i < n; i++)
			EngineLoop.Frame(0.5f);
	}

	static void Show(string what)
	{
		Console.WriteLine("== " + what);
		Console.WriteLine("   level shown: " + string.Join(", ", levels.Where(l => l.activeSelf).Select(l => l.name)));
		Console.WriteLine("   panels: " + string.Join(", ", panels.Where(p => p.activeSelf).Select(p => p.name)));
		Console.WriteLine("   texts: " + best.text.Replace("\n", " / ") + " | " + time.text);
		foreach (var k in keys.Where(k => !seen.TryGetValue(k, out var v) || v != PlayerPrefs.GetInt(k)))
			Console.WriteLine("   pref " + k + " = " + (seen[k] = PlayerPrefs.GetInt(k)));
	}

	static void Main()
	{
		SceneManager.sceneLoaded += Build;
		Build(0);
		Frames(3);
		Show("game scene");

		Console.WriteLine("-- the balloon reaches the floor");
		EngineLoop.Trigger(ball, floor);
		Frames(2);
		Show("level won");

		Console.WriteLine("-- NextLevel pressed");
		master.NextLevel();
		Frames(3);
		Show("next level");

		Console.WriteLine("-- the ball falls onto the floor");
		EngineLoop.Trigger(ball, floor);
		Frames(2);
		Show("level lost");
	}
}
