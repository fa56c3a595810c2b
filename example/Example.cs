using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// The start: plays the engine's part. It builds the menu scene (build index 0), sends Awake and
/// Start, then takes each typed line as a button press or a level event, one frame a line.
/// </summary>
public static class Example {

	static MAinMenu menu;

	static void Main()
	{
		menu = BuildMenu();
		Send("Awake");
		Send("Start");
		Print();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			int level = Application.loadedLevel;
			line = line.Trim();
			if (line == "hit")
			{
				GameObject.Find("Enemy")?.SendMessage("OnTriggerEnter", new Collider());
			}
			else if (line == "die" && level > 0)
			{
				Gameplay.PlayerDead = true;
			}
			else if (GameObject.Scene.Contains(menu.gameObject))
			{
				menu.gameObject.SendMessage(line);
			}
			Send("Update");
			Print();
			if (Application.loadedLevel != level)
			{
				GameObject.Scene.Clear();
				BuildLevel();
				Send("Awake");
				Send("Start");
				Print();
			}
		}
	}

	/// <summary>
	/// Sends a message to each object now in the scene, as the engine does each frame.
	/// </summary>
	public static void Send(string methodName)
	{
		foreach (GameObject o in GameObject.Scene.ToArray())
		{
			o.SendMessage(methodName);
		}
	}

	/// <summary>
	/// The menu scene's objects, named as MAinMenu looks them up.
	/// </summary>
	public static MAinMenu BuildMenu()
	{
		foreach (string panel in new[] { "MAinMenuPanel", "LevelSelectionPanel", "LoadingPanel" })
		{
			new GameObject(panel).AddComponent<UIPanel>();
		}
		new GameObject("Camera").AddComponent<AudioSource>();
		MAinMenu mainMenu = new GameObject("MAinMenu").AddComponent<MAinMenu>();
		mainMenu.NightLevels = Enumerable.Range(1, 10).Select(i => new GameObject("NightLevel" + i).AddComponent<UIButton>()).ToArray();
		mainMenu.NLock = Enumerable.Range(2, 9).Select(i => new GameObject("NLock" + i).AddComponent<UISprite>()).ToArray();
		mainMenu.SOUNDS = new[] { new GameObject("SoundOn"), new GameObject("SoundMuted") };
		return mainMenu;
	}

	/// <summary>
	/// A level scene's objects: the camera with Gameplay, its hidden game over panel, the player with
	/// its ragdoll prefab (not in the scene), and an enemy.
	/// </summary>
	public static void BuildLevel()
	{
		new GameObject("NGUICamera").AddComponent<Gameplay>();
		new GameObject("GameOverPanel").AddComponent<UIPanel>().alpha = 0;
		GameObject ragdoll = new GameObject("Playerragdoll");
		GameObject.Scene.Remove(ragdoll);
		new GameObject("Player").AddComponent<PlayerScript>().Playerragdoll = ragdoll;
		GameObject enemy = new GameObject("Enemy");
		enemy.tag = "Enemy";
		enemy.AddComponent<enemydead>();
	}

	/// <summary>
	/// Prints what the screen would show.
	/// </summary>
	static void Print()
	{
		string[] panels = { "MAinMenuPanel", "LevelSelectionPanel", "LoadingPanel", "GameOverPanel" };
		Console.WriteLine("panels shown: " + string.Join(", ", panels.Where(p => GameObject.Find(p)?.GetComponent<UIPanel>().alpha == 1)));
		if (GameObject.Scene.Contains(menu.gameObject))
		{
			Console.WriteLine("level buttons open: " + menu.NightLevels.Count(b => b.isEnabled) + ", locks shown: " + menu.NLock.Count(l => l.enabled));
			Console.WriteLine("sound icon: " + (menu.SOUNDS[0].activeSelf ? "on" : "muted") + ", camera muted: " + GameObject.Find("Camera").GetComponent<AudioSource>().mute);
		}
		Console.WriteLine("level: " + Application.loadedLevel + ", time scale: " + Time.timeScale);
		string[] actors = { "Player", "Playerragdoll(Clone)", "Enemy" };
		Console.WriteLine("in the scene: " + string.Join(", ", actors.Where(a => GameObject.Find(a) != null)));
		Console.WriteLine();
	}
}
