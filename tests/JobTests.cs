/*
 * Each test starts from a scene, save file and static state reset by the constructor, builds the
 * menu or a level through Example, and sends messages straight to objects instead of running
 * frames. The results are read back from widget flags, panel alphas, PlayerPrefs and the lines the
 * stubs print, which are caught in a buffer. Alpha and MenuPanels look panels up by name, so they
 * only work while those panels are active in the scene.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// One test a job, through the scripts as the example builds and calls them,
/// with the branches that the jobs rest on. The scripts share static state, so the tests stay in
/// this one class, which xunit runs one test at a time, each from an empty scene.
/// </summary>
public class JobTests {

	/// <summary>
	/// The constructor points Console at this writer, so every WriteLine from the stubs lands here
	/// for Said to split.
	/// </summary>
	readonly StringWriter said = new StringWriter();

	public JobTests()
	{
		// GameObject's constructor appends to Scene and Find returns the first match, so without
		// this an object left over from an earlier test would be found.
		GameObject.Scene.Clear();
		// The PlayerPrefs stub keeps its ints in this file, so deleting it makes every key
		// missing, as on a first run.
		File.Delete("PlayerPrefs.txt");
		Gameplay.PlayerDead = false;
		Time.timeScale = 1;
		Console.SetOut(said);
	}

	string[] Said()
	{
		// RemoveEmptyEntries drops the empty piece after the final newline, and gives an empty
		// array when nothing was printed.
		return said.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
	}

	static float Alpha(string panel)
	{
		// Find gives null for a missing or inactive panel, so this throws rather than returning an
		// alpha.
		return GameObject.Find(panel).GetComponent<UIPanel>().alpha;
	}

	static float[] MenuPanels()
	{
		// The order is main menu, level select, loading, the same order as every expected
		// three-number array below.
		return new[] { Alpha("MAinMenuPanel"), Alpha("LevelSelectionPanel"), Alpha("LoadingPanel") };
	}

	[Fact]
	public void AwakeUnlocksSavedNightLevels()
	{
		PlayerPrefs.SetInt("NightLevels", 4);
		MAinMenu menu = Example.BuildMenu();
		menu.gameObject.SendMessage("Awake");
		Assert.Equal(new[] { true, true, true, true, false, false, false, false, false, false }, menu.NightLevels.Select(b => b.isEnabled));
		// NLock is built for levels 2 to 10, so index 0 is NLock2: with 4 saved, the locks on
		// levels 2 to 4 are hidden and those on 5 to 10 stay shown.
		Assert.Equal(new[] { false, false, false, true, true, true, true, true, true }, menu.NLock.Select(l => l.enabled));
	}

	[Fact]
	public void AwakeOnFirstRunSavesOneOpenLevel()
	{
		MAinMenu menu = Example.BuildMenu();
		menu.gameObject.SendMessage("Awake");
		Assert.Equal(1, PlayerPrefs.GetInt("NightLevels"));
		Assert.Equal(1, menu.NightLevels.Count(b => b.isEnabled));
	}

	[Fact]
	public void AwakeOutsideOneToTenLeavesButtonsAndLocks()
	{
		// 11 lies outside 1 to 10, so the buttons and locks should keep their defaults, which are
		// enabled.
		PlayerPrefs.SetInt("NightLevels", 11);
		MAinMenu menu = Example.BuildMenu();
		menu.gameObject.SendMessage("Awake");
		Assert.All(menu.NightLevels, b => Assert.True(b.isEnabled));
		Assert.All(menu.NLock, l => Assert.True(l.enabled));
	}

	[Fact]
	public void StartOpensTheMainMenu()
	{
		MAinMenu menu = Example.BuildMenu();
		// Zero is set first, so the later check shows that Start sets 1 itself rather than finding
		// the constructor's value.
		Time.timeScale = 0;
		menu.gameObject.SendMessage("Start");
		Assert.Equal(1, Time.timeScale);
		Assert.Equal(new float[] { 1, 0, 0 }, MenuPanels());
		Assert.Equal(new[] { true, false }, menu.SOUNDS.Select(s => s.activeSelf));
		// Only the start of the line is checked, because it ends with the ad unit id.
		Assert.StartsWith("AdMob: interstitial requested", Said()[0]);
		Assert.Equal(new[] { "Chartboost: interstitial cached at Default", "Chartboost: rewarded video cached at Home Screen", "Chartboost: interstitial shown at Default", "Chartboost: more apps cached at Default" }, Said().Skip(1));
	}

	[Fact]
	public void PlayGameButtonShowsLevelSelect()
	{
		Example.BuildMenu().gameObject.SendMessage("PlayGameButton");
		Assert.Equal(new float[] { 0, 1, 0 }, MenuPanels());
	}

	[Fact]
	public void LevelSBackButtonShowsTheMainMenuAndTheInterstitial()
	{
		GameObject menu = Example.BuildMenu().gameObject;
		// Start requests the interstitial, and the stub counts a requested ad as loaded, so the
		// back button has one to show.
		menu.SendMessage("Start");
		menu.SendMessage("PlayGameButton");
		menu.SendMessage("LevelSBackButton");
		Assert.Equal(new float[] { 1, 0, 0 }, MenuPanels());
		Assert.Equal("AdMob: interstitial shown", Said().Last());
	}

	[Fact]
	public void LevelButtonsLoadTheirLevelBehindTheLoadingPanel()
	{
		GameObject menu = Example.BuildMenu().gameObject;
		for (int n = 1; n <= 10; n++)
		{
			menu.SendMessage("Level" + n);
			Assert.Equal(n, Application.loadedLevel);
		}
		// Level10 was the last one sent, and it leaves only the loading panel shown.
		Assert.Equal(new float[] { 0, 0, 1 }, MenuPanels());
	}

	[Fact]
	public void SoundonMutesAndSoudoffUnmutes()
	{
		MAinMenu menu = Example.BuildMenu();
		AudioSource audio = GameObject.Find("Camera").GetComponent<AudioSource>();
		menu.gameObject.SendMessage("Soundon");
		Assert.True(audio.mute);
		Assert.Equal(new[] { false, true }, menu.SOUNDS.Select(s => s.activeSelf));
		menu.gameObject.SendMessage("soudoff");
		Assert.False(audio.mute);
		Assert.Equal(new[] { true, false }, menu.SOUNDS.Select(s => s.activeSelf));
	}

	[Fact]
	public void MoreGameButtonShowsMoreApps()
	{
		Example.BuildMenu().gameObject.SendMessage("MoreGameButton");
		Assert.Equal(new[] { "Chartboost: more apps shown at Default" }, Said());
	}

	[Fact]
	public void RateGameButtonOpensTheStorePage()
	{
		Example.BuildMenu().gameObject.SendMessage("RateGameButton");
		Assert.StartsWith("Application.OpenURL: market://details?id=", Said().Single());
	}

	[Fact]
	public void DeadPlayerLeavesARagdollAndEndsTheLevel()
	{
		Example.BuildLevel();
		GameObject player = GameObject.Find("Player");
		// The pose is set away from the defaults, so the later equalities show that the ragdoll
		// copied it.
		player.transform.position = new Vector3(1, 2, 3);
		player.transform.rotation = new Quaternion(0, 1, 0, 0);
		Gameplay.PlayerDead = true;
		// Update goes to the player alone, yet the test expects the time scale and the game over
		// panel to change as well.
		player.SendMessage("Update");
		GameObject ragdoll = GameObject.Find("Playerragdoll(Clone)");
		Assert.Null(GameObject.Find("Player"));
		Assert.Equal(player.transform.position, ragdoll.transform.position);
		Assert.Equal(player.transform.rotation, ragdoll.transform.rotation);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(1, Alpha("GameOverPanel"));
	}

	[Fact]
	public void LivingPlayerStaysWithoutARagdoll()
	{
		Example.BuildLevel();
		GameObject.Find("Player").SendMessage("Update");
		Assert.NotNull(GameObject.Find("Player"));
		Assert.Null(GameObject.Find("Playerragdoll(Clone)"));
	}

	[Fact]
	public void TriggerContactKillsOnlyAnEnemy()
	{
		Example.BuildLevel();
		// Crate has the same component but keeps the default tag "Untagged", so only the tag
		// differs from Enemy's.
		GameObject crate = new GameObject("Crate");
		crate.AddComponent<enemydead>();
		GameObject.Find("Enemy").SendMessage("OnTriggerEnter", new Collider());
		crate.SendMessage("OnTriggerEnter", new Collider());
		Assert.Null(GameObject.Find("Enemy"));
		Assert.NotNull(GameObject.Find("Crate"));
	}
}
