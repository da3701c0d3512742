/*
 * Holds the game's shared state in static fields and runs startup, saving and loading for it.
 * Start keeps one persistent instance, copies the sounds, materials and particle systems set in
 * the inspector into statics so any script can reach them, picks a desktop or mobile platform and
 * sends the init scene on to the title scene. SaveGame writes progress, the player's pose and
 * every Movable object's pose to PlayerPrefs, and calls SavePos first to fill the slot arrays.
 * LoadGame is meant to be called more than once: its static loaded counter decides whether a call
 * loads the level and arrays or restores stats and the player's pose.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;

[global::System.Serializable]
public partial class GameManager : MonoBehaviour
{
	[global::System.NonSerialized]
	public static int debug;

	public Texture2D hello;

	public Texture2D HelloAlt;

	public Texture2D HelloAltTwo;

	public Texture2D diag1;

	public Texture2D diag2;

	public Texture2D diag1b;

	public Texture2D diag2b;

	public Texture2D cursory;

	public Texture2D help;

	public Texture2D halp1;

	[global::System.NonSerialized]
	public static string cred = "Design, Art & Code (c) 2013 by Sam @ www.studio.example | Contact: contact@studio.example | Royalty Free Music by Kevin MacLeod @ www.incompetech.com";

	[global::System.NonSerialized]
	public static float credpos = 860f;

	public string Version = "0.9b";

	[global::System.NonSerialized]
	public static int exptimer;

	[global::System.NonSerialized]
	public static Vector3 exppos;

	[global::System.NonSerialized]
	public static float exprange;

	[global::System.NonSerialized]
	public static Transform alsofoc;

	public Texture2D circle1;

	public Texture2D fadey;

	[global::System.NonSerialized]
	public static int moonhp = 100;

	[global::System.NonSerialized]
	public static Transform holding;

	[global::System.NonSerialized]
	public static Texture2D lvltext;

	[global::System.NonSerialized]
	public static float lvlshow;

	[global::System.NonSerialized]
	public static float fps = 60f;

	/// <summary>
	/// Starts at 2; Start lowers it to 1 on mobile devices with a single processor, and in the same
	/// case turns off the main camera's ContrastEnhance.
	/// </summary>
	[global::System.NonSerialized]
	public static float res = 2f;

	public Texture2D triggery;

	[global::System.NonSerialized]
	public static string trigger = string.Empty;

	public Texture2D logo1;

	public Texture2D title1;

	[global::System.NonSerialized]
	public static int moonbattle;

	[global::System.NonSerialized]
	public static int outrolvl;

	public Texture2D OrbTexture;

	public Texture2D coin1;

	public Texture2D play1;

	public Texture2D quit1;

	public Texture2D NewButtonTexture;

	public Texture2D load1;

	public Texture2D menu1;

	public Font font1;

	public Texture2D Fps60Button;

	public Texture2D Fps30Button;

	public Texture2D Fps20Button;

	public Texture2D reshi;

	public Texture2D reslo;

	public Texture2D resmed;

	[global::System.NonSerialized]
	public static float kick;

	[global::System.NonSerialized]
	public static float fadex = 1.2f;

	[global::System.NonSerialized]
	public static float shake;

	[global::System.NonSerialized]
	public static string lvlnam;

	[global::System.NonSerialized]
	public static int orbcount;

	[global::System.NonSerialized]
	public static int coincount;

	[global::System.NonSerialized]
	public static int coinspent;

	[global::System.NonSerialized]
	public static int lvlorbcount;

	[global::System.NonSerialized]
	public static int lvlcoincount;

	[global::System.NonSerialized]
	public static int showtrigger;

	[global::System.NonSerialized]
	public static int fadeout;

	[global::System.NonSerialized]
	public static int vasetimer;

	[global::System.NonSerialized]
	public static int cammode;

	[global::System.NonSerialized]
	public static Vector3 campos;

	[global::System.NonSerialized]
	public static Vector3 camrot;

	[global::System.NonSerialized]
	public static Transform camlookat;

	[global::System.NonSerialized]
	public static Transform onobj;

	[global::System.NonSerialized]
	public static int camchanged;

	[global::System.NonSerialized]
	public static Transform camobj;

	[global::System.NonSerialized]
	public static int cutcam;

	[global::System.NonSerialized]
	public static Transform cutobj;

	[global::System.NonSerialized]
	public static float insta = 1f;

	[global::System.NonSerialized]
	public static float camyrot = 15f;

	[global::System.NonSerialized]
	public static float camxrot = 40f;

	[global::System.NonSerialized]
	public static float camdist = -30f;

	[global::System.NonSerialized]
	public static float scamyrot = 15f;

	[global::System.NonSerialized]
	public static float scamxrot = 35f;

	[global::System.NonSerialized]
	public static float scamdist = -30f;

	[global::System.NonSerialized]
	public static Vector3 cutpos = new Vector3(0f, 0f, 0f);

	[global::System.NonSerialized]
	public static Vector3 cutmove = new Vector3(0f, 0f, 0f);

	[global::System.NonSerialized]
	public static Vector3 cutrot = new Vector3(0f, 0f, 0f);

	[global::System.NonSerialized]
	public static Vector3 cutturn = new Vector3(0f, 0f, 0f);

	[global::System.NonSerialized]
	public static float cutspeed = 1f;

	[global::System.NonSerialized]
	public static Vector3 cutlookat = new Vector3(0f, 0f, 0f);

	[global::System.NonSerialized]
	public static int diag;

	[global::System.NonSerialized]
	public static float dtimer;

	[global::System.NonSerialized]
	public static float bgtimer;

	[global::System.NonSerialized]
	public static string dtext = string.Empty;

	[global::System.NonSerialized]
	public static string speakername = string.Empty;

	[global::System.NonSerialized]
	public static Transform speaker;

	[global::System.NonSerialized]
	public static int noclick;

	[global::System.NonSerialized]
	public static string infotext = string.Empty;

	[global::System.NonSerialized]
	public static float infotimer;

	/// <summary>
	/// Static, so once Start sets it to 1 it stays set across scene loads and the one-time startup
	/// checks don't run again.
	/// </summary>
	[global::System.NonSerialized]
	public static int init;

	/// <summary>
	/// Set by Start to the transform of the instance that survives the duplicate check.
	/// </summary>
	[global::System.NonSerialized]
	public static Transform self;

	/// <summary>
	/// SaveGame reads player.position and mod.rotation, and a LoadGame call with loaded above 1
	/// writes them back, so both must be assigned before either runs.
	/// </summary>
	[global::System.NonSerialized]
	public static Transform player;

	[global::System.NonSerialized]
	public static Transform mod;

	[global::System.NonSerialized]
	public static CharacterMotor Motor;

	[global::System.NonSerialized]
	public static Transform point;

	[global::System.NonSerialized]
	public static float inputangle = -1f;

	[global::System.NonSerialized]
	public static float mdown;

	[global::System.NonSerialized]
	public static float mdown2;

	[global::System.NonSerialized]
	public static float mtap;

	[global::System.NonSerialized]
	public static Vector2 mousepos = new Vector2(0f, 0f);

	[global::System.NonSerialized]
	public static float jangle;

	[global::System.NonSerialized]
	public static float mdist;

	[global::System.NonSerialized]
	public static int mov;

	[global::System.NonSerialized]
	public static int ani;

	[global::System.NonSerialized]
	public static int dir;

	[global::System.NonSerialized]
	public static float cspd;

	[global::System.NonSerialized]
	public static float cangle = -1000f;

	[global::System.NonSerialized]
	public static Transform placedat;

	[global::System.NonSerialized]
	public static Transform clicked;

	[global::System.NonSerialized]
	public static float slowdown = 1f;

	[global::System.NonSerialized]
	public static int nogoal;

	/// <summary>
	/// SaveGame resets hpis to hpmax before writing, and LoadGame sets both from the stored hpmax,
	/// so saving or loading always leaves hpis equal to hpmax.
	/// </summary>
	[global::System.NonSerialized]
	public static int hpis = 2;

	[global::System.NonSerialized]
	public static int hpmax = 2;

	[global::System.NonSerialized]
	public static float gravwas;

	[global::System.NonSerialized]
	public static Quaternion crwas;

	[global::System.NonSerialized]
	public static Vector3 cpwas;

	[global::System.NonSerialized]
	public static Quaternion cris;

	[global::System.NonSerialized]
	public static Vector3 cpis;

	[global::System.NonSerialized]
	public static float ouch;

	[global::System.NonSerialized]
	public static float ouchtimer;

	[global::System.NonSerialized]
	public static float blink;

	[global::System.NonSerialized]
	public static int pause;

	[global::System.NonSerialized]
	public static int climb;

	[global::System.NonSerialized]
	public static int monfront;

	[global::System.NonSerialized]
	public static Transform act;

	[global::System.NonSerialized]
	public static Transform actmod;

	[global::System.NonSerialized]
	public static Quaternion arot;

	[global::System.NonSerialized]
	public static int block;

	[global::System.NonSerialized]
	public static int block2;

	/// <summary>
	/// LoadGame clears this to the empty string, not back to this starting value.
	/// </summary>
	[global::System.NonSerialized]
	public static string action = "nothing";

	[global::System.NonSerialized]
	public static Vector3 apos = new Vector3(0f, 0f, 0f);

	[global::System.NonSerialized]
	public static float aspd = 1f;

	/// <summary>
	/// LoadGame replaces this queue and the eight numbered queues with new empty arrays on every
	/// call, so anything pending in them is dropped.
	/// </summary>
	[global::System.NonSerialized]
	public static UnityScript.Lang.Array ActionQueue = new UnityScript.Lang.Array();

	[global::System.NonSerialized]
	public static UnityScript.Lang.Array ActionQueueOne = new UnityScript.Lang.Array();

	[global::System.NonSerialized]
	public static UnityScript.Lang.Array ActionQueueTwo = new UnityScript.Lang.Array();

	[global::System.NonSerialized]
	public static UnityScript.Lang.Array ActionQueueThree = new UnityScript.Lang.Array();

	[global::System.NonSerialized]
	public static UnityScript.Lang.Array ActionQueueFour = new UnityScript.Lang.Array();

	[global::System.NonSerialized]
	public static UnityScript.Lang.Array ActionQueueFive = new UnityScript.Lang.Array();

	[global::System.NonSerialized]
	public static UnityScript.Lang.Array ActionQueueSix = new UnityScript.Lang.Array();

	[global::System.NonSerialized]
	public static UnityScript.Lang.Array ActionQueueSeven = new UnityScript.Lang.Array();

	[global::System.NonSerialized]
	public static UnityScript.Lang.Array ActionQueueEight = new UnityScript.Lang.Array();

	[global::System.NonSerialized]
	public static UnityScript.Lang.Array cani = new UnityScript.Lang.Array();

	[global::System.NonSerialized]
	public static string goallvl = string.Empty;

	[global::System.NonSerialized]
	public static string goalgate = string.Empty;

	[global::System.NonSerialized]
	public static string goalcube = string.Empty;

	/// <summary>
	/// Set by Start to either "desktop" or "mobile"; Start's later checks compare against these
	/// exact strings.
	/// </summary>
	[global::System.NonSerialized]
	public static string platform;

	[global::System.NonSerialized]
	public static float dtaptimer;

	[global::System.NonSerialized]
	public static float dtap;

	[global::System.NonSerialized]
	public static float swtimer;

	[global::System.NonSerialized]
	public static float swpos;

	[global::System.NonSerialized]
	public static float swipe;

	[global::System.NonSerialized]
	public static float swx;

	[global::System.NonSerialized]
	public static float swy;

	public Material matcloud;

	public Material matstar;

	public Material matsmash;

	public ParticleSystem CloudParticles;

	public ParticleSystem StarParticles;

	public ParticleSystem SmashParticles;

	public Transform kittymontrans;

	[global::System.NonSerialized]
	public static int kittymon = 1;

	[global::System.NonSerialized]
	public static Material matcloud1;

	[global::System.NonSerialized]
	public static Material matstar1;

	[global::System.NonSerialized]
	public static Material matsmash1;

	[global::System.NonSerialized]
	public static ParticleSystem psys1;

	[global::System.NonSerialized]
	public static ParticleSystem psys2;

	[global::System.NonSerialized]
	public static ParticleSystem psys3;

	[global::System.NonSerialized]
	public static Transform focon;

	[global::System.NonSerialized]
	public static Transform fatty;

	[global::System.NonSerialized]
	public static Rigidbody fattyrig;

	[global::System.NonSerialized]
	public static Component ScriptComponent;

	[global::System.NonSerialized]
	public static float entering;

	public AudioClip MusicTrackOne;

	public AudioClip MusicTrackTwo;

	public AudioClip MusicTrackThree;

	public AudioClip MusicTrackFour;

	public AudioClip MusicTrackFive;

	public AudioClip MusicTrackSix;

	public AudioClip MusicTrackSeven;

	public AudioClip MusicTrackEight;

	public AudioClip MusicTrackNine;

	public AudioClip MusicTrackTen;

	public AudioClip MusicTrackEleven;

	public AudioClip MusicTrackTwelve;

	public AudioClip nothing;

	[global::System.NonSerialized]
	public static AudioClip mmus1;

	[global::System.NonSerialized]
	public static AudioClip mmus2;

	[global::System.NonSerialized]
	public static AudioClip mmus3;

	[global::System.NonSerialized]
	public static AudioClip mmus4;

	[global::System.NonSerialized]
	public static AudioClip mmus5;

	[global::System.NonSerialized]
	public static AudioClip mmus6;

	[global::System.NonSerialized]
	public static AudioClip mmus7;

	[global::System.NonSerialized]
	public static AudioClip mmus8;

	[global::System.NonSerialized]
	public static AudioClip mmus9;

	[global::System.NonSerialized]
	public static AudioClip mmus10;

	[global::System.NonSerialized]
	public static AudioClip mmus11;

	[global::System.NonSerialized]
	public static AudioClip mmus12;

	[global::System.NonSerialized]
	public static AudioClip mnothing;

	[global::System.NonSerialized]
	public static Transform kmon;

	/// <summary>
	/// Start assigns musplay and goplay the first track only while musplay is still null, so a
	/// value already set is kept.
	/// </summary>
	[global::System.NonSerialized]
	public static AudioClip musplay;

	[global::System.NonSerialized]
	public static AudioClip goplay;

	[global::System.NonSerialized]
	public static float vol;

	public AudioClip fxjump;

	public AudioClip fxouch1;

	public AudioClip fxouch2;

	public AudioClip fxwoosh;

	public AudioClip fxbam1;

	public AudioClip fxbam2;

	public AudioClip fxbam3;

	public AudioClip fxboing1;

	public AudioClip fxboing2;

	public AudioClip fxbreak;

	public AudioClip fxget1;

	public AudioClip fxget2;

	public AudioClip fxwibb1;

	public AudioClip fxshot1;

	public AudioClip fxshot2;

	[global::System.NonSerialized]
	public static AudioClip sfxjump;

	[global::System.NonSerialized]
	public static AudioClip sfxouch1;

	[global::System.NonSerialized]
	public static AudioClip sfxouch2;

	[global::System.NonSerialized]
	public static AudioClip sfxwoosh;

	[global::System.NonSerialized]
	public static AudioClip sfxbam1;

	[global::System.NonSerialized]
	public static AudioClip sfxbam2;

	[global::System.NonSerialized]
	public static AudioClip sfxbam3;

	[global::System.NonSerialized]
	public static AudioClip sfxboing1;

	[global::System.NonSerialized]
	public static AudioClip sfxboing2;

	[global::System.NonSerialized]
	public static AudioClip sfxbreak;

	[global::System.NonSerialized]
	public static AudioClip sfxget1;

	[global::System.NonSerialized]
	public static AudioClip sfxget2;

	[global::System.NonSerialized]
	public static AudioClip sfxwibb1;

	[global::System.NonSerialized]
	public static AudioClip sfxshot1;

	[global::System.NonSerialized]
	public static AudioClip sfxshot2;

	[global::System.NonSerialized]
	public static int diagbottom;

	[global::System.NonSerialized]
	public static float enterlvl;

	/// <summary>
	/// Counts LoadGame calls. At 0 a call loads the saved level and arrays, at 1 it only clears
	/// state, and at 2 or more it restores stats, getset and the player's pose.
	/// </summary>
	[global::System.NonSerialized]
	public static int loaded;

	[global::System.NonSerialized]
	public static int gotbash;

	[global::System.NonSerialized]
	public static int gotdash;

	[global::System.NonSerialized]
	public static int gotglide;

	[global::System.NonSerialized]
	public static float dashtimer;

	/// <summary>
	/// Filled by Start from Screen.resolutions.
	/// </summary>
	public Resolution[] resolutions;

	/// <summary>
	/// Screen width and height recorded by Start.
	/// </summary>
	public Vector2 origres;

	[global::System.NonSerialized]
	public static Camera PlayerCamera;

	[global::System.NonSerialized]
	public static Camera hcam;

	private float horizRatio;

	private float vertRatio;

	private float xm;

	private float ym;

	private float ym2;

	private Vector2 ppos;

	private int touched;

	private int did;

	[global::System.NonSerialized]
	public static float trigtap;

	[global::System.NonSerialized]
	public static float trigtapped;

	[global::System.NonSerialized]
	public static float xtim1;

	[global::System.NonSerialized]
	public static float ignoretouch;

	[global::System.NonSerialized]
	public static Camera maincam;

	private float f1;

	private float f2;

	public float yoff;

	public float xoff;

	private int didd;

	private string msel = string.Empty;

	private float mt1;

	private float mt2;

	private float mt3;

	private float mt4;

	private float doload;

	private int didit;

	private int a;

	private Vector2 pointpos = new Vector2(0f, 0f);

	private float pgox;

	private float pgoy;

	private float gox;

	private float goy;

	private float gox2;

	private float goy2;

	[global::System.NonSerialized]
	public static float StartX = -150f;

	private Transform gotbox;

	private Vector2 spos;

	private int mensel;

	private int gsel;

	private int showhelp;

	[global::System.NonSerialized]
	public static Quaternion orot;

	[global::System.NonSerialized]
	public static Quaternion nrot;

	[global::System.NonSerialized]
	public static float TimerOne;

	[global::System.NonSerialized]
	public static float DistanceOne;

	[global::System.NonSerialized]
	public static int inside;

	[global::System.NonSerialized]
	public static GameObject[] GameObjects;

	[global::System.NonSerialized]
	public static Transform ObjectOne;

	[global::System.NonSerialized]
	public static Transform ObjectTwo;

	[global::System.NonSerialized]
	public static Transform ObjectThree;

	[global::System.NonSerialized]
	public static Quaternion remrot;

	private int fnew;

	[global::System.NonSerialized]
	public static Transform HoveredObject;

	private float tt1;

	public Transform GateOne;

	public Transform GateOneAlt;

	public Transform GateTwo;

	public Transform GateTwoAlt;

	public Transform GateThree;

	public Transform GateThreeAlt;

	/// <summary>
	/// Start and SaveGame refill this with a two-element string array whenever it is empty.
	/// </summary>
	[global::System.NonSerialized]
	public static UnityScript.Lang.Array getset = new UnityScript.Lang.Array();

	/// <summary>
	/// String copy of getset used for storage: SaveGame rebuilds it at getset's length and LoadGame
	/// reads it back and copies it into getset.
	/// </summary>
	[global::System.NonSerialized]
	public static string[] getset2 = new string[] { "lol", "1" };

	/// <summary>
	/// Saved whole by SaveGame; LoadGame replaces these with the arrays PlayerPrefsX returns, so
	/// the lengths here hold only until the first load.
	/// </summary>
	[global::System.NonSerialized]
	public static int[] diams = new int[250];

	[global::System.NonSerialized]
	public static int[] coins = new int[500];

	/// <summary>
	/// savnam, savpos and savrot are parallel: index j holds the level-qualified name, position and
	/// rotation of one Movable object. An unused slot is null before the first save and a single
	/// space after it, because SaveGame turns nulls into a space.
	/// </summary>
	[global::System.NonSerialized]
	public static string[] savnam = new string[250];

	[global::System.NonSerialized]
	public static Vector3[] savpos = new Vector3[250];

	[global::System.NonSerialized]
	public static Quaternion[] savrot = new Quaternion[250];

	/// <summary>
	/// LoadGame reads maxdiams and maxcoins only when their keys exist, so a save without them
	/// keeps the current 25-entry arrays.
	/// </summary>
	[global::System.NonSerialized]
	public static int[] maxdiams = new int[25];

	[global::System.NonSerialized]
	public static int[] maxcoins = new int[25];

	/// <summary>
	/// Records the pose of every Movable object in the current level into the slot arrays, reusing
	/// a name's slot if it already has one and otherwise taking the first free slot.
	/// </summary>
	public static void SavePos()
	{
		// Only objects tagged Movable are recorded, and FindGameObjectsWithTag returns only active
		// objects.
		GameManager.GameObjects = GameObject.FindGameObjectsWithTag("Movable");
		for (int i = 0; i < GameManager.GameObjects.Length; i++)
		{
			// Prefixing the level name keeps same-named objects in different levels in separate
			// slots; two Movable objects with the same name in one level share a slot, and the
			// later one in the array overwrites the earlier.
			string nam = Application.loadedLevelName + "/" + GameManager.GameObjects[i].name;
			int j = global::System.Array.IndexOf(GameManager.savnam, nam);
			if (j < 0)
			{
				j = 0;
				// A slot is free when it is null or a single space, the marker SaveGame writes;
				// for example savnam = {"a/Box", " ", null, ...} puts a new name at index 1.
				while (GameManager.savnam[j] != null && GameManager.savnam[j] != " ")
				{
					j++;
				}
			}
			// Name, position and rotation are written at the same index so the three arrays stay
			// aligned.
			GameManager.savnam[j] = nam;
			GameManager.savpos[j] = GameManager.GameObjects[i].transform.position;
			GameManager.savrot[j] = GameManager.GameObjects[i].transform.rotation;
		}
	}

	/// <summary>
	/// Writes all progress to PlayerPrefs: getset as strings, the collection arrays, the player's
	/// pose, stats, unlock flags and the Movable object slots, then sets a flag that a save was
	/// made.
	/// </summary>
	public static void SaveGame()
	{
		if (GameManager.getset.length <= 0)
		{
			// Guarantees getset has entries before getset2 is sized from it.
			GameManager.getset = new string[] { "lol", "1" };
		}
		// Health is restored to full before saving, so the live hpis changes too, not only the
		// stored value.
		GameManager.hpis = GameManager.hpmax;
		int i = 0;
		// getset2 is rebuilt at getset's current length on every save, so a shorter getset also
		// shortens the stored array.
		GameManager.getset2 = new string[GameManager.getset.length];
		Debug.Log(GameManager.getset2.Length);
		while (i < GameManager.getset.length)
		{
			object value = GameManager.getset[i];
			// getset can hold non-string values; each is converted to a string with
			// RuntimeServices.Coerce so the whole array can be stored as strings.
			if (!(value is string))
			{
				value = RuntimeServices.Coerce(value, typeof(string));
			}
			GameManager.getset2[i] = (string)value;
			i++;
		}
		PlayerPrefsX.SetStringArray("getset2", GameManager.getset2);
		PlayerPrefsX.SetIntArray("diams", GameManager.diams);
		PlayerPrefsX.SetIntArray("coins", GameManager.coins);
		PlayerPrefsX.SetIntArray("maxdiams", GameManager.maxdiams);
		PlayerPrefsX.SetIntArray("maxcoins", GameManager.maxcoins);
		// The player's position and the rotation of mod are saved separately; LoadGame restores
		// them to the same two transforms.
		PlayerPrefsX.SetVector3("pos", GameManager.player.position);
		PlayerPrefsX.SetQuaternion("rot", GameManager.mod.rotation);
		// The active scene name is stored so LoadGame can reload the same level.
		PlayerPrefs.SetString("lvlname", Application.loadedLevelName);
		PlayerPrefs.SetInt("hpmax", GameManager.hpmax);
		PlayerPrefs.SetInt("bash", GameManager.gotbash);
		PlayerPrefs.SetInt("dash", GameManager.gotdash);
		PlayerPrefs.SetInt("glide", GameManager.gotglide);
		PlayerPrefs.SetInt("coinspent", GameManager.coinspent);
		// SavePos runs before the null fill so new entries claim slots first; the fill then turns
		// the remaining nulls into the space marker that SavePos treats as free.
		GameManager.SavePos();
		for (int j = 0; j < GameManager.savnam.Length; j++)
		{
			if (GameManager.savnam[j] == null)
			{
				GameManager.savnam[j] = " ";
			}
		}
		PlayerPrefsX.SetStringArray("savnam", GameManager.savnam);
		PlayerPrefsX.SetVector3Array("savpos", GameManager.savpos);
		PlayerPrefsX.SetQuaternionArray("savrot", GameManager.savrot);
		// Written last, after every other key.
		PlayerPrefs.SetInt("didsave", 1);
	}

	/// <summary>
	/// Clears cutscene, blocking and action state on every call, then does one stage of loading
	/// chosen by loaded.
	/// </summary>
	public static void LoadGame()
	{
		// Cutscene camera values go back to their defaults so a scripted camera from before the
		// load doesn't carry over.
		GameManager.cutcam = 0;
		GameManager.cutspeed = 1f;
		GameManager.cutmove = new Vector3(0f, 0f, 0f);
		GameManager.cutlookat = new Vector3(0f, 0f, 0f);
		GameManager.cutrot = new Vector3(0f, 0f, 0f);
		GameManager.cutturn = new Vector3(0f, 0f, 0f);
		GameManager.block = 0;
		GameManager.block2 = 0;
		// Each queue is replaced with a new empty array, not emptied in place, so any other code
		// still holding the old array keeps its contents.
		GameManager.ActionQueue = new UnityScript.Lang.Array();
		GameManager.ActionQueueOne = new UnityScript.Lang.Array();
		GameManager.ActionQueueTwo = new UnityScript.Lang.Array();
		GameManager.ActionQueueThree = new UnityScript.Lang.Array();
		GameManager.ActionQueueFour = new UnityScript.Lang.Array();
		GameManager.ActionQueueFive = new UnityScript.Lang.Array();
		GameManager.ActionQueueSix = new UnityScript.Lang.Array();
		GameManager.ActionQueueSeven = new UnityScript.Lang.Array();
		GameManager.ActionQueueEight = new UnityScript.Lang.Array();
		GameManager.action = string.Empty;
		// First call only: loads the stored level and restores the slot and collection arrays;
		// stats and pose wait for a later call.
		if (GameManager.loaded == 0)
		{
			GameManager.diag = 0;
			GameManager.bgtimer = 0f;
			GameManager.dtext = string.Empty;
			Application.LoadLevel(PlayerPrefs.GetString("lvlname"));
			// These new arrays are overwritten just below by the stored ones, so the lengths after
			// loading are whatever was saved.
			GameManager.diams = new int[250];
			GameManager.coins = new int[500];
			GameManager.getset = new string[] { "lol", "1" };
			// Restoring the slots lets scripts in the loaded level find their saved pose by the
			// same level/name key SavePos used.
			GameManager.savnam = PlayerPrefsX.GetStringArray("savnam");
			GameManager.savpos = PlayerPrefsX.GetVector3Array("savpos");
			GameManager.savrot = PlayerPrefsX.GetQuaternionArray("savrot");
			GameManager.diams = PlayerPrefsX.GetIntArray("diams");
			GameManager.coins = PlayerPrefsX.GetIntArray("coins");
			// The HasKey checks keep the current arrays when the save doesn't contain these keys.
			if (PlayerPrefs.HasKey("maxdiams"))
			{
				GameManager.maxdiams = PlayerPrefsX.GetIntArray("maxdiams");
			}
			if (PlayerPrefs.HasKey("maxcoins"))
			{
				GameManager.maxcoins = PlayerPrefsX.GetIntArray("maxcoins");
			}
		}
		// With loaded starting at 0, the first call loads the level and arrays, the second only
		// clears state, and the third restores stats and pose; loaded is then 2, 1 and 3 at each
		// check.
		if (GameManager.loaded > 1)
		{
			GameManager.hpmax = PlayerPrefs.GetInt("hpmax");
			GameManager.hpis = PlayerPrefs.GetInt("hpmax");
			GameManager.gotbash = PlayerPrefs.GetInt("bash");
			GameManager.gotdash = PlayerPrefs.GetInt("dash");
			GameManager.gotglide = PlayerPrefs.GetInt("glide");
			// coinspent is read only if stored; otherwise it keeps its current value.
			if (PlayerPrefs.HasKey("coinspent"))
			{
				GameManager.coinspent = PlayerPrefs.GetInt("coinspent");
			}
			// getset is reset to two entries, then the stored strings are copied over it from
			// index 0.
			GameManager.getset = new string[] { "lol", "1" };
			int i = 0;
			GameManager.getset2 = PlayerPrefsX.GetStringArray("getset2");
			while (i < GameManager.getset2.Length)
			{
				GameManager.getset[i] = GameManager.getset2[i];
				i++;
			}
			// Needs player and mod to be assigned again after the level load.
			GameManager.player.position = PlayerPrefsX.GetVector3("pos");
			GameManager.mod.rotation = PlayerPrefsX.GetQuaternion("rot");
		}
		// Runs on every call, so each call moves on to the next loading stage.
		GameManager.loaded++;
	}

	/// <summary>
	/// Keeps a single persistent instance, then sets up shared references, platform settings and
	/// one-time startup checks.
	/// </summary>
	public virtual void Start()
	{
		this.resolutions = Screen.resolutions;
		// Objects tagged System are counted; if another already exists this copy destroys itself
		// and returns before any static is overwritten, so the first instance stays in charge.
		GameObject[] systems = GameObject.FindGameObjectsWithTag("System");
		if (systems.Length > 1)
		{
			Destroy(base.gameObject);
			return;
		}
		// Makes sure getset has entries before any save runs.
		if (GameManager.getset.length <= 0)
		{
			GameManager.getset = new string[] { "lol", "1" };
		}
		// Keeps this object alive across scene loads so the state and references set here persist.
		DontDestroyOnLoad(base.gameObject);
		this.origres.x = Screen.width;
		this.origres.y = Screen.height;
		// The sound effects set in the inspector are copied into statics so other scripts can play
		// them without a reference to this instance.
		GameManager.sfxjump = this.fxjump;
		GameManager.sfxouch1 = this.fxouch1;
		GameManager.sfxouch2 = this.fxouch2;
		GameManager.sfxwoosh = this.fxwoosh;
		GameManager.sfxbam1 = this.fxbam1;
		GameManager.sfxbam2 = this.fxbam2;
		GameManager.sfxbam3 = this.fxbam3;
		GameManager.sfxboing1 = this.fxboing1;
		GameManager.sfxboing2 = this.fxboing2;
		GameManager.sfxbreak = this.fxbreak;
		GameManager.sfxget1 = this.fxget1;
		GameManager.sfxget2 = this.fxget2;
		GameManager.sfxwibb1 = this.fxwibb1;
		GameManager.sfxshot1 = this.fxshot1;
		GameManager.sfxshot2 = this.fxshot2;
		if (GameManager.musplay == null)
		{
			GameManager.musplay = this.MusicTrackOne;
			GameManager.goplay = this.MusicTrackOne;
			Debug.Log("Loaded Mus!");
		}
		// Materials and particle systems are also copied to statics for the same reason.
		GameManager.matcloud1 = this.matcloud;
		GameManager.matstar1 = this.matstar;
		GameManager.matsmash1 = this.matsmash;
		GameManager.psys1 = this.CloudParticles;
		GameManager.psys2 = this.StarParticles;
		GameManager.psys3 = this.SmashParticles;
		GameManager.platform = "desktop";
		// Android and iPhone count as mobile; every other platform is desktop.
		if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
		{
			GameManager.platform = "mobile";
		}
		// Clears these references so none survive from an earlier scene.
		GameManager.act = null;
		GameManager.actmod = null;
		GameManager.placedat = null;
		GameManager.self = base.transform;
		if (GameManager.platform == "mobile")
		{
			// On mobile the frame rate is capped at 60.
			Application.targetFrameRate = 60;
		}
		if (GameManager.platform != "mobile")
		{
			// The custom cursor is set only on desktop, with its hotspot 2 pixels in from the
			// top-left corner.
			Cursor.SetCursor(this.cursory, new Vector2(2f, 2f), CursorMode.Auto);
		}
		if (GameManager.platform == "mobile" && !Input.mousePresent)
		{
			// The cursor is hidden on mobile only when no mouse is present.
			Screen.showCursor = false;
		}
		// Starting in the init scene goes straight on to title1; this instance persists through
		// the change.
		if (Application.loadedLevelName == "init")
		{
			Application.LoadLevel("title1");
		}
		// Runs once per process, because init is static and set to 1 here.
		if (GameManager.init == 0)
		{
			Debug.Log("Init the game!");
			GameManager.init = 1;
			// On a single-core mobile device the main camera's ContrastEnhance is turned off and
			// res is lowered from 2 to 1.
			if (SystemInfo.processorCount <= 1 && GameManager.platform == "mobile")
			{
				((ContrastEnhance)Camera.main.transform.GetComponent(typeof(ContrastEnhance))).enabled = false;
				GameManager.res = 1f;
			}
		}
	}
}
