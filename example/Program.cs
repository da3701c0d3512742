// Plays Unity's part: the "init" scene with its System object and main camera, the boot,
// then what the rest of the game does around a save and a load.
using System;
using System.Reflection;
using UnityEngine;

// AddComponent here runs neither Awake nor Start, so the inspector fields below can be filled
// before Start is called by hand.
Application.LoadLevel("init");
GameObject system = new GameObject("System");
system.tag = "System";
GameManager manager = system.AddComponent<GameManager>();
// The inspector's sounds, textures, fonts, materials and particles, as blank placeholders.
foreach (FieldInfo field in typeof(GameManager).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
{
	// DeclaredOnly keeps out inherited fields such as gameObject, whose type has no parameterless
	// constructor. Transform fields are skipped because a Transform made this way would belong to
	// no GameObject.
	if (field.FieldType != typeof(Transform) && typeof(UnityEngine.Object).IsAssignableFrom(field.FieldType))
	{
		UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(field.FieldType);
		asset.name = field.Name;
		field.SetValue(manager, asset);
	}
}
GameObject mainCamera = new GameObject("Main Camera");
mainCamera.tag = "MainCamera";
mainCamera.AddComponent<Camera>();
mainCamera.AddComponent<ContrastEnhance>();
manager.Start();
// The inspector names become the asset names, so this prints level title1, platform desktop and
// music MusicTrackOne.
Console.WriteLine("Booted: level " + Application.loadedLevelName + ", platform " + GameManager.platform + ", music " + GameManager.musplay.name);

// A level with the player, its model and two boxes; the player's own script sets GameManager.player and GameManager.mod.
Application.LoadLevel("level1");
GameManager.player = new GameObject("Player").transform;
GameManager.mod = new GameObject("Model").transform;
GameManager.player.position = new Vector3(12f, 3f, -4.5f);
GameManager.mod.rotation = new Quaternion(0f, 0.7071068f, 0f, 0.7071068f);
GameObject[] boxes = new GameObject[] { new GameObject("Box1"), new GameObject("Box2") };
for (int i = 0; i < boxes.Length; i++)
{
	// Objects tagged Movable are the ones a save records, under keys such as level1/Box1.
	boxes[i].tag = "Movable";
	boxes[i].transform.position = new Vector3(i * 2f, 0.5f, 7f);
}
GameManager.hpmax = 3;
GameManager.gotdash = 1;
GameManager.coins[0] = 1;
// Start left getset holding lol and 1, so writing index 2 makes it three entries long.
GameManager.getset[2] = "bridge1";
GameManager.SaveGame();
Console.WriteLine("Saved: level " + PlayerPrefs.GetString("lvlname") + ", hpmax " + PlayerPrefs.GetInt("hpmax") + ", player at " + GameManager.player.position);

// Play on, then load the save from the menu, and again while the level comes in.
GameManager.player.position = new Vector3(0f, 0f, 0f);
boxes[0].transform.position = new Vector3(50f, 0f, 50f);
GameManager.hpmax = 2;
GameManager.hpis = 1;
GameManager.gotdash = 0;
GameManager.getset = new UnityScript.Lang.Array();
Application.LoadLevel("title1");
GameManager.loaded = 0;
// LoadGame works in stages counted by loaded: the first switches to the saved level, and later
// ones restore the values.
while (GameManager.loaded <= 2)
{
	GameManager.LoadGame();
}
string switches = string.Empty;
for (int i = 0; i < GameManager.getset.length; i++)
{
	switches += " " + GameManager.getset[i];
}
// Expected: level level1, hpmax 3, hpis 3, dash 1, switches lol 1 bridge1, and the player back at
// (12, 3, -4.5).
Console.WriteLine("Loaded: level " + Application.loadedLevelName + ", hpmax " + GameManager.hpmax + ", hpis " + GameManager.hpis + ", bash/dash/glide " + GameManager.gotbash + "/" + GameManager.gotdash + "/" + GameManager.gotglide + ", switches" + switches + ", player at " + GameManager.player.position);
for (int i = 0; i < 2; i++)
{
	Console.WriteLine("Slot " + i + ": " + GameManager.savnam[i] + " at " + GameManager.savpos[i]);
}
