/*
 * Checks GameManager's boot, its save and its staged load against the in-memory scene and
 * PlayerPrefs. Each test starts from the constructor's reset of tagged scene objects, PlayerPrefs
 * and the statics that tests change, so nothing carries over between tests. Boot and Level build
 * what Unity and the player's script would, with Start called by hand because AddComponent here
 * runs no Unity messages. Load then calls LoadGame one stage at a time until loaded passes 2.
 */
using UnityEngine;
using Xunit;

// GameManager keeps its state in statics: the tests are in one class so that none runs beside another.
public class GameManagerTests
{
	/// <summary>
	/// xUnit makes a new instance per test, so this runs before each one. The static scene list
	/// keeps every object, so those tagged System, MainCamera or Movable are destroyed here, while
	/// untagged ones stay.
	/// </summary>
	public GameManagerTests()
	{
		foreach (string tag in new string[] { "System", "MainCamera", "Movable" })
		{
			foreach (GameObject go in GameObject.FindGameObjectsWithTag(tag))
			{
				UnityEngine.Object.Destroy(go);
			}
		}
		PlayerPrefs.DeleteAll();
		Application.platform = RuntimePlatform.LinuxPlayer;
		Application.targetFrameRate = -1;
		SystemInfo.processorCount = 4;
		Input.mousePresent = true;
		Screen.showCursor = true;
		// Setting init to 0 makes the next Start a first boot, which sets it to 1. res starts at 2
		// so the mobile test can see it fall to 1.
		GameManager.init = 0;
		GameManager.res = 2f;
		GameManager.musplay = null;
		ClearGame();
	}

	// What a save holds, as a new game has it.
	private static void ClearGame()
	{
		GameManager.loaded = 0;
		GameManager.getset = new UnityScript.Lang.Array();
		// These are fresh arrays, since the round-trip test calls ClearGame between SaveGame and
		// LoadGame and expects the load to refill them.
		GameManager.diams = new int[250];
		GameManager.coins = new int[500];
		GameManager.maxdiams = new int[25];
		GameManager.maxcoins = new int[25];
		GameManager.savnam = new string[250];
		GameManager.savpos = new Vector3[250];
		GameManager.savrot = new Quaternion[250];
		GameManager.hpmax = 2;
		GameManager.hpis = 2;
		GameManager.gotbash = 0;
		GameManager.gotdash = 0;
		GameManager.gotglide = 0;
		GameManager.coinspent = 0;
	}

	// The "init" scene as the example sets it up, then Unity's call of Start.
	private static GameManager Boot()
	{
		// The camera comes first so that Camera.main finds it. Inspector assets not set here stay
		// null.
		Application.LoadLevel("init");
		GameObject mainCamera = new GameObject("Main Camera");
		mainCamera.tag = "MainCamera";
		mainCamera.AddComponent<Camera>();
		mainCamera.AddComponent<ContrastEnhance>();
		GameObject system = new GameObject("System");
		system.tag = "System";
		GameManager manager = system.AddComponent<GameManager>();
		manager.fxjump = new AudioClip();
		manager.MusicTrackOne = new AudioClip();
		manager.matcloud = new Material();
		manager.SmashParticles = new ParticleSystem();
		manager.Start();
		return manager;
	}

	private static ContrastEnhance Contrast()
	{
		return (ContrastEnhance)Camera.main.GetComponent(typeof(ContrastEnhance));
	}

	// A level with the player and its model, as the player's own script sets them.
	private static void Level(string name)
	{
		Application.LoadLevel(name);
		GameManager.player = new GameObject("Player").transform;
		GameManager.mod = new GameObject("Model").transform;
	}

	private static GameObject Movable(string name, Vector3 position)
	{
		GameObject go = new GameObject(name);
		go.tag = "Movable";
		go.transform.position = position;
		return go;
	}

	private static void Load()
	{
		while (GameManager.loaded <= 2)
		{
			GameManager.LoadGame();
		}
	}

	[Fact]
	public void StartBootsADesktopGameFromInit()
	{
		GameManager manager = Boot();
		Assert.Equal("title1", Application.loadedLevelName);
		Assert.Equal("desktop", GameManager.platform);
		Assert.Same(manager.fxjump, GameManager.sfxjump);
		Assert.Same(manager.MusicTrackOne, GameManager.musplay);
		Assert.Same(manager.MusicTrackOne, GameManager.goplay);
		Assert.Same(manager.matcloud, GameManager.matcloud1);
		Assert.Same(manager.SmashParticles, GameManager.psys3);
		Assert.Same(manager.transform, GameManager.self);
		// With no save, getset holds the two default entries, lol and 1.
		Assert.Equal(2, GameManager.getset.length);
		Assert.Equal("lol", GameManager.getset[0]);
		Assert.Equal("1", GameManager.getset[1]);
		Assert.Equal(1, GameManager.init);
		Assert.True(Contrast().enabled);
		Assert.Equal(-1, Application.targetFrameRate);
	}

	[Fact]
	public void ASecondSystemObjectDestroysItselfAndKeepsTheMusic()
	{
		GameManager first = Boot();
		GameObject second = new GameObject("System");
		second.tag = "System";
		GameManager manager = second.AddComponent<GameManager>();
		manager.MusicTrackOne = new AudioClip();
		// This Start destroys its own object, which Destroy here removes from the scene list at
		// once, so only the first System object is found.
		manager.Start();
		Assert.Equal(new GameObject[] { first.gameObject }, GameObject.FindGameObjectsWithTag("System"));
		Assert.Same(first.MusicTrackOne, GameManager.musplay);
		Assert.Same(first.transform, GameManager.self);
	}

	[Fact]
	public void FirstBootOfASingleCoreMobileWithNoMouseLowersTheQuality()
	{
		// The three settings change together, so this checks only their combination, not which one
		// lowers the quality.
		Application.platform = RuntimePlatform.Android;
		SystemInfo.processorCount = 1;
		Input.mousePresent = false;
		Boot();
		Assert.Equal("mobile", GameManager.platform);
		Assert.False(Contrast().enabled);
		Assert.Equal(1f, GameManager.res);
		Assert.False(Screen.showCursor);
		Assert.Equal(60, Application.targetFrameRate);
	}

	[Fact]
	public void LoadGameBringsBackWhatSaveGameWrote()
	{
		Level("level1");
		GameManager.player.position = new Vector3(1.5f, 2f, -3.25f);
		GameManager.mod.rotation = new Quaternion(0f, 0.6f, 0f, 0.8f);
		Movable("Box", new Vector3(4f, 0f, 1f)).transform.rotation = new Quaternion(0f, 0f, 1f, 0f);
		// The string[] is converted to UnityScript's Array, and writing index 3 grows it to four
		// entries. The int 7 comes back from the load as the string "7".
		GameManager.getset = new string[] { "lol", "1", "gate" };
		GameManager.getset[3] = 7;
		GameManager.diams[3] = 1;
		GameManager.coins[499] = 1;
		GameManager.maxdiams[1] = 5;
		GameManager.maxcoins[2] = 9;
		GameManager.hpmax = 5;
		GameManager.gotbash = 1;
		GameManager.gotglide = 1;
		GameManager.coinspent = 12;
		GameManager.SaveGame();

		Level("title1");
		ClearGame();
		// The first stage only switches to the saved level. After the second, hpmax still holds
		// ClearGame's 2, so the values come in later.
		GameManager.LoadGame();
		Assert.Equal("level1", Application.loadedLevelName);
		GameManager.LoadGame();
		Assert.Equal(2, GameManager.hpmax);
		Load();

		Assert.Equal(1, GameManager.diams[3]);
		Assert.Equal(1, GameManager.coins[499]);
		Assert.Equal(5, GameManager.maxdiams[1]);
		Assert.Equal(9, GameManager.maxcoins[2]);
		Assert.Equal(5, GameManager.hpmax);
		Assert.Equal(5, GameManager.hpis);
		Assert.Equal(new int[] { 1, 0, 1 }, new int[] { GameManager.gotbash, GameManager.gotdash, GameManager.gotglide });
		Assert.Equal(12, GameManager.coinspent);
		Assert.Equal(4, GameManager.getset.length);
		Assert.Equal("gate", GameManager.getset[2]);
		Assert.Equal("7", GameManager.getset[3]);
		Assert.Equal(new Vector3(1.5f, 2f, -3.25f), GameManager.player.position);
		Assert.Equal(new Quaternion(0f, 0.6f, 0f, 0.8f), GameManager.mod.rotation);
		// The box is keyed as level1/Box, and the next slot reads " ", the marker of a free slot.
		Assert.Equal("level1/Box", GameManager.savnam[0]);
		Assert.Equal(" ", GameManager.savnam[1]);
		Assert.Equal(new Vector3(4f, 0f, 1f), GameManager.savpos[0]);
		Assert.Equal(new Quaternion(0f, 0f, 1f, 0f), GameManager.savrot[0]);
	}

	[Fact]
	public void SavePosGivesAnObjectOneSlotAndKeepsOtherLevels()
	{
		GameManager.savnam[0] = "level2/Box";
		GameManager.savpos[0] = new Vector3(9f, 9f, 9f);
		GameManager.savnam[1] = " ";
		Application.LoadLevel("level1");
		GameObject box = Movable("Box", new Vector3(1f, 0f, 0f));
		// The first call fills slot 1, the " " slot, and leaves level2's slot 0 alone. The second
		// call reuses that slot for the same name, so slot 2 stays null.
		GameManager.SavePos();
		box.transform.position = new Vector3(2f, 0f, 0f);
		GameManager.SavePos();
		Assert.Equal("level2/Box", GameManager.savnam[0]);
		Assert.Equal(new Vector3(9f, 9f, 9f), GameManager.savpos[0]);
		Assert.Equal("level1/Box", GameManager.savnam[1]);
		Assert.Equal(new Vector3(2f, 0f, 0f), GameManager.savpos[1]);
		Assert.Null(GameManager.savnam[2]);
	}

	[Fact]
	public void LoadingASaveOfAnOlderVersionKeepsWhatItLacks()
	{
		Level("level1");
		GameManager.SaveGame();
		// Removing these keys mimics a save made before they existed, and Load must then keep the
		// values already in memory.
		PlayerPrefs.DeleteKey("maxdiams");
		PlayerPrefs.DeleteKey("maxcoins");
		PlayerPrefs.DeleteKey("coinspent");
		GameManager.maxdiams[0] = 3;
		GameManager.maxcoins[0] = 4;
		GameManager.coinspent = 5;
		Load();
		Assert.Equal(3, GameManager.maxdiams[0]);
		Assert.Equal(4, GameManager.maxcoins[0]);
		Assert.Equal(5, GameManager.coinspent);
	}

	[Fact]
	public void SaveGameWithNoSwitchesSavesTheDefaultAndHeals()
	{
		Level("level1");
		GameManager.hpmax = 3;
		GameManager.hpis = 1;
		GameManager.SaveGame();
		// ClearGame left getset empty, yet getset2 holds the defaults lol and 1. SaveGame also
		// sets hpis to hpmax and didsave to 1.
		Assert.Equal(new string[] { "lol", "1" }, PlayerPrefsX.GetStringArray("getset2"));
		Assert.Equal(3, GameManager.hpis);
		Assert.Equal(1, PlayerPrefs.GetInt("didsave"));
	}
}
